using System;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    [ActivityValidator(typeof(SetDeclarationStatusActivityValidator))]
    public class SetDeclarationStatusActivity : Activity
    {
        [NonSerialized]
        static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The summary of the declaration
        /// </summary>
        public BusinessObjectSummary DeclarationSummary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(DeclarationSummaryProperty);
            }
            set
            {
                SetValue(DeclarationSummaryProperty, value);
            }
        }

        /// <summary>
        /// The declaration status to be set
        /// </summary>
        public DeclarationStatusEnum DeclarationStatusEnum
        {
            get
            {
                return (DeclarationStatusEnum)GetValue(DeclarationStatusEnumProperty);
            }
            set
            {
                SetValue(DeclarationStatusEnumProperty, value);
            }
        }

        public SetDeclarationStatusActivity()
        {
            InitializeComponent();
        }

        #region ActivityValidator Class

        // Activity validator class. This is used to do workflow layout time validation of activity properties.
        private class SetDeclarationStatusActivityValidator : ActivityValidator
        {
            // We need to ensure that all needed properties are set.
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                SetDeclarationStatusActivity thisActivity = obj as SetDeclarationStatusActivity;
                if (thisActivity == null)
                    throw new InvalidOperationException(string.Format(Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(SetDeclarationStatusActivity)));

                ValidationErrorCollection messages = base.ValidateProperties(manager, obj);

                if (thisActivity.Parent == null)
                    return messages;

                CheckDeclarationSummary(thisActivity, messages);

                return messages;
            }

            private static void CheckDeclarationSummary(SetDeclarationStatusActivity activity, ValidationErrorCollection errors)
            {
                if ((activity.DeclarationSummary == null) && (activity.GetBinding(SetDeclarationStatusActivity.DeclarationSummaryProperty) == null))
                {
                    var propName = activity.GetMemberName(x => x.DeclarationSummary); 
                    ValidationError error = new ValidationError(string.Format(Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, propName), 5001, false, propName);
                    errors.Add(error);
                }
            }
        }
        #endregion
        #region Designer generated code

        public static readonly DependencyProperty DeclarationSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<SetDeclarationStatusActivity>(x => x.DeclarationSummary), typeof(BusinessObjectSummary), typeof(SetDeclarationStatusActivity));
        public static readonly DependencyProperty DeclarationStatusEnumProperty = DependencyProperty.Register(Utilities.GetMemberName<SetDeclarationStatusActivity>(x => x.DeclarationStatusEnum), typeof(DeclarationStatusEnum), typeof(SetDeclarationStatusActivity));

        /// <summary>
        /// This method performs the run time behavior of the code activity
        /// </summary>
        /// <param name="executionContext">runtime context</param>
        /// <returns>returns under what condition the activity has executed e.g. Closed, wating etc</returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(DeclarationSummary, Utilities.GetMemberName<SetDeclarationStatusActivity>(x => x.DeclarationSummary));

            try
            {
                Logger.Debug("Getting Data Context");
                var dataContext = DirectDataAccessFactory.Create();

                Logger.DebugFormat("Setting status of {0} on declaration: {1}", DeclarationStatusEnum, DeclarationSummary.Id);
                dataContext.Declaration(DeclarationSummary.Id).DeclarationStatusID(DeclarationStatusEnum).StatusModifiedTime(DateTime.Now).Update();

                Logger.Debug("About to save changes");
                dataContext.SaveChanges();
            }
            catch (Exception ex)
            {
                Logger.Error("Exception occured while executing activity", ex);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        [DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("", "")]
        private void InitializeComponent()
        {
            this.Name = "SetDeclarationStatusActivity";
        }

        #endregion
    }
}
