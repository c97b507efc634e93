using System;
using System.ComponentModel;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Runtime;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    [ActivityValidator(typeof(DetermineUserFromDeclarationActivityValidator))]
    public class DetermineUserFromDeclarationActivity : Activity
    {
        #region Validator

        private class DetermineUserFromDeclarationActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as DetermineUserFromDeclarationActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
                                                                      obj.GetType(),
                                                                      typeof(DetermineUserFromDeclarationActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckDeclarationSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckDeclarationSummary(DetermineUserFromDeclarationActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DeclarationSummary == null && activity.GetBinding(DeclarationSummaryProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.DeclarationSummary);
                    var err = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001,
                        false, propertyName);
                    errors.Add(err);
                }
            }
        }

        #endregion

        #region Properties

        public BusinessObjectSummary DeclarationSummary
        {
            get { return (BusinessObjectSummary)GetValue(DeclarationSummaryProperty); }
            set { SetValue(DeclarationSummaryProperty, value); }
        }
        [NonSerialized]
        private static readonly ILoggingService Logger =
            new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty DeclarationSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<DetermineUserFromDeclarationActivity>(x => x.DeclarationSummary),
                                        typeof(BusinessObjectSummary), typeof(DetermineUserFromDeclarationActivity));

        private Guid _userId;
        public Guid UserId
        {
            get
            {
                return _userId;
            }
            private set
            {
                _userId = value;
            }
        }

        #endregion

        public DetermineUserFromDeclarationActivity()
        {
            InitializeComponent();
        }

        #region Execute method

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(DeclarationSummary, this.GetMemberName(x => x.DeclarationSummary));
            Logger.DebugFormat("Activity is: {0}", Name);
            try
            {
                var pm = new PersistenceManagerFactory().CreatePersistenceManager();
                Logger.DebugFormat("Fetching data for declaration id: {0}", DeclarationSummary.Id);
                var declaration = DeclarationSummary.GetBusinessObject(pm) as Declaration;
                Guard.Check.ValidBusinessObject<Declaration>(declaration);
                UserId = declaration.ModifiedBy.HasValue ? declaration.ModifiedBy.Value : declaration.CreatedBy;
                Logger.DebugFormat("User id is: {0}", UserId);

            }
            catch (Exception ex)
            {
                Logger.Error("Exception occured while executing activity", ex);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "DetermineUserFromDeclarationActivity";

        }

        #endregion

    }
}
