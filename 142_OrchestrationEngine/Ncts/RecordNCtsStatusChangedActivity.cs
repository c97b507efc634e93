/*
 * Records a status change for an NCTS movement as a workflow step. The activity takes a movement
 * id, a status and details through bindable workflow properties. It builds a movement status
 * history entity from them and sends it to the NCTS service client in one synchronous call. The
 * nested validator runs when the workflow is compiled and flags each of the three properties that
 * is neither set nor bound. Execute checks them again at run time, before any service is resolved.
 * Execute gets the client factory and the entity provider from the execution context, so both
 * services must be registered with the workflow runtime.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;

    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.NctsService;

    [ActivityValidator(typeof(RecordNctsStatusChangedActivityValidator))]
    public class RecordNctsStatusChangedActivity : Activity
    {
        /// <summary>
        /// The dependency property is registered under the name taken from the MovementId lambda,
        /// so its name stays matched to the CLR property. Storing the value through GetValue and
        /// SetValue lets a workflow bind it to another activity's output instead of a fixed value.
        /// </summary>
        public static readonly DependencyProperty MovementIdProperty = DependencyProperty.Register(Utilities.GetMemberName<RecordNctsStatusChangedActivity>(x => x.MovementId), typeof(Guid), typeof(RecordNctsStatusChangedActivity));
        public Guid MovementId
        {
            get { return (Guid)GetValue(MovementIdProperty); }
            set { SetValue(MovementIdProperty, value); }
        }

        public static readonly DependencyProperty StatusProperty = DependencyProperty.Register(Utilities.GetMemberName<RecordNctsStatusChangedActivity>(x => x.Status), typeof(string), typeof(RecordNctsStatusChangedActivity));
        public string Status
        {
            get { return (string)GetValue(StatusProperty); }
            set { SetValue(StatusProperty, value); }
        }

        public static readonly DependencyProperty DetailsProperty = DependencyProperty.Register(Utilities.GetMemberName<RecordNctsStatusChangedActivity>(x => x.Details), typeof(string), typeof(RecordNctsStatusChangedActivity));
        public string Details
        {
            get { return (string)GetValue(DetailsProperty); }
            set { SetValue(DetailsProperty, value); }
        }
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public RecordNctsStatusChangedActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the activity is scheduled: it checks the inputs, creates the entity,
        /// makes the service call and returns Closed, so the runtime moves on as soon as the call
        /// returns. Exceptions from the checks or the call are not caught here and fault the
        /// activity.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotEmptyGuid(MovementId, Utilities.GetMemberName<RecordNctsStatusChangedActivity>(x => x.MovementId));
            Check.PropertyNotNullString(Status, Utilities.GetMemberName<RecordNctsStatusChangedActivity>(x => x.Status));
            Check.PropertyNotNullString(Details, Utilities.GetMemberName<RecordNctsStatusChangedActivity>(x => x.Details));
            
            // Both services come from the workflow runtime's service container. If one is not
            // registered, GetService returns null and the next call on it fails.
            var serviceClientFactory = executionContext.GetService<IServiceClientFactory>();
            var domainEntitiesProvider = executionContext.GetService<IDomainEntitiesProvider>();
            
            var nctsService = serviceClientFactory.GetServiceClient<INctsServiceClient>();

            var entity = domainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Ncts.IMovementStatusHistory>();
            entity.NctsMovementId = MovementId;
            entity.Status = Status;
            entity.Details = Details;
            // EventTime is the host's local clock at the moment Execute runs, not a time carried
            // in through the bound inputs.
            entity.EventTime = DateTime.Now;

            Logger.DebugFormat("About to call RecordMovementStatusHistory for Ncts movement id [{0}]",MovementId);

            nctsService.RecordMovementStatusHistory(entity);

            return ActivityExecutionStatus.Closed;
        }

        private void InitializeComponent()
        {
            this.Name = "RecordNctsStatusChangedActivity";
        }

        private class RecordNctsStatusChangedActivityValidator : System.Workflow.ComponentModel.Compiler.ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // Only instances of this activity are accepted. Any other object means the
                // validator is attached to the wrong type, so an exception is thrown instead of
                // returning errors.
                if (!(obj is RecordNctsStatusChangedActivity activity))
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(RecordNctsStatusChangedActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // The required-property checks apply only when the activity sits inside a parent,
                // so an activity edited on its own as a root gets only the base errors.
                if (activity.Parent != null)
                {
                    CheckProperties(activity, errors);
                }

                return errors;
            }

            private static void CheckProperties(RecordNctsStatusChangedActivity activity, ValidationErrorCollection errors)
            {
                // A property passes if it has a non-default value or a binding. For example, an
                // empty Guid bound to a parent field is accepted because its value arrives at run
                // time. Each failure adds error 5001 naming the property, as an error rather than
                // a warning (the false argument).
                if (activity.MovementId == Guid.Empty &&
                    activity.GetBinding(RecordNctsStatusChangedActivity.MovementIdProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.MovementId);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }

                // An empty Status counts as missing here, the same as null, unless the property is
                // bound.
                if (string.IsNullOrEmpty(activity.Status) &&
                    activity.GetBinding(RecordNctsStatusChangedActivity.StatusProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.Status);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }

                if (string.IsNullOrEmpty(activity.Details) &&
                    activity.GetBinding(RecordNctsStatusChangedActivity.DetailsProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.Details);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }
        }
    }
}
