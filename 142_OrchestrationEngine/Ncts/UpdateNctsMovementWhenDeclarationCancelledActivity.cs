using System;
using System.CodeDom.Compiler;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using System.Reflection;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts
{
    [ActivityValidator(typeof(UpdateNctsMovementWhenDeclarationCancelledActivity.UpdateNctsMovementWhenDeclarationCancelledActivityValidator))]
    public class UpdateNctsMovementWhenDeclarationCancelledActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger =
            new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty NctsMovementSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<UpdateNctsMovementWhenDeclarationCancelledActivity>(x => x.NctsMovementSummary),
                                        typeof (BusinessObjectSummary),
                                        typeof (UpdateNctsMovementWhenDeclarationCancelledActivity));

        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary NctsMovementSummary
        {
            get { return (BusinessObjectSummary) GetValue(NctsMovementSummaryProperty); }
            set { SetValue(NctsMovementSummaryProperty, value); }
        }

        public UpdateNctsMovementWhenDeclarationCancelledActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(NctsMovementSummary, Utilities.GetMemberName<UpdateNctsMovementWhenDeclarationCancelledActivity>(x => x.NctsMovementSummary));

            Logger.DebugFormat("Activity is: {0}", Name);

            var persistenceManagerFactory = new PersistenceManagerFactory();
            var persistenceManager = persistenceManagerFactory.CreatePersistenceManager();

            // Get the associated NCTS movement
            var nctsMovement = NctsMovementSummary.GetBusinessObject(persistenceManager) as NctsMovement;

            if (!nctsMovement.IsBusinessObjectNull())
            {
                // Null out the appropriate dates and save.

                nctsMovement.IntoTransitDate = null;
                nctsMovement.WriteOffDate = null;
            }

            if (persistenceManager.HasChanges()) persistenceManager.SaveChanges();

            return ActivityExecutionStatus.Closed;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "UpdateNctsMovementWhenDeclarationCancelledActivity";
        }

        private class UpdateNctsMovementWhenDeclarationCancelledActivityValidator :
            ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as UpdateNctsMovementWhenDeclarationCancelledActivity;

                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                                                                      typeof (UpdateNctsMovementWhenDeclarationCancelledActivity)));
                }

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckNctsMovementSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckNctsMovementSummary(UpdateNctsMovementWhenDeclarationCancelledActivity activity, ValidationErrorCollection errors)
            {
                // If we have no bound and null value property then raise required validation error.

                if (activity.NctsMovementSummary == null && activity.GetBinding(NctsMovementSummaryProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.NctsMovementSummary);
                    var validationError = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                                      propertyName), 5001, false,
                        propertyName);

                    errors.Add(validationError);
                }
            }
        }
    }
}
