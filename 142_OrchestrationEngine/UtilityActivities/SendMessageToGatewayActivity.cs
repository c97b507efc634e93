/*
 * Routes an already built EDI message to one named gateway as a workflow activity.
 * InitializeComponent makes it a sequence of two steps. The first is an IfElse whose branches test
 * GatewayName in the order CCSUK, CNS, MCP, NCTS, Drabenix, Email, and run the send-and-log child
 * of the first branch that matches. The second is a code step that writes a debug log line. Each
 * child binds its own inputs by path name to the five dependency properties here, so values set or
 * bound on this activity flow into whichever child runs. MessageSent is read back from the
 * children afterwards, and a nested validator checks the required inputs during workflow
 * validation.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities
{
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages;
    using CYRETIX.Sequoia.EdiMessages.Populators;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
    using System;
    using System.Globalization;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;

    [ActivityValidator(typeof(SendMessageToGatewayActivity.SendMessageToGatewayActivityValidator))]
    public partial class SendMessageToGatewayActivity : SequenceActivity
    {
        /// <summary>
        /// The logger.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The registered name comes from the property lambda. InitializeComponent binds the
        /// children with string paths such as "MessageLogForMessage", so renaming a property also
        /// means updating those paths.
        /// </summary>
        public static readonly DependencyProperty MessageLogForMessageProperty = DependencyProperty.Register(
            Utilities.GetMemberName<SendMessageToGatewayActivity>(x => x.MessageLogForMessage),
            typeof(BusinessObjectSummary),
            typeof(SendMessageToGatewayActivity));

        public static readonly DependencyProperty MessageToSendProperty = DependencyProperty.Register(
            Utilities.GetMemberName<SendMessageToGatewayActivity>(x => x.MessageToSend),
            typeof(IEdiMessage),
            typeof(SendMessageToGatewayActivity));

        public static DependencyProperty BuiltMessageProperty = DependencyProperty.Register(
            Utilities.GetMemberName<SendMessageToGatewayActivity>(x => x.BuiltMessage),
            typeof(string),
            typeof(SendMessageToGatewayActivity));

        public static readonly DependencyProperty GatewayNameProperty = DependencyProperty.Register(
            Utilities.GetMemberName<SendMessageToGatewayActivity>(x => x.GatewayName),
            typeof(string),
            typeof(SendMessageToGatewayActivity));

        public static readonly DependencyProperty SenderBadgeProperty = DependencyProperty.Register(
            Utilities.GetMemberName<SendMessageToGatewayActivity>(x => x.SenderBadge),
            typeof(string),
            typeof(SendMessageToGatewayActivity));

        public SendMessageToGatewayActivity()
        {
            // Builds the child activities and their bindings; GetMessageSent reads those child
            // fields, so they must exist before MessageSent is used.
            this.InitializeComponent();
        }

        public bool MessageSent
        {
            get { return this.GetMessageSent(); }
        }

        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary MessageLogForMessage
        {
            get { return (BusinessObjectSummary)this.GetValue(MessageLogForMessageProperty); }
            set { this.SetValue(MessageLogForMessageProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public IEdiMessage MessageToSend
        {
            get { return (IEdiMessage)this.GetValue(MessageToSendProperty); }
            set { this.SetValue(MessageToSendProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public string BuiltMessage
        {
            get { return (string)this.GetValue(BuiltMessageProperty); }
            set { this.SetValue(BuiltMessageProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public string GatewayName
        {
            get { return (string)this.GetValue(GatewayNameProperty); }
            set { this.SetValue(GatewayNameProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public string SenderBadge
        {
            get { return (string)this.GetValue(SenderBadgeProperty); }
            set { this.SetValue(SenderBadgeProperty, value); }
        }

        /// <summary>
        /// Only the MCP child binds its training flag to this property; every other child has
        /// IsMessageTrainingMode fixed to false in InitializeComponent.
        /// </summary>
        public bool IsTrainingMode
        {
            get
            {
                // A null or empty TestIndicator yields false, and only the exact string "1" yields
                // true, so "0" or " 1" are not training mode. MessageToSend and its Unb must be
                // non-null whenever this is read.
                return string.IsNullOrEmpty(this.MessageToSend.Unb.TestIndicator) ? false : this.MessageToSend.Unb.TestIndicator == "1";
            }
        }

        /// <summary>
        /// The is message sent.
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private bool GetMessageSent()
        {
            // Checks the CCSUK, CNS, MCP, NCTS and Drabenix children in that order and returns at
            // the first whose MessageSent is true. Every child starts with the flag set to false
            // in InitializeComponent, and the IfElse runs at most one branch.
            if (this.SendMessageToCcsukAndLog.MessageSent)
            {
                return true;
            }

            if (this.SendMessageToCnsAndLog.MessageSent)
            {
                return true;
            }

            if (this.SendMessageToMcpAndLog.MessageSent)
            {
                return true;
            }

            if (this.SendMessageToNctsAndLog.MessageSent)
            {
                return true;
            }

            if (this.SendMessageToDrabenixAndLog.MessageSent)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The name is upper-cased with the invariant culture before comparing, so "ccsuk" or
        /// "Ccsuk" also match, while a null GatewayName throws here. Only the first branch in
        /// designer order whose condition is true runs.
        /// </summary>
        private void IsCcsukGateway(object sender, ConditionalEventArgs e)
        {
            e.Result = this.GatewayName.ToUpper(CultureInfo.InvariantCulture) == "CCSUK";
        }

        private void IsCnsGateway(object sender, ConditionalEventArgs e)
        {
            e.Result = this.GatewayName.ToUpper(CultureInfo.InvariantCulture) == "CNS";
        }

        private void IsMcpGateway(object sender, ConditionalEventArgs e)
        {
            e.Result = this.GatewayName.ToUpper(CultureInfo.InvariantCulture) == "MCP";
        }

        private void IsNctsGateway(object sender, ConditionalEventArgs e)
        {
            e.Result = this.GatewayName.ToUpper(CultureInfo.InvariantCulture) == "NCTS";
        }

        private void IsDrabenixGateway(object sender, ConditionalEventArgs e)
        {
            e.Result = this.GatewayName.ToUpper(CultureInfo.InvariantCulture) == "DRABENIX";
        }

        /// <summary>
        /// Email is the last branch tested; a name that matches none of the six makes the IfElse
        /// run nothing.
        /// </summary>
        private void IsEmailGateway(object sender, ConditionalEventArgs e)
        {
            e.Result = this.GatewayName.ToUpper(CultureInfo.InvariantCulture) == "EMAIL";
        }

        /// <summary>
        /// Runs after SelectGateway whether or not a branch matched, so the log line is written
        /// even when no child sent anything.
        /// </summary>
        private void AfterMessageSent(object sender, EventArgs e)
        {
            this.LogMessageSent(MessageToSend.MessageType, this.MessageToSend.MessageSubType, GatewayName);
        }

        private void LogMessageSent(string msgType, string msgSubType, string gatewayName)
        {
            // For example, type X, subtype Y and gateway NCTS produce "Sent X-Y to NCTS".
            Logger.Debug(x => x.Message("Sent {0}-{1} to {2}", msgType, msgSubType, gatewayName));
        }

        /// <summary>
        /// Attached through the ActivityValidator attribute on the class; it adds one error for
        /// each required input that is missing.
        /// </summary>
        private sealed class SendMessageToGatewayActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                SendMessageToGatewayActivity activity = obj as SendMessageToGatewayActivity;
                if (activity == null)
                {
                    // Any other activity type throws here instead of adding a validation error.
                    throw new InvalidOperationException(string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(SendMessageToGatewayActivity)));
                }

                // Base errors come first, and the checks below append to the same collection.
                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // An activity with no parent gets only base validation; the required-input checks
                // apply once it sits inside another activity.
                if (activity.Parent == null)
                {
                    return errors;
                }

                CheckMessageToSend(activity, errors);
                CheckMessageLogForMessage(activity, errors);
                CheckBuiltMessage(activity, errors);
                CheckBadge(activity, errors);

                return errors;
            }

            private static void CheckMessageToSend(SendMessageToGatewayActivity activity, ValidationErrorCollection errors)
            {
                // A value counts as supplied if it is set directly or bound with ActivityBind.
                // Error number 5001 is raised with isWarning false, so it counts as an error
                // rather than a warning.
                if (activity.MessageToSend == null && activity.GetBinding(MessageToSendProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.MessageToSend);
                    ValidationError error = new ValidationError(
                        string.Format(Properties.Resources.PropertyCannotBeNull, propertyName),
                        5001,
                        false,
                        propertyName);
                    errors.Add(error);
                }
            }

            private static void CheckMessageLogForMessage(SendMessageToGatewayActivity activity, ValidationErrorCollection errors)
            {
                if (activity.MessageLogForMessage == null && activity.GetBinding(SendMessageToGatewayActivity.MessageLogForMessageProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.MessageLogForMessage);
                    ValidationError error = new ValidationError(
                        string.Format(Properties.Resources.PropertyCannotBeNull, propertyName),
                        5001,
                        false,
                        propertyName);
                    errors.Add(error);
                }
            }

            private static void CheckBuiltMessage(SendMessageToGatewayActivity activity, ValidationErrorCollection errors)
            {
                // Unlike the two object checks, an empty string also counts as missing here, and
                // the message text comes from GeneralCannotBeNull rather than
                // PropertyCannotBeNull.
                if (string.IsNullOrEmpty(activity.BuiltMessage) && activity.GetBinding(SendMessageToGatewayActivity.BuiltMessageProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.BuiltMessage);
                    ValidationError error = new ValidationError(
                        string.Format(Properties.Resources.GeneralCannotBeNull, propertyName),
                        5001,
                        false,
                        propertyName);
                    errors.Add(error);
                }
            }

            private static void CheckBadge(SendMessageToGatewayActivity activity, ValidationErrorCollection errors)
            {
                // Follows the same rule as CheckBuiltMessage. The badge is required for every
                // gateway, although the CCSUK child has no SenderBadge binding.
                if (string.IsNullOrEmpty(activity.SenderBadge) && activity.GetBinding(SendMessageToGatewayActivity.SenderBadgeProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.SenderBadge);
                    ValidationError error = new ValidationError(
                        string.Format(Properties.Resources.GeneralCannotBeNull, propertyName),
                        5001,
                        false,
                        propertyName);
                    errors.Add(error);
                }
            }
        }
    }
}
