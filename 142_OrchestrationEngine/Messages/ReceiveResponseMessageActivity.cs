/*
 * Waits inside a workflow for an inbound response message while tracking a deadline read from
 * application settings. A conditioned activity group holds two branches. One receives the message,
 * writes its details into the message log and sets a received flag. The other loops, and on each
 * pass it either marks the timeout as expired once the deadline has passed or delays for a
 * configured wait. Initialize fixes the deadline and clears both flags before the group runs, and
 * the group repeats until its StopWaiting rule condition holds.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    /// <summary>
    /// The nested validator reports an error when MessageLogToUpdate is neither set nor bound.
    /// </summary>
    [ExceptionLogAspect]
    [ActivityValidator(typeof(ReceiveResponseMessageActivity.ReceiveResponseMessageActivityValidator))]
    public class ReceiveResponseMessageActivity : SequenceActivity
    {
        #region Constants and Fields

        /// <summary>
        /// The property name comes from a lambda rather than a literal, so renaming
        /// MessageLogToUpdate keeps the registration in step.
        /// </summary>
        public static readonly DependencyProperty MessageLogToUpdateProperty = DependencyProperty.Register(Utilities.GetMemberName<ReceiveResponseMessageActivity>(x => x.MessageLogToUpdate), typeof(BusinessObjectSummary),
                                                                                                            typeof(ReceiveResponseMessageActivity));

        /// <summary>
        /// Absolute local-time deadline, computed once in Initialize and compared against
        /// DateTime.Now by TimeOutHasLapsed.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime expirationDateTime;

        /// <summary>
        /// Set only after the message log has been updated, because SetMessageHasBeenReceived runs
        /// last in its sequence.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool messageReceived;

        /// <summary>
        /// Filled by the receive activity's binding and read by the log-update activity through
        /// another binding.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IEdiMessage receivedMessage;

        /// <summary>
        /// Set by the SetTimeoutHasExpired branch once the deadline has passed.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool timeoutOccured;

        /// <summary>
        /// Bound output of the receive activity and bound input MessageLogToPopulate of the update
        /// activity.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BusinessObjectSummary retreivedMessageLogSummary;

        private UpdateInboundMessageLogWithMessageDetailActivity UpdateInboundMessageLogWithMessageDetail;

        private ConditionedActivityGroup GetAResponseOrTimeout;

        private WhileActivity WhileTimeOutHasNotExpired;

        private IfElseBranchActivity ifElseBranchActivity2;

        private IfElseBranchActivity IfTimeoutHasElapsed;

        private IfElseActivity HasTimeoutExpired;

        private CodeActivity SetTimeoutHasExpired;

        /// <summary>
        /// Its duration is replaced at run time by WaitForADayInitializeTimeoutDuration.
        /// </summary>
        private DelayActivity WaitForADay;

        private SequenceActivity WaitForDormelioResponse;

        private ReceiveMessageFromCcsukActivity ReceiveMessageFromDormelio;

        private CodeActivity SetMessageHasBeenReceived;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Builds the whole child activity tree and wires its bindings and handlers.
        /// </summary>
        public ReceiveResponseMessageActivity()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Public Properties

        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary MessageLogToUpdate
        {
            get {
                return (BusinessObjectSummary)this.GetValue(ReceiveResponseMessageActivity.MessageLogToUpdateProperty);
            }

            set {
                this.SetValue(ReceiveResponseMessageActivity.MessageLogToUpdateProperty, value);
            }
        }

        #endregion

        #region Properties

        private DateTime ExpirationDateTime
        {
            get {
                return this.expirationDateTime;
            }

            set {
                this.expirationDateTime = value;
            }
        }

        private bool MessageReceived
        {
            get {
                return this.messageReceived;
            }

            set {
                this.messageReceived = value;
            }
        }

        /// <summary>
        /// Bindings refer to this property by the path string "ReceivedMessage", so renaming it
        /// breaks them without a compile error.
        /// </summary>
        public IEdiMessage ReceivedMessage
        {
            get {
                return this.receivedMessage;
            }

            set {
                this.receivedMessage = value;
            }
        }

        private bool TimeoutOccured
        {
            get {
                return this.timeoutOccured;
            }

            set {
                this.timeoutOccured = value;
            }
        }

        /// <summary>
        /// Bound by the path string "RetreivedMessageLogSummary", so the misspelt name must stay as
        /// written.
        /// </summary>
        public BusinessObjectSummary RetreivedMessageLogSummary
        {
            get {
                return this.retreivedMessageLogSummary;
            }

            set {
                this.retreivedMessageLogSummary = value;
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// The deadline and both flags must be set here, before the child activities run, because
        /// the loop and the handlers read them.
        /// </summary>
        protected override void Initialize(IServiceProvider provider)
        {
            base.Initialize(provider);

            this.SetExpirationDateTime();
            this.TimeoutOccured = false;
            this.MessageReceived = false;
        }

        #endregion

        #region Methods

        /// <summary>
        /// A missing or non-numeric setting falls back to its default. With no settings the span is
        /// 30 days, and with only WfReceiveTimeoutInHours=12 it is 30 days 12 hours.
        /// </summary>
        private void SetExpirationDateTime()
        {
            int days, hours, minutes, seconds;
            if (!Int32.TryParse(ConfigurationManager.AppSettings["WfReceiveTimeoutInDays"], out days)) days = 30;
            if (!Int32.TryParse(ConfigurationManager.AppSettings["WfReceiveTimeoutInHours"], out hours)) hours = 0;
            if (!Int32.TryParse(ConfigurationManager.AppSettings["WfReceiveTimeoutInMinutes"], out minutes)) minutes = 0;
            if (!Int32.TryParse(ConfigurationManager.AppSettings["WfReceiveTimeoutInSeconds"], out seconds)) seconds = 0;

            TimeSpan ts = new TimeSpan(days, hours, minutes, seconds);

            DateTime now = DateTime.Now;
            this.ExpirationDateTime = now.Add(ts);
        }

        private void SetMessageReceived(object sender, EventArgs e)
        {
            this.MessageReceived = true;
        }

        private void SetTimeoutExpired(object sender, EventArgs e)
        {
            this.TimeoutOccured = true;
        }

        /// <summary>
        /// Result is set only when no time remains and otherwise keeps its default of false. With a
        /// deadline of 10:00:00 and a current time of 10:00:05, TotalSeconds is -5, so the branch
        /// fires.
        /// </summary>
        private void TimeOutHasLapsed(object sender, ConditionalEventArgs e)
        {
            DateTime dtNow = DateTime.Now;
            TimeSpan tsSince = this.ExpirationDateTime.Subtract(dtNow);

            if (tsSince.TotalSeconds <= 0)
                e.Result = true;
        }

        /// <summary>
        /// Runs each time the delay starts, so the settings are read again on every loop pass. With
        /// no settings it waits one day.
        /// </summary>
        private void WaitForADayInitializeTimeoutDuration(object sender, EventArgs e)
        {
            int days, hours, minutes, seconds;
            if (!Int32.TryParse(ConfigurationManager.AppSettings["WfReceiveWaitInDays"], out days)) days = 1;
            if (!Int32.TryParse(ConfigurationManager.AppSettings["WfReceiveWaitInHours"], out hours)) hours = 0;
            if (!Int32.TryParse(ConfigurationManager.AppSettings["WfReceiveWaitInMinutes"], out minutes)) minutes = 0;
            if (!Int32.TryParse(ConfigurationManager.AppSettings["WfReceiveWaitInSeconds"], out seconds)) seconds = 0;

            ((DelayActivity)sender).TimeoutDuration = new TimeSpan(days, hours, minutes, seconds);
        }

        /// <summary>
        /// Children are created, configured and then nested from the innermost outward, with the
        /// group added last; CanModifyActivities is set to true at the start and false at the end.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            CodeCondition timeOutHasLapsedCondition = new CodeCondition();
            ActivityBind updateMessageLogBind = new ActivityBind();
            ActivityBind updateSourceMessageBind = new ActivityBind();
            ActivityBind receivedMessageBind = new ActivityBind();
            ActivityBind receivedMessageLogSummaryBind = new ActivityBind();
            RuleConditionReference timeoutHasNotExpiredCondition = new RuleConditionReference();
            RuleConditionReference stopWaitingCondition = new RuleConditionReference();
            this.WaitForADay = new DelayActivity();
            this.SetTimeoutHasExpired = new CodeActivity();
            this.ifElseBranchActivity2 = new IfElseBranchActivity();
            this.IfTimeoutHasElapsed = new IfElseBranchActivity();
            this.SetMessageHasBeenReceived = new CodeActivity();
            this.UpdateInboundMessageLogWithMessageDetail = new UpdateInboundMessageLogWithMessageDetailActivity();
            this.ReceiveMessageFromDormelio = new ReceiveMessageFromCcsukActivity();
            this.HasTimeoutExpired = new IfElseActivity();
            this.WaitForDormelioResponse = new SequenceActivity();
            this.WhileTimeOutHasNotExpired = new WhileActivity();
            this.GetAResponseOrTimeout = new ConditionedActivityGroup();

            this.WaitForADay.Name = "WaitForADay";
            this.WaitForADay.TimeoutDuration = TimeSpan.Parse("00:00:00");
            this.WaitForADay.InitializeTimeoutDuration += new EventHandler(this.WaitForADayInitializeTimeoutDuration);

            this.SetTimeoutHasExpired.Name = "SetTimeoutHasExpired";
            this.SetTimeoutHasExpired.ExecuteCode += new EventHandler(this.SetTimeoutExpired);

            this.ifElseBranchActivity2.Activities.Add(this.WaitForADay);
            this.ifElseBranchActivity2.Name = "ifElseBranchActivity2";

            this.IfTimeoutHasElapsed.Activities.Add(this.SetTimeoutHasExpired);
            timeOutHasLapsedCondition.Condition += new EventHandler<ConditionalEventArgs>(this.TimeOutHasLapsed);
            this.IfTimeoutHasElapsed.Condition = timeOutHasLapsedCondition;
            this.IfTimeoutHasElapsed.Name = "IfTimeoutHasElapsed";

            this.SetMessageHasBeenReceived.Name = "SetMessageHasBeenReceived";
            this.SetMessageHasBeenReceived.ExecuteCode += new EventHandler(this.SetMessageReceived);

            updateMessageLogBind.Name = "ReceiveResponseMessageActivity";
            updateMessageLogBind.Path = "RetreivedMessageLogSummary";
            this.UpdateInboundMessageLogWithMessageDetail.Name = "UpdateInboundMessageLogWithMessageDetail";
            updateSourceMessageBind.Name = "ReceiveResponseMessageActivity";
            updateSourceMessageBind.Path = "ReceivedMessage";
            this.UpdateInboundMessageLogWithMessageDetail.SetBinding(UpdateInboundMessageLogWithMessageDetailActivity.MessageLogToPopulateProperty, updateMessageLogBind);
            this.UpdateInboundMessageLogWithMessageDetail.SetBinding(UpdateInboundMessageLogWithMessageDetailActivity.SourceMessageProperty, updateSourceMessageBind);

            this.ReceiveMessageFromDormelio.Name = "ReceiveMessageFromDormelio";
            receivedMessageBind.Name = "ReceiveResponseMessageActivity";
            receivedMessageBind.Path = "ReceivedMessage";
            receivedMessageLogSummaryBind.Name = "ReceiveResponseMessageActivity";
            receivedMessageLogSummaryBind.Path = "RetreivedMessageLogSummary";
            this.ReceiveMessageFromDormelio.SetBinding(ReceiveMessageFromCcsukActivity.ReceivedMessageLogSummaryProperty, receivedMessageLogSummaryBind);
            this.ReceiveMessageFromDormelio.SetBinding(ReceiveMessageFromCcsukActivity.ReceivedMessageProperty, receivedMessageBind);

            this.HasTimeoutExpired.Activities.Add(this.IfTimeoutHasElapsed);
            this.HasTimeoutExpired.Activities.Add(this.ifElseBranchActivity2);
            this.HasTimeoutExpired.Name = "HasTimeoutExpired";

            this.WaitForDormelioResponse.Activities.Add(this.ReceiveMessageFromDormelio);
            this.WaitForDormelioResponse.Activities.Add(this.UpdateInboundMessageLogWithMessageDetail);
            this.WaitForDormelioResponse.Activities.Add(this.SetMessageHasBeenReceived);
            this.WaitForDormelioResponse.Name = "WaitForDormelioResponse";

            this.WhileTimeOutHasNotExpired.Activities.Add(this.HasTimeoutExpired);
            timeoutHasNotExpiredCondition.ConditionName = "TimeoutHasNotExpired";
            this.WhileTimeOutHasNotExpired.Condition = timeoutHasNotExpiredCondition;
            this.WhileTimeOutHasNotExpired.Name = "WhileTimeOutHasNotExpired";

            this.GetAResponseOrTimeout.Activities.Add(this.WhileTimeOutHasNotExpired);
            this.GetAResponseOrTimeout.Activities.Add(this.WaitForDormelioResponse);
            this.GetAResponseOrTimeout.Name = "GetAResponseOrTimeout";
            stopWaitingCondition.ConditionName = "StopWaiting";
            this.GetAResponseOrTimeout.UntilCondition = stopWaitingCondition;

            this.Activities.Add(this.GetAResponseOrTimeout);
            this.Name = "ReceiveResponseMessageActivity";
            this.CanModifyActivities = false;
        }
        #endregion

        private class ReceiveResponseMessageActivityValidator : ActivityValidator
        {
            #region Methods

            /// <summary>
            /// Any object of another type throws instead of returning errors.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as ReceiveResponseMessageActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(ReceiveResponseMessageActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // The check runs only for an activity that has a parent, so an activity with no
                // parent is not reported.
                if (activity.Parent != null)
                    CheckMessageLogToPopulate(activity, errors);

                return errors;
            }

            private static void CheckMessageLogToPopulate(ReceiveResponseMessageActivity activity, ValidationErrorCollection errors)
            {
                // The check passes when the property holds a value or carries a binding. Otherwise
                // it adds error 5001 as an error, not a warning, against the property's name.
                if (activity.MessageLogToUpdate == null && activity.GetBinding(MessageLogToUpdateProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.MessageLogToUpdate);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
            #endregion
        }
    }
}
