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
    /// <summary>
    /// Workflow activity used to set the declaration to dirty
    /// </summary>
    [ActivityValidator(typeof(SetDeclarationModifiedActivityValidator))]
    public class SetDeclarationModifiedActivity : Activity
    {
        [NonSerialized]
        static readonly ILoggingService m_Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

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

        public SetDeclarationModifiedActivity()
        {
            InitializeComponent();
        }

        #region ActivityValidator Class

        // Activity validator class. This is used to do workflow layout time validation of activity properties.
        private class SetDeclarationModifiedActivityValidator : ActivityValidator
        {
            // We need to ensure that all needed properties are set.
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                SetDeclarationModifiedActivity thisActivity = obj as SetDeclarationModifiedActivity;
                if (thisActivity == null)
                    throw new InvalidOperationException(string.Format(Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(SetDeclarationModifiedActivity)));

                ValidationErrorCollection messages = base.ValidateProperties(manager, obj);

                if (thisActivity.Parent == null)
                    return messages;

                CheckDeclarationSummary(thisActivity, messages);

                return messages;
            }

            private static void CheckDeclarationSummary(SetDeclarationModifiedActivity activity, ValidationErrorCollection errors)
            {
                if ((activity.DeclarationSummary == null) && (activity.GetBinding(SetDeclarationModifiedActivity.DeclarationSummaryProperty) == null))
                {
                    var propName = activity.GetMemberName(x => x.DeclarationSummary); // "DeclarationSummary"
                    ValidationError error = new ValidationError(string.Format(Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, propName), 5001, false, propName);
                    errors.Add(error);
                }
            }
        }
        #endregion
        #region Designer generated code

        public static readonly DependencyProperty DeclarationSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<SetDeclarationModifiedActivity>(x => x.DeclarationSummary), typeof(BusinessObjectSummary), typeof(SetDeclarationModifiedActivity));

        /// <summary>
        /// This method performs the run time behavior of the code activity
        /// </summary>
        /// <param name="executionContext">runtime context</param>
        /// <returns>returns under what condition the activity has executed e.g. Closed, wating etc</returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(DeclarationSummary, this.GetMemberName(x => x.DeclarationSummary));

            try
            {
                m_Logger.Debug("Creating DataContext");
                var dataContext = DirectDataAccessFactory.Create();

                m_Logger.DebugFormat("Setting ModifiedOn on declaration id: {0}", DeclarationSummary.Id);
                dataContext.Declaration(DeclarationSummary.Id).ModifiedOn(DateTime.Now).Update();

                m_Logger.Debug("About to save changes");
                dataContext.SaveChanges();
                m_Logger.Debug("Changes saved");
            }
            catch (Exception ex)
            {
                m_Logger.Error("Exception occured while executing activity", ex);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        [DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("", "")]
        private void InitializeComponent()
        {
            this.Name = "SetDeclarationModifiedActivity";
        }

        #endregion

    }
}
