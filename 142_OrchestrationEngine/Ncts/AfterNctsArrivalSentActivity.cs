using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.OrchestrationEngine.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.NctsService;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts
{
    /// <summary>
    /// Notifies the NCTS service that an arrival has been saved
    /// </summary>
    [ActivityValidator(typeof(AfterNctsArrivalSentActivityValidator))]
    public class AfterNctsArrivalSentActivity : Activity
    {
        #region Properties
        public static readonly DependencyProperty NctsArrivalIdProperty = DependencyProperty.Register(Utilities.GetMemberName<AfterNctsArrivalSentActivity>(x => x.NctsArrivalId), typeof(Guid), typeof(AfterNctsArrivalSentActivity));
        public Guid NctsArrivalId
        {
            get { return (Guid)GetValue(NctsArrivalIdProperty); }
            set { SetValue(NctsArrivalIdProperty, value); }
        }
            #endregion

            #region Constructor
        public AfterNctsArrivalSentActivity()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Execute
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            //prechecks
            Check.PropertyNotEmptyGuid(this.NctsArrivalId, Utilities.GetMemberName<AfterNctsArrivalSentActivity>(x => x.NctsArrivalId));

            IDomainEntitiesProvider domainEntitiesProvider = executionContext.GetService<IDomainEntitiesProvider>();
            IServiceClientFactory wcfServiceClientFactory = executionContext.GetService<IServiceClientFactory>();

            INctsServiceClient nctsServiceClient = wcfServiceClientFactory.GetServiceClient<INctsServiceClient>();
            nctsServiceClient.AfterArrivalSaved(domainEntitiesProvider.MakeEntityIdentifier<INctsArrival>(this.NctsArrivalId));

            return ActivityExecutionStatus.Closed;
        }
        #endregion

        #region InitializeComponent
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "AfterNctsArrivalSentActivity";
        }
        #endregion

        #region Custom validators
        private class AfterNctsArrivalSentActivityValidator : ActivityValidator
        {
            #region ValidateProperties
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                AfterNctsArrivalSentActivity activity = obj as AfterNctsArrivalSentActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(AfterNctsArrivalSentActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckNctsArrivalId(activity, errors);
                }

                return errors;
            } 
            #endregion

            #region CheckNctsArrivalId
            private static void CheckNctsArrivalId(AfterNctsArrivalSentActivity activity, ValidationErrorCollection errors)
            {
                //check if NctsArrivalId is an empty guid
                if (activity.NctsArrivalId == Guid.Empty && activity.GetBinding(AfterNctsArrivalSentActivity.NctsArrivalIdProperty) == null)
                {
                    //property has not been properly set, add a validation error
                    string propertyName = activity.GetMemberName(x => x.NctsArrivalId);
                    ValidationError validationError = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(validationError);
                }
            }
            #endregion
        }
        #endregion
    }
}
