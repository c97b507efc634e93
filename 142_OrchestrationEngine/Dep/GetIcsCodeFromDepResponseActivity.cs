using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Properties;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep
{
    [ActivityValidator(typeof(GetIcsCodeFromDepResponseActivity.GetIcsCodeFromDepResponseActivityValidator))]
    public class GetIcsCodeFromDepResponseActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static DependencyProperty DepResponseSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<GetIcsCodeFromDepResponseActivity>(x => x.DepResponseSummary), typeof(BusinessObjectSummary), typeof(GetIcsCodeFromDepResponseActivity));

        [Description("DEP Response Summary.  Required"), Category("Response")]
        public BusinessObjectSummary DepResponseSummary
        {
            get
            {
                return ((BusinessObjectSummary)(base.GetValue(GetIcsCodeFromDepResponseActivity.DepResponseSummaryProperty)));
            }
            set
            {
                base.SetValue(GetIcsCodeFromDepResponseActivity.DepResponseSummaryProperty, value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IcsCodeEnum icsCode;
        public IcsCodeEnum IcsCode
        {
            get
            {
                return icsCode;
            }
            private set
            {
                icsCode = value;
            }
        }

        public GetIcsCodeFromDepResponseActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(DepResponseSummary, this.GetMemberName(x => DepResponseSummary));

            try
            {
                Logger.Debug("About to create persistence manager connection");
                var manager = new PersistenceManagerFactory().CreatePersistenceManager();

                Logger.Debug("About to get dep response summary");
                var depResponse = DepResponseSummary.GetBusinessObject(manager) as DepResponse;
                if (depResponse.IsBusinessObjectNull())
                    throw new InvalidOperationException(String.Format(Properties.Resources.BusinessObjectWasNotReturnedMessage, typeof(DepResponse)));

                Logger.Debug("About to set ics code");
                IcsCode = depResponse.IcsCodeID == Guid.Empty ? IcsCodeEnum.None : DirectDataAccessFactory.GetEnum<IcsCodeEnum>(depResponse.IcsCodeID);
            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred {0}", ex);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        #region InitializeComponent
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetIcsCodeFromDepResponseActivity";
        }
        #endregion

        #region Activity Validator
        private class GetIcsCodeFromDepResponseActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetIcsCodeFromDepResponseActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetIcsCodeFromDepResponseActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckDepResponseSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckDepResponseSummary(GetIcsCodeFromDepResponseActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DepResponseSummary == null && activity.GetBinding(GetIcsCodeFromDepResponseActivity.DepResponseSummaryProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.DepResponseSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

        }
        #endregion

    }
}
