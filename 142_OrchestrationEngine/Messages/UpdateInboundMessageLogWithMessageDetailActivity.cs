/*
 * Updates an existing message log record with details from an inbound EDI message, as a Windows
 * Workflow Foundation activity. At workflow validation, the nested validator reports an error when
 * either input property has neither a value nor a binding. When the activity runs, Execute checks
 * that both inputs are non-null and then calls UpdateMessageLog synchronously. UpdateMessageLog
 * copies recipient, sender and character set name onto the log, stamps the modified time and sets
 * the state to "Received" before saving. A failure during the update is logged and rethrown, so
 * the workflow runtime sees it as a fault of this activity.
 */
using System;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.Common.Resources;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.CodeDom;
using System.Workflow.Activities.Rules;
using CYRETIX.Sequoia.Client.Service.Contracts;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    /// <summary>
    /// The attribute attaches the nested validator, so workflow validation reports missing inputs
    /// before the workflow ever runs.
    /// </summary>
    [ActivityValidator(typeof(UpdateInboundMessageLogWithMessageDetailActivityValidator))]
    public class UpdateInboundMessageLogWithMessageDetailActivity : Activity
    {

        private class UpdateInboundMessageLogWithMessageDetailActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // A wrong object type throws instead of adding a validation error, because the
                // validator is registered only for this activity type.
                var activity = obj as UpdateInboundMessageLogWithMessageDetailActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(UpdateInboundMessageLogWithMessageDetailActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
                // An activity with no parent gets only the base errors, and the two input checks
                // are skipped.
                if (activity.Parent != null)
                {
                    CheckSourceMessage(activity, errors);
                    CheckMessageToPopulate (activity, errors);
                }
                return errors;
            }

            private static void CheckMessageToPopulate(UpdateInboundMessageLogWithMessageDetailActivity activity, ValidationErrorCollection errors)
            {
                // The check passes when either a literal value or a binding is present, so a bound
                // property can still be null at run time.
                if (activity.MessageLogToPopulate == null && activity.GetBinding(MessageLogToPopulateProperty) == null)
                {
                    var propertyName = activity.GetMemberName<UpdateInboundMessageLogWithMessageDetailActivity, BusinessObjectSummary>(x => x.MessageLogToPopulate);
                    // Both input checks report code 5001 and set PropertyName, so the error points
                    // at the offending property.
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001) { PropertyName = propertyName };
                    errors.Add(error);
                }
            }

            private static void CheckSourceMessage(UpdateInboundMessageLogWithMessageDetailActivity activity, ValidationErrorCollection errors)
            {
                if (activity.SourceMessage == null && activity.GetBinding(SourceMessageProperty) == null)
                {
                    var propertyName = activity.GetMemberName<UpdateInboundMessageLogWithMessageDetailActivity, IEdiMessage>(x => x.SourceMessage);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001) {PropertyName = propertyName};
                    errors.Add(error);
                }
            }
        }

        #region Logger

        /// <summary>
        /// One logger is shared by every instance and is created once, using the declaring type
        /// found through reflection.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion Logger


        public UpdateInboundMessageLogWithMessageDetailActivity()
        {
            InitializeComponent();
        }

        #region MessageLogToPopulate Property

        /// <summary>
        /// The registered name comes from a lambda, so it follows the CLR property if the property
        /// is renamed, and bindings resolve through this field.
        /// </summary>
        public static readonly DependencyProperty MessageLogToPopulateProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateInboundMessageLogWithMessageDetailActivity>(x => x.MessageLogToPopulate), typeof(BusinessObjectSummary), typeof(UpdateInboundMessageLogWithMessageDetailActivity));

        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary MessageLogToPopulate
        {
            get { return ((BusinessObjectSummary)(GetValue(MessageLogToPopulateProperty))); }
            set { SetValue(MessageLogToPopulateProperty, value); }
        }

        #endregion MessageLogToPopulate Property

        #region SourceMessage Property

        public static readonly DependencyProperty SourceMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateInboundMessageLogWithMessageDetailActivity>(x => x.SourceMessage), typeof(IEdiMessage), typeof(UpdateInboundMessageLogWithMessageDetailActivity));

        [ValidationOption(ValidationOption.Required)]
        public IEdiMessage SourceMessage
        {
            get { return ((IEdiMessage)(GetValue(SourceMessageProperty))); }
            set { SetValue(SourceMessageProperty, value); }
        }

        #endregion SourceMessage Property

        private string messageReceived;

        public string MessageReceived
        {
            get
            {

                return messageReceived;
            }
            private set
            {
                messageReceived = value;
            }
        }
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Validation accepts a binding without knowing its value, so both inputs are checked
            // again here, before any data access happens.
            Check.PropertyNotNull(SourceMessage, this.GetMemberName<UpdateInboundMessageLogWithMessageDetailActivity, IEdiMessage>(x => x.SourceMessage));
            Check.PropertyNotNull(MessageLogToPopulate, this.GetMemberName<UpdateInboundMessageLogWithMessageDetailActivity, BusinessObjectSummary>(x => x.MessageLogToPopulate));

            Logger.DebugFormat("Activity is: {0}", Name);

            UpdateMessageLog();

            // All the work happens synchronously above, so the activity closes at once and never
            // waits for an event.
            return ActivityExecutionStatus.Closed;
        }

        private void UpdateMessageLog()
        {
            try
            {
                Logger.Debug("Creating Data Context");
                // Each execution creates its own data access object, and nothing is persisted
                // until SaveChanges is called below.
                var dataAccess = DirectDataAccessFactory.Create();

                Logger.DebugFormat("Updating MessageLog id: {0}", MessageLogToPopulate.Id);
                // SourceMessage.CharacterSet must be non-null here, because its Name is read.
                // DateTime.Now records local time, not UTC.
                dataAccess.MessageLog(MessageLogToPopulate.Id).Recipient(SourceMessage.RecipientAddress).Sender(SourceMessage.SenderAddress).CharacterSet(SourceMessage.CharacterSet.Name).ModifiedOn(DateTime.Now).State("Received").Update();
                
                Logger.Debug("Saving Changes");
                dataAccess.SaveChanges();                       
            }
            catch (Exception ex)
            {
                // The exception is logged with its details, then rethrown with a bare throw, which
                // keeps the original stack trace for the workflow runtime.
                Logger.Error("Exception occured while executing activity", ex);
                throw;
            }
        }

        /// <summary>
        /// Sets the default activity name, which Execute writes to the debug log.
        /// </summary>
        private void InitializeComponent()
        {
            this.Name = "UpdateInboundMessageLogWithMessageDetailActivity";
        }
    }
}
