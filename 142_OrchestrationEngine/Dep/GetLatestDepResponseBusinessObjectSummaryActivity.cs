namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep
{
    using System;
    using System.ComponentModel.Design;
    using System.Diagnostics;
    using System.Reflection;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;
    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.EdiMessages.Populators;
    using FensaFen.Common.EntityModel;
    using FensaFen.Persistence;

    [ActivityValidator(typeof(GetLatestDepResponseBusinessObjectSummaryActivityValidator))]
    public class GetLatestDepResponseBusinessObjectSummaryActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty DepHeaderBusinessObjectSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<GetLatestDepResponseBusinessObjectSummaryActivity>(x => x.DepHeaderBusinessObjectSummary),
                                        typeof(BusinessObjectSummary),
                                        typeof(GetLatestDepResponseBusinessObjectSummaryActivity));

        public BusinessObjectSummary DepHeaderBusinessObjectSummary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(DepHeaderBusinessObjectSummaryProperty);
            }
            set
            {
                SetValue(DepHeaderBusinessObjectSummaryProperty, value);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BusinessObjectSummary depResponseSummary;

        public BusinessObjectSummary DepResponseSummary
        {
            get
            {
                return depResponseSummary;
            }
            private set
            {
                depResponseSummary = value;
            }
        }

        public GetLatestDepResponseBusinessObjectSummaryActivity()
        {
            this.InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(DepHeaderBusinessObjectSummary, "DepHeaderBusinessObjectSummary");

            try
            {
                Logger.Debug("About to create persistence manager connection");
                PersistenceManager persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

                Logger.Debug("About to get dep header");
                DepHeader depHeader = DepHeaderBusinessObjectSummary.GetBusinessObject(persistenceManager) as DepHeader;
                Check.ValidBusinessObject(depHeader);

                Logger.Debug("About to create dep response summary");
                DepResponse depResponse = depHeader.LatestDepResponse;

                if (depResponse.IsBusinessObjectNull())
                    throw new System.InvalidOperationException(String.Format(Properties.Resources.BusinessObjectWasNotReturnedMessage, typeof(DepResponse)));

                DepResponseSummary = BusinessObjectSummary.Create(depResponse);

            }
            catch (Exception e)
            {
                Logger.Error("Unexpected error occurred {0}", e);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetLatestDepResponseBusinessObjectSummaryActivity";
        }

        #region Validator code

        private class GetLatestDepResponseBusinessObjectSummaryActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetLatestDepResponseBusinessObjectSummaryActivity;
                if (activity == null)
                    throw new InvalidOperationException(String.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetLatestDepResponseBusinessObjectSummaryActivity)));
                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckDepHeaderProperty(activity, errors);
                }

                return errors;
            }

            private static void CheckDepHeaderProperty(GetLatestDepResponseBusinessObjectSummaryActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(GetLatestDepResponseBusinessObjectSummaryActivity.DepHeaderBusinessObjectSummaryProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.DepHeaderBusinessObjectSummary);
                    var validationError = new ValidationError(String.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBound, memberName), 5001, false, memberName);
                    errors.Add(validationError);
                }
            }
        }
        #endregion
    }
}
