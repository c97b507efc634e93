using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using System.Text;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel.Design;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.EdiMessages.Edifact;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Genral;
using CYRETIX.Sequoia.EdiMessages.MessageProviders;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Objects;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsa
{
    /// <summary>
    /// Property checks run at design time through the nested validator and again at run time in
    /// Execute.
    /// </summary>
    [ExceptionHandlerActivityAspect]
    [ActivityValidator(typeof(CreateChildGenralMessagesForFsaMessageValidator))]
    public class CreateChildGenralMessagesForFsaMessageActivity : Activity
    {
        /// <summary>
        /// Prefix for every message id built in GenerateGenralMessages.
        /// </summary>
        private const string m_CyretixMessageIdStart = "CYRETIX";

        #region Public Dependency Properties

        /// <summary>
        /// AirportCode and ShedCode appear only in each page's first header line.
        /// </summary>
        public static readonly DependencyProperty AirportCodeProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateChildGenralMessagesForFsaMessageActivity>(thisActivity => thisActivity.AirportCode), typeof(string), typeof(CreateChildGenralMessagesForFsaMessageActivity));
        public static readonly DependencyProperty AirWaybillNumberProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateChildGenralMessagesForFsaMessageActivity>(thisActivity => thisActivity.AirWaybillNumber), typeof(string), typeof(CreateChildGenralMessagesForFsaMessageActivity));
        public static readonly DependencyProperty RecipientAddressProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateChildGenralMessagesForFsaMessageActivity>(thisActivity => thisActivity.RecipientAddress), typeof(string), typeof(CreateChildGenralMessagesForFsaMessageActivity));
        public static readonly DependencyProperty SenderAddressProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateChildGenralMessagesForFsaMessageActivity>(thisActivity => thisActivity.SenderAddress), typeof(string), typeof(CreateChildGenralMessagesForFsaMessageActivity));
        public static readonly DependencyProperty ShedCodeProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateChildGenralMessagesForFsaMessageActivity>(thisActivity => thisActivity.ShedCode), typeof(string), typeof(CreateChildGenralMessagesForFsaMessageActivity));

        /// <summary>
        /// Source ERTS Inventory.
        /// </summary>
        public static readonly DependencyProperty SourceErtsInventoryProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateChildGenralMessagesForFsaMessageActivity>(thisActivity => thisActivity.SourceErtsInventory), typeof(BusinessObjectSummary), typeof(CreateChildGenralMessagesForFsaMessageActivity));

        #endregion

        #region Public Properties

        /// <summary>
        /// Marked as required; the nested validator and the guards in Execute enforce this.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public string AirportCode
        {
            get { return (string)GetValue(AirportCodeProperty); }
            set { SetValue(AirportCodeProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public string AirWaybillNumber
        {
            get { return (string)GetValue(AirWaybillNumberProperty); }
            set { SetValue(AirWaybillNumberProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public string RecipientAddress
        {
            get { return (string)GetValue(RecipientAddressProperty); }
            set { SetValue(RecipientAddressProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public string SenderAddress
        {
            get { return (string)GetValue(SenderAddressProperty); }
            set { SetValue(SenderAddressProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public string ShedCode
        {
            get { return (string)GetValue(ShedCodeProperty); }
            set { SetValue(ShedCodeProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary SourceErtsInventory
        {
            get { return (BusinessObjectSummary)GetValue(SourceErtsInventoryProperty); }
            set { SetValue(SourceErtsInventoryProperty, value); }
        }
        #endregion

        #region NewGenralMessage Property

        /// <summary>
        /// Backing field for NewGenralMessages, hidden from the debugger view.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private IList<MessageMessageLogHolder> bsm = null;

        /// <summary>
        /// Output of the activity: one holder per page, in page order, filled by
        /// GenerateGenralMessages. Only the constructor assigns it.
        /// </summary>
        public IList<MessageMessageLogHolder> NewGenralMessages
        {
            get { return bsm; }
            private set { bsm = value; }
        }
        #endregion

        public CreateChildGenralMessagesForFsaMessageActivity() : base()
        {
            InitializeComponent();
            // The list is created once per instance and filled during Execute.
            NewGenralMessages = new List<MessageMessageLogHolder>();
        }

        /// <summary>
        /// Guards the bound values again at run time, because a binding can still yield null or
        /// empty values. A failed guard stops execution before any message is built.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNullString(AirportCode, this.GetMemberName(x => x.AirportCode));
            Guard.Check.PropertyNotNullString(AirWaybillNumber, this.GetMemberName(x => x.AirWaybillNumber), 12);
            Guard.Check.PropertyNotNullString(RecipientAddress, this.GetMemberName(x => x.RecipientAddress));
            Guard.Check.PropertyNotNullString(SenderAddress, this.GetMemberName(x => x.SenderAddress));
            Guard.Check.PropertyNotNullString(ShedCode, this.GetMemberName(x => x.ShedCode));
            Guard.Check.PropertyNotNull(SourceErtsInventory, this.GetMemberName(x => x.SourceErtsInventory));

            // pageCount starts at 1 because the first page is created before the walk. lineCount
            // counts data lines only, not the two header lines.
            var pageCount = 1;
            var lineCount = 0;
            var genralMessages = new List<StringBuilder>();

            // The same persistence manager loads the inventory and later creates and saves every
            // MessageLog.
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            // Direct cast, so a summary that resolves to any other type throws
            // InvalidCastException.
            var ertsInventory = (ErtsInventory)SourceErtsInventory.GetBusinessObject(persistenceManager);

            var currentGenralMessageStringBuilder = CreateStringBuilderForGenralMessage(pageCount, AirWaybillNumber, ShedCode);
            genralMessages.Add(currentGenralMessageStringBuilder);

            // The builder is passed by ref, so pages started deep in the recursion become the
            // current page on return. The two counters are passed by value.
            genralMessages = AddChildErtsInventories(pageCount, ref currentGenralMessageStringBuilder, lineCount, ertsInventory, genralMessages);

            GenerateGenralMessages(genralMessages, persistenceManager);

            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Depth first: for each child it may write a line, then checks for a page break, then
        /// descends into that child's own children. After recursion, pageCount and lineCount are
        /// rebuilt from the shared list and the current page.
        /// </summary>
        private List<StringBuilder> AddChildErtsInventories(int pageCount, ref StringBuilder currentGenralMessageStringBuilder, int lineCount, ErtsInventory sourceErtsInventory, List<StringBuilder> genralMessages)
        {
            foreach (var ertsInventory in sourceErtsInventory.ChildErtsInventories)
            {
                // Inventories of any other category add no line and do not count toward the page,
                // but their children are still visited below.
                if (ertsInventory.ConsignmentCategory == ConsignmentCategoryDataRow.HouseConsignment(ertsInventory.PersistenceManager) ||
                    ertsInventory.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalHouseConsignment(ertsInventory.PersistenceManager))
                {
                    currentGenralMessageStringBuilder = AddHouse(currentGenralMessageStringBuilder, ertsInventory);
                    lineCount++;
                }
                else if (ertsInventory.ConsignmentCategory == ConsignmentCategoryDataRow.SplitBasicConsignment(ertsInventory.PersistenceManager))
                {
                    currentGenralMessageStringBuilder = AddBasicSplit(currentGenralMessageStringBuilder, ertsInventory);
                    lineCount++;
                }
                else if (ertsInventory.ConsignmentCategory == ConsignmentCategoryDataRow.SplitHouseConsignment(ertsInventory.PersistenceManager))
                {
                    currentGenralMessageStringBuilder = AddHouseSplit(currentGenralMessageStringBuilder, ertsInventory);
                    lineCount++;
                }

                // The page break happens right after the 15th line, so if that line is the last
                // one, a page with only its header is still added and sent.
                if (lineCount.Equals(15))
                {
                    lineCount = 0;
                    pageCount++;

                    currentGenralMessageStringBuilder = CreateStringBuilderForGenralMessage(pageCount, AirWaybillNumber, ShedCode);
                    genralMessages.Add(currentGenralMessageStringBuilder);
                }

                // Only children that have children of their own trigger recursion.
                if (ertsInventory.ChildErtsInventories != null && ertsInventory.ChildErtsInventories.Count > 0)
                {
                    genralMessages = AddChildErtsInventories(pageCount, ref currentGenralMessageStringBuilder, lineCount, ertsInventory, genralMessages);
                    // The list holds one builder per page, in order, so its count equals the
                    // current page number.
                    pageCount = genralMessages.Count;
                    // Each header and data line ends in "\r\n", which holds one '\n'. For example,
                    // a page with 2 header lines and 5 data lines has 7 '\n', giving lineCount 5.
                    lineCount = currentGenralMessageStringBuilder.ToString().Count(c => c == '\n') - 2;
                }
            }

            return genralMessages;
        }

        /// <summary>
        /// Sends one message per page. counter marks the last page, which receives "END".
        /// </summary>
        private void GenerateGenralMessages(ICollection<StringBuilder> generalMessages, PersistenceManager persistenceManager)
        {
            var counter = 0;

            foreach (var message in generalMessages)
            {
                // A fresh message using character set B for each page.
                var genralMessage = new EdiMessageProvider().CreateMessageFromType(new EdiCharacterSetB(), "GENRAL") as GenralMessage;

                genralMessage.SenderAddress = SenderAddress;
                genralMessage.RecipientAddress = RecipientAddress;

                // With 3 pages, pages 1 and 2 end with "MORE" and page 3 ends with "END". The
                // marker is appended straight after the last line's "\r\n".
                if (counter + 1 == generalMessages.Count) 
                    message.Append("END");
                else 
                    message.Append("MORE");
                
                genralMessage.MessageText = message.ToString();

                // The outgoing log is tied to this workflow instance, and its MessageId becomes
                // the numeric part of the message id.
                var messageLog = MessageLog.CreateOutgoing(persistenceManager, Guid.Empty, "genral.usr.ccsuk", "ccsuk", "genralusr", WorkflowInstanceId);

                // For example, log id 42 becomes "CYRETIX000000042". D9 pads to at least nine
                // digits and never truncates.
                var messageId = new StringBuilder();
                messageId.Append(m_CyretixMessageIdStart);
                messageId.Append(messageLog.MessageId.ToString("D9"));

                genralMessage.MessageId = messageId.ToString();
                
                // MessageBuild is called only after the addresses, text and id are set, so the log
                // records the fully populated message.
                messageLog.PopulateMessageDetails(genralMessage.RecipientAddress, genralMessage.SenderAddress, genralMessage.MessageBuild(), genralMessage.CharacterSet.Name);

                // Saved once per page, so each page's log is saved before the next page is built.
                persistenceManager.SaveChanges();

                // Pairs each message with its log for later steps.
                var mmlh = new MessageMessageLogHolder(genralMessage, messageLog);

                // Duplicates are skipped according to the equality defined by
                // MessageMessageLogHolder.
                if (!NewGenralMessages.Contains(mmlh))
                    NewGenralMessages.Add(mmlh);

                counter++;
            }
        }

        /// <summary>
        /// Builds the two header lines of a page; the recovery of lineCount in
        /// AddChildErtsInventories relies on this count of two. The page number uses D2, so page 3
        /// prints as "03".
        /// </summary>
        private StringBuilder CreateStringBuilderForGenralMessage(int pageCount, string airwayBilNumber, string shedCode)
        {
            var stringBuilder = new StringBuilder();

            stringBuilder.AppendFormat("PAGE {0} - response to RS interrogation {1} from {2} {3}\r\n", pageCount.ToString("D2"), airwayBilNumber, shedCode, AirportCode);
            stringBuilder.Append("hawb     srf npx  npr  npd desc                gwt agt cac  date  time\r\n");

            return stringBuilder;
        }

        /// <summary>
        /// Writes a house line. Missing pieces expected, weight, agent or customs values become
        /// blanks padded to the column width. PadLeft and PadRight never truncate, so longer values
        /// widen the line.
        /// </summary>
        private static StringBuilder AddHouse(StringBuilder stringBuilder, ErtsInventory ertsInventory)
        {
            var piecesExpected = string.Empty;
            if (ertsInventory.PiecesExpected.HasValue)
                piecesExpected = ertsInventory.PiecesExpected.Value.ToString();

            var grossWeight = string.Empty;
            // One decimal place, so a weight of 12.5 prints as "12.5" and is padded left to 7
            // characters.
            if (ertsInventory.GrossWeight.HasValue)
                grossWeight = ertsInventory.GrossWeight.Value.ToString("F1");

            var code = string.Empty;
            if (!ertsInventory.Agent.IsBusinessObjectNull())
                code = ertsInventory.Agent.Code;

            var statusCode = string.Empty;
            var customsTimeString1Value = string.Empty;
            var customsTimeString2Value = string.Empty;
            // Customs date and time are shown only when a customs status exists and a summary time
            // is set.
            if (!ertsInventory.CustomsStatus.IsBusinessObjectNull())
            {
                statusCode = ertsInventory.CustomsStatus.Code;
                if (ertsInventory.CustomsSummaryTime.HasValue)
                {
                    var customTimeString = new StringBuilder();
                    customTimeString.Append(ertsInventory.CustomsSummaryTime.Value.Date.ToString("dd"));
                    // Day plus month abbreviation; for example, 5 March gives "05Mar", padded to "
                    // 05Mar". MMM follows the current culture.
                    customTimeString.Append(ertsInventory.CustomsSummaryTime.Value.Date.ToString("MMM"));
                    customsTimeString1Value = customTimeString.ToString();
                    // Time in 24-hour form, such as "1430".
                    customsTimeString2Value = ertsInventory.CustomsSummaryTime.Value.ToString("HHmm");
                }
            }

            stringBuilder.AppendFormat("{0}    {1} {2} {3} {4} {5} {6} {7}  {8} {9}\r\n",
                ertsInventory.AirWaybillHouse,
                piecesExpected.PadLeft(4),
                ertsInventory.PiecesReceived.ToString().PadLeft(4),
                ertsInventory.PiecesDelivered.ToString().PadLeft(4),
                ertsInventory.GoodsDescription.PadRight(15),
                grossWeight.PadLeft(7),
                code.PadLeft(3),
                statusCode.PadLeft(2),
                customsTimeString1Value.PadLeft(6),
                customsTimeString2Value.PadLeft(4));
            return stringBuilder;
        }

        /// <summary>
        /// Writes a basic split line: eight dots stand in the house column, followed by the split
        /// reference.
        /// </summary>
        private static StringBuilder AddBasicSplit(StringBuilder stringBuilder, ErtsInventory ertsInventory)
        {
            var piecesExpected = string.Empty;
            if (ertsInventory.PiecesExpected.HasValue)
                piecesExpected = ertsInventory.PiecesExpected.Value.ToString();

            var grossWeight = string.Empty;
            if (ertsInventory.GrossWeight.HasValue)
                grossWeight = ertsInventory.GrossWeight.Value.ToString("F1");

            var code = string.Empty;
            if (!ertsInventory.Agent.IsBusinessObjectNull())
                code = ertsInventory.Agent.Code;

            var statusCode = string.Empty;
            var customsTimeString1Value = string.Empty;
            var customsTimeString2Value = string.Empty;
            if (!ertsInventory.CustomsStatus.IsBusinessObjectNull())
            {
                statusCode = ertsInventory.CustomsStatus.Code;
                if (ertsInventory.CustomsSummaryTime.HasValue)
                {
                    var customTimeString = new StringBuilder();
                    customTimeString.Append(ertsInventory.CustomsSummaryTime.Value.Date.ToString("dd"));
                    customTimeString.Append(ertsInventory.CustomsSummaryTime.Value.Date.ToString("MMM"));
                    customsTimeString1Value = customTimeString.ToString();
                    customsTimeString2Value = ertsInventory.CustomsSummaryTime.Value.ToString("HHmm");
                }
            }

            // PadRight with '0' fills a short split reference on the right, so "1" becomes "10".
            stringBuilder.AppendFormat("........ {0} {1} {2} {3} {4} {5} {6} {7}  {8} {9}\r\n",
                ertsInventory.AirWaybillSplitReference.PadRight(2, '0'),
                piecesExpected.PadLeft(4),
                ertsInventory.PiecesReceived.ToString().PadLeft(4),
                ertsInventory.PiecesDelivered.ToString().PadLeft(4),
                ertsInventory.GoodsDescription.PadRight(15),
                grossWeight.PadLeft(7),
                code.PadLeft(3),
                statusCode.PadLeft(2),
                customsTimeString1Value.PadLeft(6),
                customsTimeString2Value.PadLeft(4));
            return stringBuilder;
        }

        /// <summary>
        /// Writes a house split line: the house number and the split reference are both shown, so
        /// this format has one more placeholder than the other two.
        /// </summary>
        private static StringBuilder AddHouseSplit(StringBuilder stringBuilder, ErtsInventory ertsInventory)
        {
            var piecesExpected = string.Empty;
            if (ertsInventory.PiecesExpected.HasValue)
                piecesExpected = ertsInventory.PiecesExpected.Value.ToString();

            var grossWeight = string.Empty;
            if (ertsInventory.GrossWeight.HasValue)
                grossWeight = ertsInventory.GrossWeight.Value.ToString("F1");

            var code = string.Empty;
            if (!ertsInventory.Agent.IsBusinessObjectNull())
                code = ertsInventory.Agent.Code;

            var statusCode = string.Empty;
            var customsTimeString1Value = string.Empty;
            var customsTimeString2Value = string.Empty;
            if (!ertsInventory.CustomsStatus.IsBusinessObjectNull())
            {
                statusCode = ertsInventory.CustomsStatus.Code;
                if (ertsInventory.CustomsSummaryTime.HasValue)
                {
                    var customTimeString = new StringBuilder();
                    customTimeString.Append(ertsInventory.CustomsSummaryTime.Value.Date.ToString("dd"));
                    customTimeString.Append(ertsInventory.CustomsSummaryTime.Value.Date.ToString("MMM"));
                    customsTimeString1Value = customTimeString.ToString();
                    customsTimeString2Value = ertsInventory.CustomsSummaryTime.Value.ToString("HHmm");
                }
            }

            // Pieces received and delivered use D2 before padding, so 7 prints as "07", padded to
            // "  07"; the other two line types print "7" as "   7".
            stringBuilder.AppendFormat("{0} {1} {2} {3} {4} {5} {6} {7} {8}  {9} {10}\r\n",
                ertsInventory.AirWaybillHouse,
                ertsInventory.AirWaybillSplitReference.PadRight(2, '0'),
                piecesExpected.PadLeft(4),
                ertsInventory.PiecesReceived.ToString("D2").PadLeft(4),
                ertsInventory.PiecesDelivered.ToString("D2").PadLeft(4),
                ertsInventory.GoodsDescription.PadRight(15),
                grossWeight.PadLeft(7),
                code.PadLeft(3),
                statusCode.PadLeft(2),
                customsTimeString1Value.PadLeft(6),
                customsTimeString2Value.PadLeft(4));
            return stringBuilder;
        }

        /// <summary>
        /// Sets the activity's default name.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "CreateChildGenralMessagesForFsaMessageActivity";
        }

        /// <summary>
        /// Class used for validation of activity design.
        /// </summary>
        [ActivityValidatorAspect]
        private class CreateChildGenralMessagesForFsaMessageValidator : ActivityValidator
        {
            /// <summary>
            /// Design-time check of all six inputs.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as CreateChildGenralMessagesForFsaMessageActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(CreateChildGenralMessagesForFsaMessageActivity)));

                var errors = base.ValidateProperties(manager, obj);

                // Inputs are checked only when the activity has a parent.
                if (activity.Parent != null)
                {
                    CheckAirportCode(activity, errors);
                    CheckAirwayBillNumber(activity, errors);
                    CheckRecipientAddress(activity, errors);
                    CheckSenderAddress(activity, errors);
                    CheckShedCode(activity, errors);
                    CheckSourceErtsInventory(activity, errors);
                }

                return errors;
            }

            private static void CheckAirwayBillNumber(CreateChildGenralMessagesForFsaMessageActivity activity, ICollection<ValidationError> errors)
            {
                // An empty string counts as missing, just like null, unless the property is bound.
                // The error is number 0x1389 and is not a warning.
                if (string.IsNullOrEmpty(activity.AirWaybillNumber) && activity.GetBinding(AirWaybillNumberProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.AirWaybillNumber);
                    ValidationError error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, propertyName), 0x1389, false, propertyName);
                    errors.Add(error);
                }
            }

            private static void CheckAirportCode(CreateChildGenralMessagesForFsaMessageActivity activity, ICollection<ValidationError> errors)
            {
                if (string.IsNullOrEmpty(activity.AirportCode) && activity.GetBinding(AirportCodeProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.AirportCode);
                    ValidationError error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, propertyName), 0x1389, false, propertyName);
                    errors.Add(error);
                }
            }

            private static void CheckRecipientAddress(CreateChildGenralMessagesForFsaMessageActivity activity, ICollection<ValidationError> errors)
            {
                if (string.IsNullOrEmpty(activity.RecipientAddress) && activity.GetBinding(RecipientAddressProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.RecipientAddress);
                    ValidationError error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, propertyName), 0x1389, false, propertyName);
                    errors.Add(error);
                }
            }

            private static void CheckSenderAddress(CreateChildGenralMessagesForFsaMessageActivity activity, ICollection<ValidationError> errors)
            {
                if (string.IsNullOrEmpty(activity.SenderAddress) && activity.GetBinding(SenderAddressProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.SenderAddress);
                    ValidationError error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, propertyName), 0x1389, false, propertyName);
                    errors.Add(error);
                }
            }

            private static void CheckShedCode(CreateChildGenralMessagesForFsaMessageActivity activity, ICollection<ValidationError> errors)
            {
                if (string.IsNullOrEmpty(activity.ShedCode) && activity.GetBinding(ShedCodeProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.ShedCode);
                    ValidationError error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, propertyName), 0x1389, false, propertyName);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// The inventory summary is checked for null only; a binding also satisfies this check.
            /// </summary>
            private static void CheckSourceErtsInventory(CreateChildGenralMessagesForFsaMessageActivity activity, ICollection<ValidationError> errors)
            {
                if (activity.SourceErtsInventory == null && activity.GetBinding(SourceErtsInventoryProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.SourceErtsInventory);
                    ValidationError error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 0x1389, false, propertyName);
                    errors.Add(error);
                }
            }
        }
    }
}
