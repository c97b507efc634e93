/*
 * Implements a workflow activity that waits on the workflow queue named WfReceiveMessageFromMsmq
 * for a ReceivedMessageWrapper and publishes its contents through two dependency properties.
 * Initialize creates the queue. Execute makes a first attempt to take an item and subscribes
 * ContinueAt to the queue's item-available event. ContinueAt retries and closes the activity once
 * a wrapper has been consumed. ExtractQueueItem is the shared step: it discards non-wrapper items
 * with a logged warning, and for a wrapper it loads the matching MessageLog through a new
 * persistence manager; Uninitialize removes the queue again.
 */
using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Runtime;
using System.ComponentModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;

using System.Workflow.ComponentModel.Serialization;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.OrchestrationEngine.Common.CodeLookup.CcsukGateway;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Common;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    /// <summary>
    /// The validator runs during workflow validation and reports instances whose output properties
    /// are neither assigned nor bound.
    /// </summary>
    [ActivityValidator(typeof(ReceiveMessageFromCcsukActivityValidator))]
    public class ReceiveMessageFromCcsukActivity : Activity
    {
        #region Logger

        /// <summary>
        /// Logger shared by all instances, created for the declaring type found through reflection;
        /// it is used here only for warnings about unexpected queue items.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod()
                                                                              .DeclaringType);

        #endregion

        public ReceiveMessageFromCcsukActivity()
        {
            InitializeComponent();
        }

        #region public Output Properties

        /// <summary>
        /// Set from the wrapper dequeued in ExtractQueueItem; the validator requires it to be
        /// non-null or bound.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public IEdiMessage ReceivedMessage
        {
            get { return (IEdiMessage) GetValue(ReceivedMessageProperty); }
            set { SetValue(ReceivedMessageProperty, value); }
        }

        /// <summary>
        /// Summary of the MessageLog whose Id matches the wrapper's CreatedMessageLogId, assigned
        /// together with ReceivedMessage.
        /// </summary>
        public BusinessObjectSummary ReceivedMessageLogSummary
        {
            get { return (BusinessObjectSummary) GetValue(ReceivedMessageLogSummaryProperty); }
            set { SetValue(ReceivedMessageLogSummaryProperty, value); }
        }

        #endregion

        #region Initialization and WD and all interesting async shit goes here

        /// <summary>
        /// Handler for QueueItemAvailable; the runtime passes the activity execution context as
        /// sender, hence the cast. If the items present hold no wrapper, the activity stays
        /// executing and waits for the next event.
        /// </summary>
        private void
            ContinueAt(object sender,
                       EventArgs e)
        {
            var context = sender as ActivityExecutionContext;
            WorkflowQueue queue = GetQueue(context);
            ActivityExecutionStatus status = ExtractQueueItem(context, queue);
            if (status.Equals(ActivityExecutionStatus.Closed))
                context.CloseActivity();
        }

        /// <summary>
        /// Tries the queue once in case a wrapper arrived before execution started, then subscribes
        /// to later arrivals. Returning Executing leaves the activity open until ContinueAt closes
        /// it; returning Closed ends it at once.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            WorkflowQueue queue = GetQueue(executionContext);
            ActivityExecutionStatus status = ExtractQueueItem(executionContext, queue);
            queue.QueueItemAvailable += ContinueAt;
            return status;
        }

        #region Validation

        private class ReceiveMessageFromCcsukActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection
                ValidateProperties(ValidationManager manager,
                                   object obj)
            {
                ReceiveMessageFromCcsukActivity activity =
                    obj as ReceiveMessageFromCcsukActivity;
                // The validator is attached only to this type, so any other object is treated as a
                // misuse and throws rather than producing a validation error.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(
                                                            WorkflowStringResources.
                                                                InvalidActivityType,
                                                            obj.GetType(),
                                                            typeof (
                                                                ReceiveMessageFromCcsukActivity
                                                                )));

                var errors = base.ValidateProperties(manager, obj);
                // Property checks apply only once the activity sits inside a parent; a standalone
                // instance yields only the base errors.
                if (activity.Parent != null)
                {
                    CheckReceivedMessage(activity, errors);
                    CheckReceivedMessageLog(activity, errors);
                }
                return errors;
            }

            private static void CheckReceivedMessage(ReceiveMessageFromCcsukActivity activity,
                                                     ValidationErrorCollection errors)
            {
                // An error needs both conditions: either a literal value or a binding satisfies
                // the rule.
                if (activity.ReceivedMessage == null &&
                    activity.GetBinding(ReceiveMessageFromCcsukActivity.ReceivedMessageProperty) == null)
                {
                    var prop =
                        activity.GetMemberName(x => x.ReceivedMessage);
                    // Error number 5001 with isWarning false, tied to the property name so the
                    // error points at that property.
                    var err = new ValidationError(
                        string.Format(
                            WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                            prop), 5001, false, prop);
                    errors.Add(err);
                }
            }

            private static void CheckReceivedMessageLog(ReceiveMessageFromCcsukActivity activity,
                                                        ValidationErrorCollection errors)
            {
                // Same rule as CheckReceivedMessage, applied to the log summary output.
                if (activity.ReceivedMessageLogSummary == null &&
                    activity.GetBinding(ReceiveMessageFromCcsukActivity.ReceivedMessageLogSummaryProperty) == null)
                {
                    var prop =
                        activity.GetMemberName(x => x.ReceivedMessageLogSummary);
                    var err = new ValidationError(
                        string.Format(
                            WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                            prop), 5001, false, prop);
                    errors.Add(err);
                }
            }
        }

        #endregion

        #region ReceiveMessageFromCcsuk custom activity

        private ActivityExecutionStatus ExtractQueueItem(ActivityExecutionContext executionContext,
                                                         WorkflowQueue queue)
        {
            // Count is captured first so the loop examines at most the items present now, and each
            // pass removes exactly one item. Example: a queue holding a string, null and a wrapper
            // gives count 3; passes one and two log and discard the string and null, and pass
            // three consumes the wrapper and stops.
            int numItemsInQueue = queue.Count;
            ActivityExecutionStatus status = ActivityExecutionStatus.Executing;
            for (int i = 1; i <= numItemsInQueue; i++)
            {
                // A null item fails the is-test and falls through to LogUnknownObject, which
                // reports nulls with their own message.
                if (queue.Peek() is ReceivedMessageWrapper)
                {
                    var wrapper = (ReceivedMessageWrapper) queue.Dequeue();

                    // Selects the MessageLog whose Id property equals the id carried by the
                    // wrapper.
                    var mlQuery = new FensaFen.Persistence.Rdb.RdbQuery(typeof(MessageLog), EntityPropertyDescriptors.MessageLog.Id.Name,
                                                               FensaFen.Persistence.EntityQueryOp.EQ, wrapper.CreatedMessageLogId);

                    // A fresh persistence manager is created per received message; the entity it
                    // returns is wrapped in a summary before being stored.
                    var pmFactory = new PersistenceManagerFactory();
                    var pm = pmFactory.CreatePersistenceManager();
                    var messageLogBOS =
                        BusinessObjectSummary.Create(
                            pm.GetEntity<MessageLog>(mlQuery));
                    ReceivedMessageLogSummary = messageLogBOS;
                    ReceivedMessage = wrapper.ReceivedMessage;
                    status = ActivityExecutionStatus.Closed;
                    // Only one wrapper is consumed per call; any later items stay queued for a
                    // future call.
                    break;
                }
                // Reached for every non-wrapper item; it dequeues that item, so the next Peek sees
                // the following one.
                LogUnknownObject(executionContext, queue);
            }

            return status;
        }

        private static WorkflowQueue GetQueue(ActivityExecutionContext executionContext)
        {
            var qService = executionContext.GetService<WorkflowQueuingService>();
            // Same queue name that Initialize creates; senders must enqueue onto this name for the
            // activity to see their items.
            WorkflowQueue queue = qService.GetWorkflowQueue("WfReceiveMessageFromMsmq");
            return queue;
        }

        private static void LogUnknownObject(ActivityExecutionContext executionContext,
                                             WorkflowQueue queue)
        {
            // Removes the item so it is not examined again; the object itself is discarded after
            // logging.
            object unknownObject = queue.Dequeue();
            var logMsg = new System.Text.StringBuilder();
            if (unknownObject == null)
                logMsg.AppendFormat(
                    WorkflowStringResources.NullObjectInQueue,
                    "WfReceiveMessageFromMsmq",
                    executionContext.ContextGuid);
            else
                logMsg.AppendFormat(
                    WorkflowStringResources.UnsupportedObjectInQueue,
                    unknownObject.GetType(),
                    "WfReceiveMessageFromMsmq",
                    executionContext.ContextGuid);

            // Appends the contact-administrator text to the null or unsupported-type message so a
            // single warning is written.
            logMsg.AppendFormat(
                WorkflowStringResources.ContactAdministrator);

            Logger.Warn(logMsg.ToString());
        }

        #endregion

        protected override void Initialize(IServiceProvider provider)
        {
            base.Initialize(provider);
            var wqService =
                (WorkflowQueuingService) provider.GetService(typeof (WorkflowQueuingService));
            // Creates the queue only if absent, so a second initialization does not fail; the true
            // argument makes it transactional.
            if (!wqService.Exists("WfReceiveMessageFromMsmq"))
                wqService.CreateWorkflowQueue("WfReceiveMessageFromMsmq",
                                              true);
        }

        protected override void Uninitialize(IServiceProvider provider)
        {
            var wqService =
                (WorkflowQueuingService) provider.GetService(typeof (WorkflowQueuingService));
            // Deletes the queue on teardown; the Exists check avoids a failure when it is already
            // gone.
            if (wqService.Exists("WfReceiveMessageFromMsmq"))
                wqService.DeleteWorkflowQueue("WfReceiveMessageFromMsmq");
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "ReceiveMessageFromCcsukActivity";
        }

        #endregion

        #endregion

        #region Dependency properties

        /// <summary>
        /// Registered under the property's own name taken from the lambda, so the registration name
        /// follows the property name.
        /// </summary>
        public static readonly DependencyProperty ReceivedMessageProperty =
            DependencyProperty.Register(Utilities.GetMemberName<ReceiveMessageFromCcsukActivity>(x => x.ReceivedMessage),
                                        typeof (IEdiMessage),
                                        typeof (ReceiveMessageFromCcsukActivity));

        public static DependencyProperty ReceivedMessageLogSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<ReceiveMessageFromCcsukActivity>(x => x.ReceivedMessageLogSummary),
                                        typeof (BusinessObjectSummary),
                                        typeof (ReceiveMessageFromCcsukActivity));

        #endregion
    }
}
