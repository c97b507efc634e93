/*
 * Sends a CUKFSR FSR message built from the workflow's Entity to the "ccsuk" gateway, waits for
 * the reply and acts on what comes back. The root sequence creates a message and log, populates
 * and sends the message, logs the send and receives the response. CheckResponse then branches on
 * the reply, and the workflow publishes the inventory query response to RequestingClient. A reply
 * matching the MessageIsCukfsaResponse rule becomes an InventoryQueryResponse whose first
 * consignment drives the agent and ERTS inventory updates; any other reply is printed as a control
 * report. Any Exception is logged, recorded on the message log if one exists, published as
 * "sendCukFsrFailed" and rethrown.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.SendAndReceive
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using System.Workflow.ComponentModel;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using CYRETIX.Sequoia.EdiMessages;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsr;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;
    using FensaFen.Persistence;

    public sealed class SendCukfsrFsrToCcsukWorkflow : BaseWcfObjectWorkflow
    {
        /// <summary>
        /// GetCurrentMethod in a static initializer returns the type initializer, so DeclaringType
        /// is this class and all instances share one logger.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public SendCukfsrFsrToCcsukWorkflow()
        {
            this.InitializeComponent();
        }

        private InventoryQueryResponse results;

        public InventoryQueryResponse Results
        {
            get { return this.results; }
            set { this.results = value; }
        }

        /// <summary>
        /// Content of the "sendCukFsrFailed" notification, read through a binding inside the fault
        /// handler. It is null when Entity or FaultHandler is unset. Otherwise Entity is taken as
        /// an InventoryQuery, and its QueryKey is paired with the caught fault's message.
        /// </summary>
        public InventoryQueryError CreateFaultSummary
        {
            get
            {
                InventoryQueryError inventoryQueryError = null;
                if (Entity != null && FaultHandler != null)
                {
                    InventoryQuery inventoryQuery = this.Entity as InventoryQuery;
                    inventoryQueryError = new InventoryQueryError(inventoryQuery.QueryKey, FaultHandler.Fault.Message);
                }

                return inventoryQueryError;
            }
        }

        #region Public Properties

        /// <summary>
        /// GetReportDetails fills these values, and PopulatePrintObjectFromContrlMessage and
        /// PrintContrlReport read them through bindings. This is why GetDetailsForReport comes
        /// first in the MessageIsContrl branch.
        /// </summary>
        public string InitiatingUser { get; private set; }

        public string ConsignmentReference { get; private set; }

        public string JobReference { get; private set; }

        public string UserRole { get; private set; }

        public string PrintClientName { get; private set; }

        public string Badge { get; private set; }

        #endregion

        #region Conditions

        /// <summary>
        /// Condition of the empty MatchingConsignmentIsNotFound branch. It is true when the first
        /// consignment's record type is ConsignmentRelatingToAirway, and then no inventory is
        /// touched. At least one consignment is expected.
        /// </summary>
        private void CheckMessageResponseForNoMatchingConsignment(object sender, ConditionalEventArgs e)
        {
            e.Result = CreateInventoryQueryResponseFromCukfsaMessage.NewInventoryQueryResponse.Consignments[0].ResponseRecordType ==
                       ResponseRecordType.ConsignmentRelatingToAirway;
        }

        /// <summary>
        /// Picks the agent inventory path when NominatedAgentCode has text. Null and empty both
        /// send the flow to the default-agent ERTS update.
        /// </summary>
        private void CheckAgentCodeIsNotNull(object sender, ConditionalEventArgs e)
        {
            e.Result = !String.IsNullOrEmpty(CreateInventoryQueryResponseFromCukfsaMessage.NewInventoryQueryResponse.Consignments[0].NominatedAgentCode);
        }

        #endregion

        /// <summary>
        /// Builds the reference from only the non-null air waybill parts. For example, prefix
        /// "125", master "12345678", house "H1" and split "2" give "125-12345678 H1/2". It then
        /// loads the user by UserId and takes the first ImportAirRole and that role's first badge,
        /// so the user needs such a role with at least one badge.
        /// </summary>
        private void GetReportDetails(object sender, EventArgs e)
        {
            InventoryQuery inventoryQuery = this.Entity as InventoryQuery;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            if (inventoryQuery.AirWaybillPrefix != null) sb.Append(inventoryQuery.AirWaybillPrefix);
            if (inventoryQuery.AirWaybillMaster != null) sb.Append("-" + inventoryQuery.AirWaybillMaster);
            if (inventoryQuery.AirWaybillHouse != null) sb.Append(" " + inventoryQuery.AirWaybillHouse);
            if (inventoryQuery.AirWaybillSplitReference != null) sb.Append("/" + inventoryQuery.AirWaybillSplitReference);

            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            ConsignmentReference = sb.ToString();
            var user = persistenceManager.GetEntity<User>(new PrimaryKey(typeof(User), UserId));
            var role = user.RolesOfType<ImportAirRole>().FirstOrDefault();
            UserRole = role.RoleName;
            PrintClientName = role.PrintClientName;
            Badge = role.Settings.Badges.First().Role;

            // Used as report author and recipient: the sender badge code and the user name,
            // separated by a space.
            InitiatingUser = string.Format("{0} {1}", inventoryQuery.SenderBadgeCode, user.UserName);
            JobReference = string.Empty;
        }

        /// <summary>
        /// Condition of MessageContainsFlightDate. True updates or creates the ERTS inventory;
        /// false takes the empty prearrival branch. For a CukFsaMessage it is true unless some
        /// general indicator in any document has processing indicator "PAI". For other message
        /// types it is true when the first consignment has an ArrivalDateTime.
        /// </summary>
        private void TestForPrearrivalConsignment(object sender, ConditionalEventArgs e)
        {
            CukFsaMessage cukFsaMessage = this.ReceiveResponseMessage.ReceivedMessage as CukFsaMessage;
            if (cukFsaMessage == null)
            {
                e.Result = this.CreateInventoryQueryResponseFromCukfsaMessage.NewInventoryQueryResponse.Consignments[0].ArrivalDateTime.HasValue;
            }
            else
            {
                e.Result = !(from doc in cukFsaMessage.DocumentAndMessageDetails
                             from gis in doc.GeneralIndicators
                             where gis.CodedProcessingIndicator == "PAI"
                             select gis).Any();
            }
        }

        /// <summary>
        /// Condition of the first branch of IsMatchingConsignmentFound, so it is tested before the
        /// consignment match. True (no NPX) takes an empty branch and skips all inventory updates.
        /// For a CukFsaMessage, NPX counts as present when any goods detail holds a quantity with
        /// qualifier "118" and a non-empty value. Documents without GoodsDetail are skipped. For
        /// other message types, the first consignment's NumberOfPiecesExpected decides.
        /// </summary>
        private void TestForAbsentNpxSegment(object sender, ConditionalEventArgs e)
        {
            Logger.Debug("Testing to see if response has NPX segment");

            CukFsaMessage cukFsaMessage = this.ReceiveResponseMessage.ReceivedMessage as CukFsaMessage;
            if (cukFsaMessage == null)
            {
                Logger.Debug("Testing to see if response has NPX when message is not CukfsaMessage");

                e.Result =
                    !CreateInventoryQueryResponseFromCukfsaMessage.NewInventoryQueryResponse.Consignments[0].
                        NumberOfPiecesExpected.HasValue;

                Logger.Debug(x=>x.Message("Result is {0} when testing to see if NPX Segment is returned", e.Result));
            }
            else
            {
                e.Result = !(from doc in cukFsaMessage.DocumentAndMessageDetails
                             where doc.GoodsDetail != null
                             from qtySegment in doc.GoodsDetail.QuantityDetails
                             where qtySegment.QuantityQualifier == "118" && !string.IsNullOrEmpty(qtySegment.Quantity)
                             select qtySegment).Any();

                Logger.Debug(x => x.Message("Result is {0} when testing to see if NPX Segment is returned", e.Result));
            }
        }

        /// <summary>
        /// Runs as LogMessageSent, which comes after SendMessageToCcsuk in the sequence, so the
        /// debug entry is written only once the send activity has completed.
        /// </summary>
        private void MessageSentToGateway(object sender, EventArgs e)
        {
            LogMessageHasBeenSent(
                "CUKFSR",
                "FSR",
                "CCSUK");
        }

        private void LogMessageHasBeenSent(
            string msgType,
            string msgSubType,
            string gatewayName)
        {
            Logger.Debug(x=>x.Message(
                "Sent {0}-{1} to {2}",
                msgType,
                msgSubType,
                gatewayName));
        }

        #region Designer generated code

        /// <summary>
        /// Builds the activity tree. The order of Activities.Add sets the execution order. In each
        /// IfElseActivity the branches are tested in the order added: the first true one runs, and
        /// a branch without a condition acts as the else. Each ActivityBind resolves Name to an
        /// activity, or this workflow, and Path to one of its properties at run time. Renaming an
        /// activity or property therefore means changing these strings too.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind activitybind1 = new ActivityBind();
            ActivityBind activitybind2 = new ActivityBind();
            ActivityBind activitybind3 = new ActivityBind();
            ActivityBind activitybind4 = new ActivityBind();
            RuleConditionReference ruleconditionreference1 = new RuleConditionReference();
            CodeCondition codecondition1 = new CodeCondition();
            ActivityBind activitybind5 = new ActivityBind();
            ActivityBind activitybind6 = new ActivityBind();
            ActivityBind activitybind7 = new ActivityBind();
            ActivityBind activitybind8 = new ActivityBind();
            CodeCondition codecondition2 = new CodeCondition();
            ActivityBind activitybind9 = new ActivityBind();
            RuleConditionReference ruleconditionreference2 = new RuleConditionReference();
            CodeCondition codecondition3 = new CodeCondition();
            CodeCondition codecondition4 = new CodeCondition();
            ActivityBind activitybind10 = new ActivityBind();
            ActivityBind activitybind11 = new ActivityBind();
            ActivityBind activitybind12 = new ActivityBind();
            ActivityBind activitybind13 = new ActivityBind();
            ActivityBind activitybind14 = new ActivityBind();
            ActivityBind activitybind15 = new ActivityBind();
            ActivityBind activitybind16 = new ActivityBind();
            ActivityBind activitybind17 = new ActivityBind();
            ActivityBind activitybind18 = new ActivityBind();
            ActivityBind activitybind19 = new ActivityBind();
            ActivityBind activitybind20 = new ActivityBind();
            ActivityBind activitybind21 = new ActivityBind();
            ActivityBind activitybind22 = new ActivityBind();
            ActivityBind activitybind23 = new ActivityBind();
            ActivityBind activitybind24 = new ActivityBind();
            ActivityBind activitybind25 = new ActivityBind();
            ActivityBind activitybind26 = new ActivityBind();
            ActivityBind activitybind27 = new ActivityBind();
            ActivityBind activitybind28 = new ActivityBind();
            ActivityBind activitybind29 = new ActivityBind();
            RuleConditionReference ruleconditionreference3 = new RuleConditionReference();
            ActivityBind activitybind30 = new ActivityBind();
            ActivityBind activitybind31 = new ActivityBind();
            ActivityBind activitybind32 = new ActivityBind();
            ActivityBind activitybind33 = new ActivityBind();
            ActivityBind activitybind34 = new ActivityBind();
            ActivityBind activitybind35 = new ActivityBind();
            ActivityBind activitybind36 = new ActivityBind();
            ActivityBind activitybind37 = new ActivityBind();
            ActivityBind activitybind38 = new ActivityBind();
            ActivityBind activitybind39 = new ActivityBind();
            ActivityBind activitybind40 = new ActivityBind();
            this.LinkAgentAndErtsInventory = new LinkAgentInventoryToErtsInventoryActivity();
            this.UpdateOrCreateErtsInventoryFromCukfsa = new UpdateOrCreateErtsInventoryFromCukfsaActivity();
            this.IfRecordsExist = new IfElseBranchActivity();
            this.MessageDoesNotContainFlightDate = new IfElseBranchActivity();
            this.MessageContainsFlightDate = new IfElseBranchActivity();
            this.UpdateOrCreateErtsInventoryWithDefaultAgentCode = new UpdateOrCreateErtsInventoryFromCukfsaActivity();
            this.CheckAgentAndErtsInventoriesExist = new IfElseActivity();
            this.IsThisMessageForPrearrival = new IfElseActivity();
            this.CreateOrUpdateAgentInventoryRecordFromCukfsaMessage = new FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivity();
            this.NominatedAgentCodeIsNotSet = new IfElseBranchActivity();
            this.NominatedAgentCodeIsSet = new IfElseBranchActivity();
            this.UpdateMessageLogWithWorkflowFailure = new UpdateMessageLogWithWorkflowFailureActivity();
            this.IsNominatedAgentPopulated = new IfElseActivity();
            this.MessageLogExists = new IfElseBranchActivity();
            this.ConsignmentIsFound = new IfElseBranchActivity();
            this.MatchingConsignmentIsNotFound = new IfElseBranchActivity();
            this.DoesResponseContainNpx = new IfElseBranchActivity();
            this.ThrowAfterLogging = new ThrowActivity();
            this.PublishExceptionNotification = new PublishNotificationActivity();
            this.DoesMessageLogExist = new IfElseActivity();
            this.LogException = new EnterpriseLibraryLogExceptionActivity();
            this.PrintContrlReport = new PrintReportActivity();
            this.PopulatePrintObjectFromContrlMessage = new PopulatePrintObjectFromControlMessageActivity();
            this.GetDetailsForReport = new CodeActivity();
            this.IsMatchingConsignmentFound = new IfElseActivity();
            this.CreateInventoryQueryResponseFromCukfsaMessage = new CreateInventoryQueryResponseFromCukfsaMessageActivity();
            this.LogCancellation = new EnterpriseLibraryLogTextActivity();
            this.FaultHandler = new FaultHandlerActivity();
            this.MessageIsContrl = new IfElseBranchActivity();
            this.IsMessageCukfsa = new IfElseBranchActivity();
            this.CancellationHandler = new CancellationHandlerActivity();
            this.FaultHandlers = new FaultHandlersActivity();
            this.PublishResponseReceivedNotification = new PublishNotificationActivity();
            this.CheckResponse = new IfElseActivity();
            this.ReceiveResponseMessage = new ReceiveResponseMessageActivity();
            this.LogMessageSent = new CodeActivity();
            this.SendMessageToCcsuk = new SendMessageToCcsukAndLogActivity();
            this.PopulateCukfsrFsrMessage = new PopulateCukfsrFsrMessageActivity();
            this.CreateNewMessageAndLog = new CreateNewMessageAndLogActivity();
            // 
            // LinkAgentAndErtsInventory
            // 
            activitybind1.Name = "CreateOrUpdateAgentInventoryRecordFromCukfsaMessage";
            activitybind1.Path = "AgentInventoryRecord";
            activitybind2.Name = "UpdateOrCreateErtsInventoryFromCukfsa";
            activitybind2.Path = "ErtsInventoryRecordtoSetStatusOn";
            this.LinkAgentAndErtsInventory.Name = "LinkAgentAndErtsInventory";
            this.LinkAgentAndErtsInventory.SetBinding(LinkAgentInventoryToErtsInventoryActivity.AgentInventorySummaryProperty, activitybind1);
            this.LinkAgentAndErtsInventory.SetBinding(LinkAgentInventoryToErtsInventoryActivity.ErtsInventorySummaryProperty, activitybind2);
            // 
            // UpdateOrCreateErtsInventoryFromCukfsa
            // 
            activitybind3.Name = "ReceiveResponseMessage";
            activitybind3.Path = "ReceivedMessage";
            activitybind4.Name = "CreateInventoryQueryResponseFromCukfsaMessage";
            activitybind4.Path = "NewInventoryQueryResponse";
            this.UpdateOrCreateErtsInventoryFromCukfsa.Name = "UpdateOrCreateErtsInventoryFromCukfsa";
            this.UpdateOrCreateErtsInventoryFromCukfsa.SetBinding(UpdateOrCreateErtsInventoryFromCukfsaActivity.InventoryQueryResponseProperty, activitybind4);
            this.UpdateOrCreateErtsInventoryFromCukfsa.SetBinding(UpdateOrCreateErtsInventoryFromCukfsaActivity.EdiMessageProperty, activitybind3);
            // 
            // IfRecordsExist
            // 
            this.IfRecordsExist.Activities.Add(this.LinkAgentAndErtsInventory);
            ruleconditionreference1.ConditionName = "DoBothAgentAndErtsRecordsExist";
            this.IfRecordsExist.Condition = ruleconditionreference1;
            this.IfRecordsExist.Name = "IfRecordsExist";
            // 
            // MessageDoesNotContainFlightDate
            // 
            this.MessageDoesNotContainFlightDate.Description = "If the message does not have a flight date then it must be a prearrival and we don't update or create the QUANEBEX record\r\n";
            this.MessageDoesNotContainFlightDate.Name = "MessageDoesNotContainFlightDate";
            // 
            // MessageContainsFlightDate
            // 
            this.MessageContainsFlightDate.Activities.Add(this.UpdateOrCreateErtsInventoryFromCukfsa);
            codecondition1.Condition += new EventHandler<ConditionalEventArgs>(this.TestForPrearrivalConsignment);
            this.MessageContainsFlightDate.Condition = codecondition1;
            this.MessageContainsFlightDate.Name = "MessageContainsFlightDate";
            // 
            // UpdateOrCreateErtsInventoryWithDefaultAgentCode
            // 
            activitybind5.Name = "ReceiveResponseMessage";
            activitybind5.Path = "ReceivedMessage";
            activitybind6.Name = "CreateInventoryQueryResponseFromCukfsaMessage";
            activitybind6.Path = "NewInventoryQueryResponse";
            this.UpdateOrCreateErtsInventoryWithDefaultAgentCode.Name = "UpdateOrCreateErtsInventoryWithDefaultAgentCode";
            this.UpdateOrCreateErtsInventoryWithDefaultAgentCode.SetBinding(UpdateOrCreateErtsInventoryFromCukfsaActivity.EdiMessageProperty, activitybind5);
            this.UpdateOrCreateErtsInventoryWithDefaultAgentCode.SetBinding(UpdateOrCreateErtsInventoryFromCukfsaActivity.InventoryQueryResponseProperty, activitybind6);
            // 
            // CheckAgentAndErtsInventoriesExist
            // 
            this.CheckAgentAndErtsInventoriesExist.Activities.Add(this.IfRecordsExist);
            this.CheckAgentAndErtsInventoriesExist.Name = "CheckAgentAndErtsInventoriesExist";
            // 
            // IsThisMessageForPrearrival
            // 
            this.IsThisMessageForPrearrival.Activities.Add(this.MessageContainsFlightDate);
            this.IsThisMessageForPrearrival.Activities.Add(this.MessageDoesNotContainFlightDate);
            this.IsThisMessageForPrearrival.Name = "IsThisMessageForPrearrival";
            // 
            // CreateOrUpdateAgentInventoryRecordFromCukfsaMessage
            // 
            activitybind7.Name = "ReceiveResponseMessage";
            activitybind7.Path = "ReceivedMessage";
            activitybind8.Name = "CreateInventoryQueryResponseFromCukfsaMessage";
            activitybind8.Path = "NewInventoryQueryResponse";
            this.CreateOrUpdateAgentInventoryRecordFromCukfsaMessage.Name = "CreateOrUpdateAgentInventoryRecordFromCukfsaMessage";
            this.CreateOrUpdateAgentInventoryRecordFromCukfsaMessage.SetBinding(FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivity.InventoryQueryResponseProperty, activitybind8);
            this.CreateOrUpdateAgentInventoryRecordFromCukfsaMessage.SetBinding(FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivity.EdiMessageProperty, activitybind7);
            // 
            // NominatedAgentCodeIsNotSet
            // 
            this.NominatedAgentCodeIsNotSet.Activities.Add(this.UpdateOrCreateErtsInventoryWithDefaultAgentCode);
            this.NominatedAgentCodeIsNotSet.Name = "NominatedAgentCodeIsNotSet";
            // 
            // NominatedAgentCodeIsSet
            // 
            this.NominatedAgentCodeIsSet.Activities.Add(this.CreateOrUpdateAgentInventoryRecordFromCukfsaMessage);
            this.NominatedAgentCodeIsSet.Activities.Add(this.IsThisMessageForPrearrival);
            this.NominatedAgentCodeIsSet.Activities.Add(this.CheckAgentAndErtsInventoriesExist);
            codecondition2.Condition += new EventHandler<ConditionalEventArgs>(this.CheckAgentCodeIsNotNull);
            this.NominatedAgentCodeIsSet.Condition = codecondition2;
            this.NominatedAgentCodeIsSet.Name = "NominatedAgentCodeIsSet";
            // 
            // UpdateMessageLogWithWorkflowFailure
            // 
            activitybind9.Name = "CreateNewMessageAndLog";
            activitybind9.Path = "NewMessageLog";
            this.UpdateMessageLogWithWorkflowFailure.Name = "UpdateMessageLogWithWorkflowFailure";
            this.UpdateMessageLogWithWorkflowFailure.SetBinding(UpdateMessageLogWithWorkflowFailureActivity.MessageLogSummaryProperty, activitybind9);
            // 
            // IsNominatedAgentPopulated
            // 
            this.IsNominatedAgentPopulated.Activities.Add(this.NominatedAgentCodeIsSet);
            this.IsNominatedAgentPopulated.Activities.Add(this.NominatedAgentCodeIsNotSet);
            this.IsNominatedAgentPopulated.Name = "IsNominatedAgentPopulated";
            // 
            // MessageLogExists
            // 
            this.MessageLogExists.Activities.Add(this.UpdateMessageLogWithWorkflowFailure);
            ruleconditionreference2.ConditionName = "CheckIfMessageLogExists";
            this.MessageLogExists.Condition = ruleconditionreference2;
            this.MessageLogExists.Name = "MessageLogExists";
            // 
            // ConsignmentIsFound
            // 
            this.ConsignmentIsFound.Activities.Add(this.IsNominatedAgentPopulated);
            this.ConsignmentIsFound.Name = "ConsignmentIsFound";
            // 
            // MatchingConsignmentIsNotFound
            // 
            codecondition3.Condition += new EventHandler<ConditionalEventArgs>(this.CheckMessageResponseForNoMatchingConsignment);
            this.MatchingConsignmentIsNotFound.Condition = codecondition3;
            this.MatchingConsignmentIsNotFound.Name = "MatchingConsignmentIsNotFound";
            // 
            // DoesResponseContainNpx
            // 
            codecondition4.Condition += new EventHandler<ConditionalEventArgs>(this.TestForAbsentNpxSegment);
            this.DoesResponseContainNpx.Condition = codecondition4;
            this.DoesResponseContainNpx.Name = "DoesResponseContainNpx";
            // 
            // ThrowAfterLogging
            // 
            activitybind10.Name = "FaultHandler";
            activitybind10.Path = "Fault";
            activitybind11.Name = "FaultHandler";
            activitybind11.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultProperty, activitybind10);
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultTypeProperty, activitybind11);
            // 
            // PublishExceptionNotification
            // 
            activitybind12.Name = "SendCukfsrFsrToCcsukWorkflow";
            activitybind12.Path = "RequestingClient";
            activitybind13.Name = "SendCukfsrFsrToCcsukWorkflow";
            activitybind13.Path = "CreateFaultSummary";
            this.PublishExceptionNotification.EventName = "sendCukFsrFailed";
            this.PublishExceptionNotification.Name = "PublishExceptionNotification";
            this.PublishExceptionNotification.SetBinding(PublishNotificationActivity.ContentToSendProperty, activitybind13);
            this.PublishExceptionNotification.SetBinding(PublishNotificationActivity.ClientNameProperty, activitybind12);
            // 
            // DoesMessageLogExist
            // 
            this.DoesMessageLogExist.Activities.Add(this.MessageLogExists);
            this.DoesMessageLogExist.Name = "DoesMessageLogExist";
            // 
            // LogException
            // 
            activitybind14.Name = "FaultHandler";
            activitybind14.Path = "Fault";
            this.LogException.Name = "LogException";
            this.LogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, activitybind14);
            // 
            // PrintContrlReport
            // 
            activitybind15.Name = "SendCukfsrFsrToCcsukWorkflow";
            activitybind15.Path = "InitiatingUser";
            activitybind16.Name = "SendCukfsrFsrToCcsukWorkflow";
            activitybind16.Path = "Badge";
            this.PrintContrlReport.Name = "PrintContrlReport";
            activitybind17.Name = "PopulatePrintObjectFromContrlMessage";
            activitybind17.Path = "ObjectToPrint";
            activitybind18.Name = "SendCukfsrFsrToCcsukWorkflow";
            activitybind18.Path = "PrintClientName";
            activitybind19.Name = "SendCukfsrFsrToCcsukWorkflow";
            activitybind19.Path = "ConsignmentReference";
            this.PrintContrlReport.ReportName = "ContrlReport";
            activitybind20.Name = "SendCukfsrFsrToCcsukWorkflow";
            activitybind20.Path = "UserRole";
            this.PrintContrlReport.SetBinding(PrintReportActivity.ReferenceNumberProperty, activitybind19);
            this.PrintContrlReport.SetBinding(PrintReportActivity.PrintClientNameProperty, activitybind18);
            this.PrintContrlReport.SetBinding(PrintReportActivity.UserRoleProperty, activitybind20);
            this.PrintContrlReport.SetBinding(PrintReportActivity.AuthorProperty, activitybind15);
            this.PrintContrlReport.SetBinding(PrintReportActivity.BadgeCodeProperty, activitybind16);
            this.PrintContrlReport.SetBinding(PrintReportActivity.ObjectToPrintProperty, activitybind17);
            // 
            // PopulatePrintObjectFromContrlMessage
            // 
            activitybind21.Name = "SendCukfsrFsrToCcsukWorkflow";
            activitybind21.Path = "ConsignmentReference";
            activitybind22.Name = "ReceiveResponseMessage";
            activitybind22.Path = "ReceivedMessage";
            activitybind23.Name = "PopulateCukfsrFsrMessage";
            activitybind23.Path = "DestinationGatewayName";
            activitybind24.Name = "SendCukfsrFsrToCcsukWorkflow";
            activitybind24.Path = "JobReference";
            this.PopulatePrintObjectFromContrlMessage.Name = "PopulatePrintObjectFromContrlMessage";
            activitybind25.Name = "SendCukfsrFsrToCcsukWorkflow";
            activitybind25.Path = "InitiatingUser";
            this.PopulatePrintObjectFromContrlMessage.Sender = "CCSUK";
            this.PopulatePrintObjectFromContrlMessage.SetBinding(PopulatePrintObjectFromControlMessageActivity.GatewayNameProperty, activitybind23);
            this.PopulatePrintObjectFromContrlMessage.SetBinding(PopulatePrintObjectFromControlMessageActivity.ContrlMessageProperty, activitybind22);
            this.PopulatePrintObjectFromContrlMessage.SetBinding(PopulatePrintObjectFromControlMessageActivity.ConsignmentReferenceProperty, activitybind21);
            this.PopulatePrintObjectFromContrlMessage.SetBinding(PopulatePrintObjectFromControlMessageActivity.RecipientProperty, activitybind25);
            this.PopulatePrintObjectFromContrlMessage.SetBinding(PopulatePrintObjectFromControlMessageActivity.JobReferenceProperty, activitybind24);
            // 
            // GetDetailsForReport
            // 
            this.GetDetailsForReport.Name = "GetDetailsForReport";
            this.GetDetailsForReport.ExecuteCode += new EventHandler(this.GetReportDetails);
            // 
            // IsMatchingConsignmentFound
            // 
            this.IsMatchingConsignmentFound.Activities.Add(this.DoesResponseContainNpx);
            this.IsMatchingConsignmentFound.Activities.Add(this.MatchingConsignmentIsNotFound);
            this.IsMatchingConsignmentFound.Activities.Add(this.ConsignmentIsFound);
            this.IsMatchingConsignmentFound.Name = "IsMatchingConsignmentFound";
            // 
            // CreateInventoryQueryResponseFromCukfsaMessage
            // 
            activitybind26.Name = "PopulateCukfsrFsrMessage";
            activitybind26.Path = "DestinationGatewayName";
            activitybind27.Name = "ReceiveResponseMessage";
            activitybind27.Path = "MessageLogToUpdate";
            this.CreateInventoryQueryResponseFromCukfsaMessage.Name = "CreateInventoryQueryResponseFromCukfsaMessage";
            activitybind28.Name = "SendCukfsrFsrToCcsukWorkflow";
            activitybind28.Path = "Entity";
            activitybind29.Name = "ReceiveResponseMessage";
            activitybind29.Path = "ReceivedMessage";
            this.CreateInventoryQueryResponseFromCukfsaMessage.SetBinding(CreateInventoryQueryResponseFromCukfsaMessageActivity.GatewayNameProperty, activitybind26);
            this.CreateInventoryQueryResponseFromCukfsaMessage.SetBinding(CreateInventoryQueryResponseFromCukfsaMessageActivity.MessageLogToUpdateProperty, activitybind27);
            this.CreateInventoryQueryResponseFromCukfsaMessage.SetBinding(CreateInventoryQueryResponseFromCukfsaMessageActivity.SourceInventoryQueryProperty, activitybind28);
            this.CreateInventoryQueryResponseFromCukfsaMessage.SetBinding(CreateInventoryQueryResponseFromCukfsaMessageActivity.SourceMessageProperty, activitybind29);
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = Priority.Low;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "SendCukfsrFsrToCcsukWorkflow Cancelled";
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.LogException);
            this.FaultHandler.Activities.Add(this.DoesMessageLogExist);
            this.FaultHandler.Activities.Add(this.PublishExceptionNotification);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // MessageIsContrl
            // 
            this.MessageIsContrl.Activities.Add(this.GetDetailsForReport);
            this.MessageIsContrl.Activities.Add(this.PopulatePrintObjectFromContrlMessage);
            this.MessageIsContrl.Activities.Add(this.PrintContrlReport);
            this.MessageIsContrl.Name = "MessageIsContrl";
            // 
            // IsMessageCukfsa
            // 
            this.IsMessageCukfsa.Activities.Add(this.CreateInventoryQueryResponseFromCukfsaMessage);
            this.IsMessageCukfsa.Activities.Add(this.IsMatchingConsignmentFound);
            ruleconditionreference3.ConditionName = "MessageIsCukfsaResponse";
            this.IsMessageCukfsa.Condition = ruleconditionreference3;
            this.IsMessageCukfsa.Name = "IsMessageCukfsa";
            // 
            // CancellationHandler
            // 
            this.CancellationHandler.Activities.Add(this.LogCancellation);
            this.CancellationHandler.Name = "CancellationHandler";
            // 
            // FaultHandlers
            // 
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            // 
            // PublishResponseReceivedNotification
            // 
            activitybind30.Name = "SendCukfsrFsrToCcsukWorkflow";
            activitybind30.Path = "RequestingClient";
            activitybind31.Name = "CreateInventoryQueryResponseFromCukfsaMessage";
            activitybind31.Path = "NewInventoryQueryResponse";
            this.PublishResponseReceivedNotification.EventName = "inventoryQueryResponseReceived";
            this.PublishResponseReceivedNotification.Name = "PublishResponseReceivedNotification";
            this.PublishResponseReceivedNotification.SetBinding(PublishNotificationActivity.ContentToSendProperty, activitybind31);
            this.PublishResponseReceivedNotification.SetBinding(PublishNotificationActivity.ClientNameProperty, activitybind30);
            // 
            // CheckResponse
            // 
            this.CheckResponse.Activities.Add(this.IsMessageCukfsa);
            this.CheckResponse.Activities.Add(this.MessageIsContrl);
            this.CheckResponse.Name = "CheckResponse";
            // 
            // ReceiveResponseMessage
            // 
            activitybind32.Name = "PopulateCukfsrFsrMessage";
            activitybind32.Path = "MessageLogBusinessObjectSummary";
            this.ReceiveResponseMessage.Name = "ReceiveResponseMessage";
            this.ReceiveResponseMessage.ReceivedMessage = null;
            this.ReceiveResponseMessage.RetreivedMessageLogSummary = null;
            this.ReceiveResponseMessage.SetBinding(ReceiveResponseMessageActivity.MessageLogToUpdateProperty, activitybind32);
            // 
            // LogMessageSent
            // 
            this.LogMessageSent.Name = "LogMessageSent";
            this.LogMessageSent.ExecuteCode += new EventHandler(this.MessageSentToGateway);
            // 
            // SendMessageToCcsuk
            // 
            activitybind33.Name = "PopulateCukfsrFsrMessage";
            activitybind33.Path = "MessageToSend";
            this.SendMessageToCcsuk.IsMessageTrainingMode = false;
            activitybind34.Name = "PopulateCukfsrFsrMessage";
            activitybind34.Path = "MessageLogBusinessObjectSummary";
            this.SendMessageToCcsuk.MessageSent = false;
            activitybind35.Name = "CreateNewMessageAndLog";
            activitybind35.Path = "NewMessage";
            this.SendMessageToCcsuk.Name = "SendMessageToCcsuk";
            this.SendMessageToCcsuk.SetBinding(SendMessageToCcsukAndLogActivity.BuiltMessageProperty, activitybind33);
            this.SendMessageToCcsuk.SetBinding(SendMessageToCcsukAndLogActivity.MessageLogForMessageProperty, activitybind34);
            this.SendMessageToCcsuk.SetBinding(SendMessageToCcsukAndLogActivity.MessageToSendProperty, activitybind35);
            // 
            // PopulateCukfsrFsrMessage
            // 
            this.PopulateCukfsrFsrMessage.DestinationGatewayName = "ccsuk";
            activitybind36.Name = "SendCukfsrFsrToCcsukWorkflow";
            activitybind36.Path = "Entity";
            activitybind37.Name = "CreateNewMessageAndLog";
            activitybind37.Path = "NewMessageLog";
            activitybind38.Name = "CreateNewMessageAndLog";
            activitybind38.Path = "NewMessage";
            this.PopulateCukfsrFsrMessage.Name = "PopulateCukfsrFsrMessage";
            this.PopulateCukfsrFsrMessage.SetBinding(PopulateCukfsrFsrMessageActivity.MessageInformationSourceProperty, activitybind36);
            this.PopulateCukfsrFsrMessage.SetBinding(PopulateCukfsrFsrMessageActivity.MessageLogBusinessObjectSummaryProperty, activitybind37);
            this.PopulateCukfsrFsrMessage.SetBinding(PopulateCukfsrFsrMessageActivity.MessageToPopulateProperty, activitybind38);
            // 
            // CreateNewMessageAndLog
            // 
            activitybind39.Name = "SendCukfsrFsrToCcsukWorkflow";
            activitybind39.Path = "DestinationProcessUri";
            this.CreateNewMessageAndLog.EntityId = new Guid("00000000-0000-0000-0000-000000000000");
            this.CreateNewMessageAndLog.EntitySummary = null;
            this.CreateNewMessageAndLog.Name = "CreateNewMessageAndLog";
            activitybind40.Name = "SendCukfsrFsrToCcsukWorkflow";
            activitybind40.Path = "UserId";
            this.CreateNewMessageAndLog.SetBinding(CreateNewMessageAndLogActivity.DestinationProcessUriProperty, activitybind39);
            this.CreateNewMessageAndLog.SetBinding(CreateNewMessageAndLogActivity.UserIdProperty, activitybind40);
            // 
            // SendCukfsrFsrToCcsukWorkflow
            // 
            this.Activities.Add(this.CreateNewMessageAndLog);
            this.Activities.Add(this.PopulateCukfsrFsrMessage);
            this.Activities.Add(this.SendMessageToCcsuk);
            this.Activities.Add(this.LogMessageSent);
            this.Activities.Add(this.ReceiveResponseMessage);
            this.Activities.Add(this.CheckResponse);
            this.Activities.Add(this.PublishResponseReceivedNotification);
            this.Activities.Add(this.FaultHandlers);
            this.Activities.Add(this.CancellationHandler);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "SendCukfsrFsrToCcsukWorkflow";
            this.RequestingClient = null;
            this.UserId = new Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;
        }

        #endregion

        /// <summary>
        /// Activities assigned in InitializeComponent. Their Name values are the strings that the
        /// ActivityBind instances look up.
        /// </summary>
        private FaultHandlerActivity FaultHandler;
        private EnterpriseLibraryLogExceptionActivity LogException;
        private CancellationHandlerActivity CancellationHandler;
        private PublishNotificationActivity PublishExceptionNotification;
        private CreateNewMessageAndLogActivity CreateNewMessageAndLog;
        private PopulateCukfsrFsrMessageActivity PopulateCukfsrFsrMessage;
        private SendMessageToCcsukAndLogActivity SendMessageToCcsuk;
        private ReceiveResponseMessageActivity ReceiveResponseMessage;
        private PublishNotificationActivity PublishResponseReceivedNotification;
        private UpdateMessageLogWithWorkflowFailureActivity UpdateMessageLogWithWorkflowFailure;
        private UpdateOrCreateErtsInventoryFromCukfsaActivity UpdateOrCreateErtsInventoryFromCukfsa;
        private FindAndUpdateAgentInventoryRecordFromCukfsaMessageActivity CreateOrUpdateAgentInventoryRecordFromCukfsaMessage;
        private IfElseBranchActivity NominatedAgentCodeIsNotSet;
        private IfElseBranchActivity NominatedAgentCodeIsSet;
        private IfElseActivity IsNominatedAgentPopulated;
        private IfElseBranchActivity ConsignmentIsFound;
        private IfElseBranchActivity MatchingConsignmentIsNotFound;
        private IfElseActivity IsMatchingConsignmentFound;
        private CreateInventoryQueryResponseFromCukfsaMessageActivity CreateInventoryQueryResponseFromCukfsaMessage;
        private IfElseBranchActivity MessageIsContrl;
        private IfElseBranchActivity IsMessageCukfsa;
        private IfElseActivity CheckResponse;
        private PrintReportActivity PrintContrlReport;
        private PopulatePrintObjectFromControlMessageActivity PopulatePrintObjectFromContrlMessage;
        private CodeActivity GetDetailsForReport;
        private IfElseBranchActivity IfRecordsExist;
        private IfElseActivity CheckAgentAndErtsInventoriesExist;
        private LinkAgentInventoryToErtsInventoryActivity LinkAgentAndErtsInventory;
        private EnterpriseLibraryLogTextActivity LogCancellation;
        private IfElseBranchActivity MessageLogExists;
        private IfElseActivity DoesMessageLogExist;
        private IfElseBranchActivity MessageDoesNotContainFlightDate;
        private IfElseBranchActivity MessageContainsFlightDate;
        private IfElseActivity IsThisMessageForPrearrival;
        private ThrowActivity ThrowAfterLogging;
        private UpdateOrCreateErtsInventoryFromCukfsaActivity UpdateOrCreateErtsInventoryWithDefaultAgentCode;
        private CodeActivity LogMessageSent;
        private IfElseBranchActivity DoesResponseContainNpx;
        private FaultHandlersActivity FaultHandlers;
    }
}
