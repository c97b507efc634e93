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
    /// AfterNctsDeclarationSent
    /// </summary>
    [ActivityValidator(typeof(AfterNctsDeclarationSentActivityValidator))]
    public class AfterNctsDeclarationSentActivity : Activity
    {
        #region Properties
        public static readonly DependencyProperty NctsDeclarationIdProperty = DependencyProperty.Register(Utilities.GetMemberName<AfterNctsDeclarationSentActivity>(x => x.NctsDeclarationId), typeof(Guid), typeof(AfterNctsDeclarationSentActivity));
        public Guid NctsDeclarationId
        {
            get { return (Guid)GetValue(NctsDeclarationIdProperty); }
            set { SetValue(NctsDeclarationIdProperty, value); }
        }
        #endregion

        #region Constructor
        public AfterNctsDeclarationSentActivity()
        {
            this.InitializeComponent();
        }
        #endregion
    
        #region Execute
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            //prechecks
            Check.PropertyNotEmptyGuid(this.NctsDeclarationId, Utilities.GetMemberName<AfterNctsDeclarationSentActivity>(x => x.NctsDeclarationId));

            IDomainEntitiesProvider domainEntitiesProvider = executionContext.GetService<IDomainEntitiesProvider>();
            IServiceClientFactory wcfServiceClientFactory = executionContext.GetService<IServiceClientFactory>();

            INctsServiceClient nctsServiceClient = wcfServiceClientFactory.GetServiceClient<INctsServiceClient>();
            nctsServiceClient.AfterDeclarationSaved(domainEntitiesProvider.MakeEntityIdentifier<INctsDeclaration>(this.NctsDeclarationId));

            return ActivityExecutionStatus.Closed;
        }
        #endregion

        #region InitializeComponent
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "AfterNctsDeclarationSentActivity";
        }
        #endregion

        #region Custom validators
        private class AfterNctsDeclarationSentActivityValidator : ActivityValidator
        {
            #region ValidateProperties
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                AfterNctsDeclarationSentActivity activity = obj as AfterNctsDeclarationSentActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(AfterNctsDeclarationSentActivity)));
                
                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
                
                if (activity.Parent != null)
                {
                    CheckNctsDeclarationId(activity, errors);
                }
                
                return errors;
            } 
            #endregion
            
            #region CheckNctsDeclarationId
            private static void CheckNctsDeclarationId(AfterNctsDeclarationSentActivity activity, ValidationErrorCollection errors)
            {
                //check if NctsDeclarationId is an empty guid
                if (activity.NctsDeclarationId == Guid.Empty && activity.GetBinding(AfterNctsDeclarationSentActivity.NctsDeclarationIdProperty) == null)
                {
                    //property has not been properly set, add a validation error
                    string propertyName = activity.GetMemberName(x => x.NctsDeclarationId);
                    ValidationError validationError = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(validationError);
                }
            }
            #endregion
        }
        #endregion
    }
}
