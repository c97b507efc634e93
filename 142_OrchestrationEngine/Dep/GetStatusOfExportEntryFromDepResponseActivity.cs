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
    using CYRETIX.Sequoia.DirectDataAccess;

    [ActivityValidator(typeof(GetStatusOfExportEntryFromDepResponseActivityValidator))]
    public class GetStatusOfExportEntryFromDepResponseActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public static DependencyProperty DepResponseSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<GetStatusOfExportEntryFromDepResponseActivity>(x => x.DepResponseSummary),
                                        typeof(BusinessObjectSummary),
                                        typeof(GetStatusOfExportEntryFromDepResponseActivity));

        public BusinessObjectSummary DepResponseSummary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(DepResponseSummaryProperty);
            }
            set
            {
                SetValue(DepResponseSummaryProperty, value);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private StatusOfExportEntryEnum statusOfExportEntry;

        public StatusOfExportEntryEnum StatusOfExportEntry
        {
            get
            {
                return statusOfExportEntry;
            }
            private set
            {
                statusOfExportEntry = value;
            }
        }


        public GetStatusOfExportEntryFromDepResponseActivity()
        {
            this.InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(DepResponseSummary, this.GetMemberName(x => DepResponseSummary));

            try
            {
                Logger.Debug("About to create persistence manager connection");
                PersistenceManager persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

                Logger.Debug("About to get dep response business object");
                DepResponse depResponse = DepResponseSummary.GetBusinessObject(persistenceManager) as DepResponse;

                if (depResponse.IsBusinessObjectNull())
                    throw new System.InvalidOperationException(String.Format(Properties.Resources.BusinessObjectWasNotReturnedMessage, typeof(DepResponse)));

                Logger.Debug("About to set status of export entry");
                StatusOfExportEntry = depResponse.StatusOfExportEntryID == Guid.Empty ? 
                    default(StatusOfExportEntryEnum) :
                    DirectDataAccessFactory.GetEnum<StatusOfExportEntryEnum>(depResponse.StatusOfExportEntryID);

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
            this.Name = "GetStatusOfExportEntryFromDepResponseActivity";
        }

        #region Validator code

        private class GetStatusOfExportEntryFromDepResponseActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetStatusOfExportEntryFromDepResponseActivity;
                if (activity == null)
                    throw new InvalidOperationException(String.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetStatusOfExportEntryFromDepResponseActivity)));
                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckDepResponseSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckDepResponseSummary(GetStatusOfExportEntryFromDepResponseActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DepResponseSummary == null
                    && activity.GetBinding(GetStatusOfExportEntryFromDepResponseActivity.DepResponseSummaryProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.DepResponseSummary);
                    var validationError = new ValidationError(String.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(validationError);
                }
            }
        }
        #endregion

    }
}
