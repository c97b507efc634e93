using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    /// <summary>
    /// Activity for processing a CUSRES message and determining whether or not a declaration can be finalised
    /// </summary>
    /// <seealso cref="System.Workflow.ComponentModel.Activity" />
    [ActivityValidator(typeof(DetermineNonInventoryLinkedDeclarationToBeFinalisedActivity.DetermineNonInventoryLinkedDeclarationToBeFinalisedActivityValidator))]
    public class DetermineNonInventoryLinkedDeclarationToBeFinalisedActivity : Activity
    {
        /// <summary>
        /// Logs messages
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger =
            new LoggingService(System.Reflection.MethodBase.GetCurrentMethod()
                .DeclaringType);

        /// <summary>
        /// The ReceivedCusresMessage property               
        /// </summary>
        public static readonly DependencyProperty ReceivedCusresMessageProperty = DependencyProperty.Register(
            Utilities.GetMemberName<DetermineNonInventoryLinkedDeclarationToBeFinalisedActivity>(x =>
                x.ReceivedCusresMessage),
            typeof(IEdiMessage),
            typeof(DetermineNonInventoryLinkedDeclarationToBeFinalisedActivity));

        /// <summary>
        /// The DeclarationSummary property               
        /// </summary>
        public static readonly DependencyProperty DeclarationSummaryProperty = DependencyProperty.Register(
            Utilities.GetMemberName<DetermineNonInventoryLinkedDeclarationToBeFinalisedActivity>(x =>
                x.DeclarationSummary),
            typeof(BusinessObjectSummary),
            typeof(DetermineNonInventoryLinkedDeclarationToBeFinalisedActivity));

        /// <summary>
        /// Whether the declaration can be finalised
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool canBeFinalised;

        /// <summary>
        /// The retrieved CUSRES message
        /// </summary>
        public IEdiMessage ReceivedCusresMessage
        {
            get { return ((IEdiMessage)(base.GetValue(ReceivedCusresMessageProperty))); }
            set { base.SetValue(ReceivedCusresMessageProperty, value); }
        }

        /// <summary>
        /// The declaration summary for the declaration associated with the message details
        /// </summary>
        public BusinessObjectSummary DeclarationSummary
        {
            get { return ((BusinessObjectSummary)(base.GetValue(DeclarationSummaryProperty))); }
            set { base.SetValue(DeclarationSummaryProperty, value); }
        }

        /// <summary>
        /// Gets a value indicating whether the declaration can be finalised.
        /// </summary>
        /// <value>
        /// <c>true</c> if the declaration can be finalised; otherwise, <c>false</c>.
        /// </value>
        public bool DeclarationCanBeFinalised
        {
            get { return this.canBeFinalised; }
            private set { this.canBeFinalised = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DetermineNonInventoryLinkedDeclarationToBeFinalisedActivity"/> class.
        /// </summary>
        public DetermineNonInventoryLinkedDeclarationToBeFinalisedActivity()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Workflow method invoked when the activity is requested to perform work when the workflow runs
        /// </summary>
        /// <param name="executionContext">Execution context in which the activity is being run</param>
        /// <returns>Value indicating the result of the execution</returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {            
            Check.PropertyNotNull(this.ReceivedCusresMessage, this.GetMemberName(x => x.ReceivedCusresMessage));
            Check.PropertyNotNull(this.DeclarationSummary, this.GetMemberName(x => x.DeclarationSummary));

            this.DeclarationCanBeFinalised = false;

            // get the declaration
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            var declaration = this.DeclarationSummary.GetBusinessObject(persistenceManager) as Declaration;
            Guard.Check.ValidBusinessObject(declaration);

            if (declaration.DeclarationType.IsExport)
            {
                Logger.Debug("Export Declaration - finalisation not required");
                return ActivityExecutionStatus.Closed;
            }

            if (!declaration.AgentInventory.IsBusinessObjectNull())
            {
                Logger.Debug("Declaration is inventory linked - finalisation not required");
                return ActivityExecutionStatus.Closed;
            }
            

            var message = this.ReceivedCusresMessage as CusresMessage;
            if (message == null)
            {
                Logger.Debug("Message is not a CUSRES message - finalisation not required");
                return ActivityExecutionStatus.Closed;
            }


            // check the route code is == 6
            if (!((message.EntryStatus != null && message.EntryStatus.Route != null) &&
                  message.EntryStatus.Route.Trim() == "6"))
            {
                Logger.Debug("Entry is not Route 6 - finalisation not required");
                return ActivityExecutionStatus.Closed;
            }

            Logger.Debug("Declaration is non-inventory linked and CUSRES indicates Route 6 entry. Declaration can be finalised");
            this.DeclarationCanBeFinalised = true;

            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Sets up the activity
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "DetermineNonInventoryLinkedDeclarationToBeFinalisedActivity";
        }

        /// <summary>
        /// Validator for the <see cref="DetermineNonInventoryLinkedDeclarationToBeFinalisedActivity"/> workflow activity
        /// </summary>
        /// <seealso cref="System.Workflow.ComponentModel.Compiler.ActivityValidator" />
        private class DetermineNonInventoryLinkedDeclarationToBeFinalisedActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Manual validation that cannot be expressed through attributes in the object model
            /// </summary>
            /// <param name="manager">Validation manager that gives accesss to different services</param>
            /// <param name="obj">Object being validated</param>
            /// <returns>List of validation errors</returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as DetermineNonInventoryLinkedDeclarationToBeFinalisedActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(DetermineNonInventoryLinkedDeclarationToBeFinalisedActivity)));
                }

                var validationErrors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckReceivedCusresMessage(activity, validationErrors);
                    CheckDeclarationSummary(activity, validationErrors);                    
                }

                return validationErrors;
            }

            private static void CheckReceivedCusresMessage(DetermineNonInventoryLinkedDeclarationToBeFinalisedActivity activity, ValidationErrorCollection errors)
            {
                if (activity.ReceivedCusresMessage == null &&
                    activity.GetBinding(ReceivedCusresMessageProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.ReceivedCusresMessage);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }

            private static void CheckDeclarationSummary(DetermineNonInventoryLinkedDeclarationToBeFinalisedActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DeclarationSummary == null &&
                    activity.GetBinding(DeclarationSummaryProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.DeclarationSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }
        }
    }
}
