/*
 * Workflow activity that, when executed, saves an outgoing message log record through a
 * persistence manager and stamps the new log's message id onto the supplied EDI message. Execute
 * first checks at run time that the message and process URI are present. GenerateMessageLog then
 * builds and saves the log, retrying save timeouts, and Execute exposes a summary of the saved log
 * through CreatedMessageLog. The nested validator runs at design and compile time and reports any
 * of four inputs that is neither set to a usable value nor bound.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    using System;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.EdiMessages;

    /// <summary>
    /// Creates an outgoing message log, persisting with the specified details.
    /// </summary>
    [ActivityValidator(typeof(LogOutgoingMessageActivity.LogOutgoingMessageActivityValidator))]
    public class LogOutgoingMessageActivity : Activity
    {
        /// <summary>
        /// One logger is shared by all instances and named after the declaring type, which is found
        /// by reflection.
        /// </summary>
        [NonSerialized]
        readonly static ILoggingService Logger = new LoggingService(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The registered name is read from the lambda, so it stays in step if the property is
        /// renamed.
        /// </summary>
        public static readonly DependencyProperty EntityIdProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<LogOutgoingMessageActivity>(x => x.EntityId),
                typeof(Guid),
                typeof(LogOutgoingMessageActivity));

        public LogOutgoingMessageActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Unlike the inputs, this is a plain property rather than a dependency property; it stays
        /// null until Execute completes without an exception.
        /// </summary>
        public BusinessObjectSummary CreatedMessageLog { get; private set; }

        /// <summary>
        /// At run time Guid.Empty is allowed and selects the CreateOutgoing overload that records
        /// no entity; the validator accepts it only when the property is bound.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public Guid EntityId
        {
            get { return (Guid)base.GetValue(EntityIdProperty); }
            set { base.SetValue(EntityIdProperty, value); }
        }

        public static readonly DependencyProperty EntitySummaryProperty =
           DependencyProperty.Register(
               Utilities.GetMemberName<LogOutgoingMessageActivity>(x => x.EntitySummary),
               typeof(BusinessObjectSummary),
               typeof(LogOutgoingMessageActivity));

        /// <summary>
        /// Read only when EntityId is not empty; a null summary passes a null business object type
        /// to CreateOutgoing.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary EntitySummary
        {
            get { return (BusinessObjectSummary)base.GetValue(EntitySummaryProperty); }
            set { base.SetValue(EntitySummaryProperty, value); }
        }

        public static readonly DependencyProperty ProcessUriProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<LogOutgoingMessageActivity>(x => x.ProcessUri),
                typeof(ProcessUri),
                typeof(LogOutgoingMessageActivity));
        
        [ValidationOption(ValidationOption.Required)]
        public ProcessUri ProcessUri
        {
            get { return (ProcessUri)base.GetValue(ProcessUriProperty); }
            set { base.SetValue(ProcessUriProperty, value); }
        }

        public static readonly DependencyProperty UserIdProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<LogOutgoingMessageActivity>(x => x.UserId),
                typeof(Guid),
                typeof(LogOutgoingMessageActivity));

        [ValidationOption(ValidationOption.Required)]
        public Guid UserId
        {
            get { return (Guid)base.GetValue(UserIdProperty); }
            set { base.SetValue(UserIdProperty, value); }
        }

        public static readonly DependencyProperty EdiMessageToLogProperty =
         DependencyProperty.Register(
             Utilities.GetMemberName<LogOutgoingMessageActivity>(x => x.EdiMessageToLog),
             typeof(IEdiMessage),
             typeof(LogOutgoingMessageActivity));

        [ValidationOption(ValidationOption.Required)]
        public IEdiMessage EdiMessageToLog
        {
            get { return (IEdiMessage)base.GetValue(EdiMessageToLogProperty); }
            set { base.SetValue(EdiMessageToLogProperty, value); }
        }

        /// <summary>
        /// Completes synchronously and returns Closed. Any exception from GenerateMessageLog
        /// propagates, leaving CreatedMessageLog unassigned.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // validate properties before attempting to continue
            this.ValidateProperties();

            MessageLog messageLogCreated = GenerateMessageLog();

            // return the message written to the log to the designer,
            // and/or to the calling workflow as part of the output
            CreatedMessageLog = BusinessObjectSummary.Create(messageLogCreated);

            return ActivityExecutionStatus.Closed;
        }

        private MessageLog GenerateMessageLog()
        {
            // One factory serves every attempt; saveAttepmpts counts only query-timeout failures
            // and caps them at three.
            var pmFactory = new PersistenceManagerFactory();
            MessageLog messageLogCreated = null;
            int saveAttepmpts = 0;

            while (saveAttepmpts < 3)
            {
                try
                {

                    // A fresh persistence manager is created on each attempt, so a retry never
                    // reuses the one whose save failed.
                    var persistenceManager = pmFactory.CreatePersistenceManager();

                    // The message type passed on is the type name and subtype name joined with no
                    // separator, and the host is read from ProcessUri after casting it to Uri.
                    if (this.EntityId.Equals(Guid.Empty))
                        messageLogCreated = MessageLog.CreateOutgoing(
                            persistenceManager,
                            this.UserId,
                            ((Uri)this.ProcessUri).Host,
                            this.ProcessUri.GatewayName,
                            this.ProcessUri.MessageTypeName + this.ProcessUri.MessageSubTypeName,
                            System.Workflow.Runtime.WorkflowEnvironment.WorkflowInstanceId);
                    else
                        messageLogCreated = MessageLog.CreateOutgoing(
                            persistenceManager,
                            this.UserId,
                            ((Uri)this.ProcessUri).Host,
                            this.ProcessUri.GatewayName,
                            this.ProcessUri.MessageTypeName + this.ProcessUri.MessageSubTypeName,
                            System.Workflow.Runtime.WorkflowEnvironment.WorkflowInstanceId,
                            this.EntityId,
                            this.EntitySummary == null ? null : this.EntitySummary.BusinessObjectType);
                    // The loop ends only through this break after a successful create, or through
                    // a rethrow.
                    break;
                }
                catch (FensaFen.Persistence.PersistenceManagerSaveException ex)
                {
                    //if the exception was not a query timeout exception, re-throw it
                    if(!ex.Message.Contains("Query timeout",StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Any save failure whose message does not contain "Query timeout"
                        // (case-insensitive) is logged and rethrown at once, without a retry.
                        Logger.Info("Caught a Non Query timeout PersistenceManagerSaveException", ex);
                        throw;
                    }

                    //otherwise increment the attempts
                    Logger.Info("Caught a Query timeout PersistenceManagerSaveException", ex);
                    // Worked trace: the first timeout makes the count 1, then the code sleeps and
                    // retries; the second makes it 2, sleeps and retries; the third makes it 3 and
                    // is rethrown. That gives at most three attempts and two 500 ms waits.
                    saveAttepmpts++;

                    //If we have reached this point, throw the exception
                    if (saveAttepmpts == 3) throw;

                    //if we have gotten this far, sleep for a short period of time and try the save again
                    Logger.Info("Sleeping on this thread for half a second to allow other processing to continue.");
                    // Blocks the thread running the workflow for half a second before the next
                    // attempt.
                    System.Threading.Thread.Sleep(500);
                }
                catch (Exception ex)
                {
                    // The attempt number logged here is the count of earlier timeouts, so it is
                    // zero-based.
                    Logger.InfoFormat("General exception occurred when creating outgoing message log on attempt #{0}", saveAttepmpts);
                    Logger.InfoFormat("Exception is {0}", ex);
                    throw;
                }
            }
            
            // messageLogCreated cannot be null here, because the loop only exits after a
            // successful create.
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("CYRETIX");
            // D9 pads the id with leading zeros to at least nine digits; for example, 42 becomes
            // "000000042". Longer ids keep all their digits.
            builder.Append(messageLogCreated.MessageId.ToString("D9"));
            // Writes the composed id back onto the message object held by the bound property, so
            // the caller's message is changed.
            EdiMessageToLog.MessageId = builder.ToString();

            return messageLogCreated;
        }

        /// <summary>
        /// Run-time counterpart of the validator. It checks only the two reference inputs; the Guid
        /// inputs are not checked here.
        /// </summary>
        private void ValidateProperties()
        {
            Guard.Check.PropertyNotNull(this.EdiMessageToLog, this.GetMemberName(x => x.EdiMessageToLog));
            Guard.Check.PropertyNotNull(this.ProcessUri, this.GetMemberName(x => x.ProcessUri));
        }

        /// <summary>
        /// Sets the default activity name shown in the designer.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "LogOutgoingMessageActivity";
        }

        /// <summary>
        /// Attached through the ActivityValidator attribute on the class, so the workflow designer
        /// and compiler run it. Each check adds an error only when the value is unusable and no
        /// binding exists, since a bound value is supplied only at run time.
        /// </summary>
        class LogOutgoingMessageActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // The validator is attached only to this class, so any other object is treated as
                // a misconfiguration and rejected with an exception.
                LogOutgoingMessageActivity activity = obj as LogOutgoingMessageActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(
                        WorkflowStringResources.InvalidActivityType,
                        obj.GetType(),
                        typeof(LogOutgoingMessageActivity)));

                // Base validation runs first; the four property checks append to the same
                // collection.
                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // avoid false positive interpretation when no properties have been populated yet
                if (activity.Parent != null)
                {
                    // All four checks use error number 5001 and set PropertyName, so each error
                    // points at its own property.
                    CheckMessageToLog(activity, errors);
                    CheckProcessUri(activity, errors);
                    CheckUserId(activity, errors);
                    CheckEntityId(activity, errors);
                }

                return errors;
            }

            private static void CheckEntityId(LogOutgoingMessageActivity activity, ValidationErrorCollection errors)
            {
                // An empty Guid passes if the property has a binding, because the real value then
                // arrives at run time.
                if (activity.EntityId.Equals(Guid.Empty) &&
                    (activity.GetBinding(LogOutgoingMessageActivity.EntityIdProperty) == null))
                {
                    string propertyName = activity.GetMemberName(x => x.EntityId);
                    ValidationError error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedGuid, propertyName), 5001);
                    error.PropertyName = propertyName;
                    errors.Add(error);
                }
            }

            private static void CheckUserId(LogOutgoingMessageActivity activity, ValidationErrorCollection errors)
            {
                // Same rule as for EntityId. Unlike EntityId, an empty UserId is still passed to
                // CreateOutgoing at run time without any further check.
                if (activity.UserId.Equals(Guid.Empty) &&
                    (activity.GetBinding(LogOutgoingMessageActivity.UserIdProperty) == null))
                {
                    string propertyName = activity.GetMemberName(x => x.UserId);
                    ValidationError error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedGuid, propertyName), 5001);
                    error.PropertyName = propertyName;
                    errors.Add(error);
                }
            }

            private static void CheckProcessUri(LogOutgoingMessageActivity activity, ValidationErrorCollection errors)
            {
                // Reference inputs use a different message resource that says the property must be
                // bound or not null.
                if (activity.ProcessUri == null &&
                    (activity.GetBinding(LogOutgoingMessageActivity.ProcessUriProperty) == null))
                {
                    string propertyName = activity.GetMemberName(x => x.ProcessUri);
                    ValidationError error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001);
                    error.PropertyName = propertyName;
                    errors.Add(error);
                }
            }

            private static void CheckMessageToLog(LogOutgoingMessageActivity activity, ValidationErrorCollection errors)
            {
                // Checked first in ValidateProperties, so any error for the message comes before
                // errors for the other properties in the collection.
                if (activity.EdiMessageToLog == null &&
                    (activity.GetBinding(LogOutgoingMessageActivity.EdiMessageToLogProperty) == null))
                {
                    string propertyName = activity.GetMemberName(x => x.EdiMessageToLog);
                    ValidationError error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001);
                    error.PropertyName = propertyName;
                    errors.Add(error);
                }
            }
        }
    }
}
