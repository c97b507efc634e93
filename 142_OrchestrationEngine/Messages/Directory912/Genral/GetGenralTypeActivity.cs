/*
 * Classifies an incoming text message into a GenralType and, when the result is not the enum
 * default, exposes its sender, recipient, trimmed text and a fixed process URI to later workflow
 * steps. Execute loads the text message and message log from the two bound summaries through a new
 * persistence manager. It then picks a rule set. Messages from an authorised interrogator to a
 * recipient that resolves to exactly one DepRole are matched on interrogation prefixes. Messages
 * from one fixed fallback sender are matched on fallback keywords. The nested validator reports,
 * at design time, either summary that has neither a value nor a binding.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Genral
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel.Compiler;
    using CYRETIX.Common;
    using CYRETIX.Common.FileSystem;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.EdiMessages.CodeLookup;
    using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
    using FensaFen.Persistence;
    using System.Workflow.ComponentModel;
    using System.IO;
    using System.Xml.Linq;

    /// <summary>
    /// Runs the nested validator when the workflow is compiled or designed, so missing summary
    /// bindings surface before execution.
    /// </summary>
    [ActivityValidator(typeof(GetGenralTypeActivity.GetGenralTypeActivityValidator))]
    public class GetGenralTypeActivity : Activity
    {
        /// <summary>
        /// Registered under the property's own member name so the workflow can bind it; both
        /// summaries are read only in Execute.
        /// </summary>
        public static DependencyProperty TextMessageSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<GetGenralTypeActivity>(x => x.TextMessageSummary), typeof(BusinessObjectSummary), typeof(GetGenralTypeActivity));
        public static DependencyProperty MessageLogSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<GetGenralTypeActivity>(x => x.MessageLogSummary), typeof(BusinessObjectSummary), typeof(GetGenralTypeActivity));

        public GetGenralTypeActivity()
            : base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Overwritten on every Execute, including with the default value when no rule set applies.
        /// </summary>
        public GenralType TypeOfGenral { get; private set; }

        public string SenderAddress { get; private set; }

        public string RecipientAddress { get; private set; }

        public string Message { get; private set; }

        public ProcessUri InterrogationResponseProcessUri { get; private set; }

        public BusinessObjectSummary TextMessageSummary
        {
            get
            {
                return (BusinessObjectSummary)(base.GetValue(TextMessageSummaryProperty));
            }
            set
            {
                base.SetValue(TextMessageSummaryProperty, value);
            }
        }

        public BusinessObjectSummary MessageLogSummary
        {
            get
            {
                return (BusinessObjectSummary)(base.GetValue(MessageLogSummaryProperty));
            }
            set
            {
                base.SetValue(MessageLogSummaryProperty, value);
            }
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Both summaries must be set or bound by the time the activity runs; checking them
            // first avoids opening a persistence manager for nothing.
            Check.PropertyNotNull(TextMessageSummary, this.GetMemberName(x => x.TextMessageSummary));
            Check.PropertyNotNull(MessageLogSummary, this.GetMemberName(x => x.MessageLogSummary));
            PersistenceManager manager = new PersistenceManagerFactory().CreatePersistenceManager();
            // The as casts yield null when a summary loads an object of another type, so the
            // checks below also cover a mismatched summary.
            TextMessage textMessage = TextMessageSummary.GetBusinessObject(manager) as TextMessage;
            MessageLog messageLog = MessageLogSummary.GetBusinessObject(manager) as MessageLog;
            Check.ValidBusinessObject(textMessage);
            Check.ValidBusinessObject(messageLog);
            DetermineGenralType(textMessage, messageLog, executionContext, manager);

            // With the default type, ExposeDetails is skipped and the four detail properties keep
            // whatever they held before.
            if (TypeOfGenral != default(GenralType))
                this.ExposeDetails(textMessage, messageLog);

            // All work is synchronous, so the activity closes straight away.
            return ActivityExecutionStatus.Closed;
        }

        private void ExposeDetails(TextMessage textMessage, MessageLog messageLog)
        {
            SenderAddress = messageLog.Sender;
            RecipientAddress = messageLog.Recipient;
            // Only the exposed copy is trimmed; classification sees the raw text, so " DUCR=1" is
            // not matched as an interrogation and becomes PlainText.
            Message = textMessage.Message.Trim();
            InterrogationResponseProcessUri = new ProcessUri("process://interrogation.response.ccsuk");
        }

        private void DetermineGenralType(TextMessage textMessage, MessageLog messageLog, ActivityExecutionContext executionContext, PersistenceManager manager)
        {
            // The authorised-sender check runs first, and the && means the code lookup and DepRole
            // query are skipped for senders not in the file.
            if (IsDepAuthorisedInterrogator(messageLog)
                && IsRecipientDep(messageLog, executionContext, manager))
            {
                TypeOfGenral = DetermineGenralType(textMessage);
            }
            else if (IsValidFallbackMessageSender(messageLog.Sender))
            {
                TypeOfGenral = GetFallbackGenralType(textMessage);
            }
            else
            {
                TypeOfGenral = default(GenralType);
            }
        }

        private static GenralType DetermineGenralType(TextMessage textMessage)
        {
            // Prefixes are compared case-sensitively and in order; "MUCR=ABC" yields
            // InterrogationMucr, while "mucr=ABC" or any unprefixed text yields PlainText.
            if (textMessage.Message.StartsWith("DUCR="))
                return GenralType.InterrogationDucr;
            else if (textMessage.Message.StartsWith("MUCR="))
                return GenralType.InterrogationMucr;
            else if (textMessage.Message.StartsWith("MAWB="))
                return GenralType.InterrogationMawb;
            else if (textMessage.Message.StartsWith("HAWB="))
                return GenralType.InterrogationHawb;
            else if (textMessage.Message.StartsWith("SHPR="))
                return GenralType.InterrogationShipper;
            else if (textMessage.Message.StartsWith("CNSE="))
                return GenralType.InterrogationConsignee;
            else
                return GenralType.PlainText;
        }

        /// <summary>
        /// Only an exact, case-sensitive match of this single address qualifies; null or empty
        /// never does.
        /// </summary>
        private static bool IsValidFallbackMessageSender(string pimaAddress)
        {
            if (string.IsNullOrEmpty(pimaAddress))
                return false;

            if (pimaAddress.Equals("CUKSYS98COMMDB"))
                return true;

            return false;
        }

        private static GenralType GetFallbackGenralType(TextMessage textMessage)
        {
            // Order decides ties. Text without "FALLBACK" is PlainText. Text holding both "EXPORT
            // INVOKED" and "EXPORT REVOKED" is FallbackInvoked. "MUCR 123 FALLBACK" is
            // FallbackResponse only because it contains neither export phrase.
            if (!textMessage.Message.Contains("FALLBACK"))
                return GenralType.PlainText;
            else if (textMessage.Message.Contains("EXPORT INVOKED"))
                return GenralType.FallbackInvoked;
            else if (textMessage.Message.Contains("EXPORT REVOKED"))
                return GenralType.FallbackRevoked;
            else if (textMessage.Message.StartsWith("MUCR "))
                return GenralType.FallbackResponse;
            else
                return GenralType.PlainText;
        }

        /// <summary>
        /// Maps the log's gateway, recipient and message type to a badge code. The recipient counts
        /// as a DEP only when that code finds exactly one DepRole; zero or several give false.
        /// </summary>
        private static bool IsRecipientDep(MessageLog messageLog, ActivityExecutionContext executionContext, PersistenceManager manager)
        {
            try
            {
                ICodeLookupService codeLookupService = executionContext.GetService<ICodeLookupService>();
                string dep = codeLookupService.LookupBadgeCode(messageLog.Gateway, messageLog.Recipient, CodeType.OracleOfficeIdentifier,
                    messageLog.MessageType);
                if (string.IsNullOrEmpty(dep))
                    return false;

                return manager.GetEntities<DepRole>(DepRoleQueries.GetDepRoleByBadgeCode(dep)).Count == 1;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static bool IsDepAuthorisedInterrogator(MessageLog messageLog)
        {
            // The file is looked up beside the executing assembly and re-read on every call, so
            // edits take effect without a restart.
            var filePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "AuthorisedDepInterrogator.xml");
            // Without the file no sender is authorised, and control falls through to the fallback
            // check.
            if (!new FileWrapper(filePath).Exists)
                return false;

            var document = XDocument.Load(filePath);
            // The query is lazy and is only evaluated inside Any on the return line. Every element
            // below any "interrogators" element becomes an entry. Each needs both attributes and a
            // numeric matchStartPosition, or evaluation throws out of Execute, since nothing here
            // catches it.
            var authorisedDepInterrogators = from interrogator in document.Descendants("interrogators").Descendants()
                                             select new AuthorisedDepInterrogator
                                             {
                                                 StartPosition = Convert.ToInt32(interrogator.Attribute("matchStartPosition").Value),
                                                 MatchValue = interrogator.Attribute("matchValue").Value
                                             };

            // Any stops at the first entry that accepts the sender, so elements after a match are
            // never parsed.
            return authorisedDepInterrogators.Any(x => x.IsSenderAuthorisedToInterrogateDep(messageLog.Sender));
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "GetGenralTypeActivity";
        }

        #region Designer Activity Validator
        private class GetGenralTypeActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Checks the summaries only when the activity has a parent, so an activity validated
            /// on its own reports no binding errors.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetGenralTypeActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(
                        string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetGenralTypeActivity)));
                }

                ValidationErrorCollection validationErrors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckTextMessageSummary(activity, validationErrors);
                    CheckMessageLogSummary(activity, validationErrors);
                }

                return validationErrors;
            }

            private static void CheckTextMessageSummary(GetGenralTypeActivity activity, ValidationErrorCollection errors)
            {
                // Adds error 5001 as an error rather than a warning when the property has neither
                // a design-time value nor a binding.
                if ((activity.TextMessageSummary == null) && (activity.GetBinding(GetGenralTypeActivity.TextMessageSummaryProperty) == null))
                {
                    String property = activity.GetMemberName(x => x.TextMessageSummary);
                    ValidationError error = new ValidationError(
                                                        String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, property), 5001, false, property);
                    errors.Add(error);
                }
            }

            private static void CheckMessageLogSummary(GetGenralTypeActivity activity, ValidationErrorCollection errors)
            {
                // Applies the same value-or-binding rule to the message log summary.
                if ((activity.MessageLogSummary == null) && (activity.GetBinding(GetGenralTypeActivity.MessageLogSummaryProperty) == null))
                {
                    String property = activity.GetMemberName(x => x.MessageLogSummary);
                    ValidationError error = new ValidationError(
                                                        String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, property), 5001, false, property);
                    errors.Add(error);
                }
            }
        }
        #endregion
    }
}
