namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cuscar
{
    using System;
    using System.Linq;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.EdiMessages;
    using CYRETIX.Sequoia.EdiMessages.Translators;

    /// <summary>
    /// Updates the <see cref="AgentInventory"/> record specified by the <see cref="AgentInventorySummary"/> with information from the <see cref="SourceMessage"/>.
    /// </summary>
    [ActivityValidator(typeof(UpdateAgentInventoryFromCuscarMessageActivity.UpdateAgentInventoryFromCuscarMessageActivityValidator))]
    public class UpdateAgentInventoryFromCuscarMessageActivity : Activity
    {
        /// <summary>
        /// Logger for use by the class
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Dependency property that stores the agent inventory summary.
        /// </summary>
        public static readonly DependencyProperty AgentInventorySummaryProperty = DependencyProperty.Register(
            Utilities.GetMemberName<UpdateAgentInventoryFromCuscarMessageActivity>(x => x.AgentInventorySummary),
            typeof(BusinessObjectSummary),
            typeof(UpdateAgentInventoryFromCuscarMessageActivity));

        /// <summary>
        /// Dependency property that stores the message gateway name.
        /// </summary>
        public static readonly DependencyProperty GatewayNameProperty = DependencyProperty.Register(
            Utilities.GetMemberName<UpdateAgentInventoryFromCuscarMessageActivity>(x => x.GatewayName),
            typeof(string),
            typeof(UpdateAgentInventoryFromCuscarMessageActivity));

        /// <summary>
        /// Dependency property that stores the source message.
        /// </summary>
        public static readonly DependencyProperty SourceMessageProperty = DependencyProperty.Register(
            Utilities.GetMemberName<UpdateAgentInventoryFromCuscarMessageActivity>(x => x.SourceMessage),
            typeof(IEdiMessage),
            typeof(UpdateAgentInventoryFromCuscarMessageActivity));

        /// <summary>
        /// Activity Validator class - ensures valid values are specified for activity dependency properties, and that a binding has been created for them.
        /// </summary>
        private class UpdateAgentInventoryFromCuscarMessageActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Error number reported when a required property is neither set nor bound.
            /// </summary>
            private const int PropertyNotSetErrorNumber = 5001;

            /// <summary>
            /// Perform sanity checking on activity properties.
            /// </summary>
            /// <param name="manager">The validation manager.</param>
            /// <param name="obj">The object to validate.</param>
            /// <returns>The first set of validation messages generated.</returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // Try to coerce parameter to needed type
                UpdateAgentInventoryFromCuscarMessageActivity activity = obj as UpdateAgentInventoryFromCuscarMessageActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(
                        Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType,
                        obj.GetType(),
                        typeof(UpdateAgentInventoryFromCuscarMessageActivity)));

                // Collect validation errors
                var validationErrors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckAgentInventorySummary(activity, validationErrors);
                    CheckGatewayName(activity, validationErrors);
                    CheckSourceMessage(activity, validationErrors);
                }

                return validationErrors;
            }

            private static void CheckAgentInventorySummary(UpdateAgentInventoryFromCuscarMessageActivity activity, ValidationErrorCollection errors)
            {
                if (activity.AgentInventorySummary == null && activity.GetBinding(AgentInventorySummaryProperty) == null)
                {
                    string propName = activity.GetMemberName(x => x.AgentInventorySummary);
                    ValidationError error = new ValidationError(
                        string.Format(Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, propName),
                        PropertyNotSetErrorNumber,
                        false,
                        propName);
                    errors.Add(error);
                }
            }

            private static void CheckGatewayName(UpdateAgentInventoryFromCuscarMessageActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GatewayName == null && activity.GetBinding(GatewayNameProperty) == null)
                {
                    string propName = activity.GetMemberName(x => x.GatewayName);
                    ValidationError error = new ValidationError(
                        string.Format(Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, propName),
                        PropertyNotSetErrorNumber,
                        false,
                        propName);
                    errors.Add(error);
                }
            }

            private static void CheckSourceMessage(UpdateAgentInventoryFromCuscarMessageActivity activity, ValidationErrorCollection errors)
            {
                if (activity.SourceMessage == null && activity.GetBinding(SourceMessageProperty) == null)
                {
                    string propName = activity.GetMemberName(x => x.SourceMessage);
                    ValidationError error = new ValidationError(
                        string.Format(Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, propName),
                        PropertyNotSetErrorNumber,
                        false,
                        propName);
                    errors.Add(error);
                }
            }
        }

        /// <summary>
        /// Gets or sets property representing the AgentInventoory summary object associated with the workflow instance
        /// </summary>
        public BusinessObjectSummary AgentInventorySummary
        {
            get { return (BusinessObjectSummary)GetValue(AgentInventorySummaryProperty); }
            set { SetValue(AgentInventorySummaryProperty, value); }
        }

        /// <summary>
        /// Gets or sets property representing the message gateway to be used
        /// </summary>
        public string GatewayName
        {
            get { return (string)GetValue(GatewayNameProperty); }
            set { SetValue(GatewayNameProperty, value); }
        }

        /// <summary>
        /// Gets or sets property representing the CUSCAR message that generated the sub workflow
        /// </summary>
        public IEdiMessage SourceMessage
        {
            get { return (IEdiMessage)GetValue(SourceMessageProperty); }
            set { SetValue(SourceMessageProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Status 1 state was reached by the translation.
        /// </summary>
        public bool Status1State { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateAgentInventoryFromCuscarMessageActivity"/> class.
        /// </summary>
        public UpdateAgentInventoryFromCuscarMessageActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Coordinates the execution of the current instance of the activity.
        /// </summary>
        /// <param name="executionContext">Activity execution context.</param>
        /// <returns>Activity execution status.</returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Guard - check supplied arguments
            Guard.Check.PropertyNotNull(AgentInventorySummary, this.GetMemberName(activity => activity.AgentInventorySummary));
            Guard.Check.PropertyNotNullString(GatewayName, this.GetMemberName(activity => activity.GatewayName));
            Guard.Check.IsICuscarMessage(SourceMessage);

            var retryCount = 0;

            while (retryCount < 4)
            {
                try
                {
                    // Retrieve the agent inventory entity referred to by the summary
                    Logger.Debug("Getting Persistence manager");
                    var persistenceManagerFactory = new PersistenceManagerFactory();
                    var persistenceManager = persistenceManagerFactory.CreatePersistenceManager();

                    Logger.Debug("Retrieving agent inventory business object from summary");
                    var agentInventory = AgentInventorySummary.GetBusinessObject(persistenceManager) as AgentInventory;

                    // Guard - ensure the agentInventory object is valid
                    Guard.Check.ValidBusinessObject<AgentInventory>(agentInventory);

                    // Record the Status1 state before translation
                    var status1PreIoperationState = DetermineStaus1State(agentInventory);

                    // Translate the message onto the agent inventory
                    Logger.Debug("Getting message factory to translate");
                    var factory = new MessageFacadeFactory();
                    var messageTranslator = factory.Get(SourceMessage);
                    Logger.DebugFormat("Translating message {0}{1}", SourceMessage.MessageType, SourceMessage.MessageSubType);
                    messageTranslator.Translate(GatewayName, agentInventory);

                    // Modify concurrency field once message in the processing workflow has been sent
                    agentInventory.ModifiedOn = DateTime.Now;

                    // If the Status1 state was already on before translation, then do not bother. Otherwise, see if the translation set it
                    if (!status1PreIoperationState) Status1State = DetermineStaus1State(agentInventory);

                    // Save changes
                    Logger.Debug("Saving Changes");
                    ((FensaFen.Persistence.Entity)agentInventory).PersistenceManager.SaveChanges();
                    break;
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("deadlock") && retryCount < 3)
                    {
                        retryCount++;
                        Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}", retryCount);
                        System.Threading.Thread.Sleep(1000);
                    }
                    else
                    {
                        Logger.Error("Throwing the exception", ex);
                        throw;
                    }
                }
            }

            // Return complete
            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Determines the Status1 state of the agent inventory from its expected and received piece counts.
        /// </summary>
        /// <param name="agentInventory">The agent inventory to inspect.</param>
        /// <returns>False when the expected pieces differ from the received pieces; otherwise true.</returns>
        private bool DetermineStaus1State(AgentInventory agentInventory)
        {
            if (agentInventory != null && agentInventory.PiecesExpected != agentInventory.PiecesRecieved)
            {
                Logger.Debug(x => x.Message("Status 1 not set [No.Pcs Expected: {0} / No.Pcs Received: {1}] , setting Status1SetProperty to false",
                    agentInventory.PiecesExpected,
                    agentInventory.PiecesRecieved));
                return false;
            }

            Logger.Debug(x => x.Message("Status 1 set [No.Pcs Expected: {0} / No.Pcs Received: {1}] , setting Status1SetProperty to true",
                agentInventory.PiecesExpected,
                agentInventory.PiecesRecieved));
            return true;
        }

        /// <summary>
        /// Method to create components used by this activity.
        /// Not intended for use other than in initialization of the WF assembly.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "UpdateAgentInventoryFromCuscarMessageActivity";
        }
    }
}
