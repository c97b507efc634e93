/*
 * Handles an incoming FSR message and answers it with an FSA message sent back through the source
 * gateway. CheckForValidFsrMessage runs first, and the rest happens only when the ValidFsrMessage
 * rule condition holds. That path reads the message log, gets the airport and shed codes from the
 * recipient address, and collects matching inventory records using either the house or the
 * basic/master lookup. It then creates the FSA message and its log, fills the message according to
 * the single, many or none result, and sends it. Activities pass data through ActivityBind paths,
 * so the order inside ValidFsrFound must stay as it is. Any exception is logged and then thrown
 * again.
 */
using System;
using System.Collections.Generic;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;

using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fsa;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fsr;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsa;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
	/// <summary>
	/// Workflow to process any unsolcited messages originated by Sequoia, Sent as a CCSUK message. 
	/// </summary>
	public sealed class ProcessUnsolicitedCimfsrMessageWorkflow : BaseEdiMessageWorkflow
	{
		#region Private Declarations

		/// <summary>
		/// Cached value behind DestinationProcessUri, built on first read.
		/// </summary>
		ProcessUri m_ProcessUri;
		FsrMessage m_ConvertedMessage;

		private FaultHandlerActivity FaultHandler;
		private FaultHandlersActivity faultHandlersActivity1;
		private ThrowActivity ThrowAfterLogging;
		private EnterpriseLibraryLogExceptionActivity LogException;
		private BatchSendEdiMessageToGatewayActivity BatchSendEdiMessageToGateway;
		private CreateBusinessObjectSummaryActivity CreateBusinessObjectSummary;
		private PopulateTooManyErtsInventoriesFoundActivity PopulateTooManyErtsInventoriesFound;
		private PopulateNoMatchingErtsInventoryFoundFsaMessageActivity PopulateNoMatchingErtsInventoryFoundFsaMessage;
		private UpdateOutgoingMessageLogWithMessageDetailActivity UpdateOutgoingMessageLogWithMessageDetail;
		private SendMessageToGatewayActivity SendMessageToGateway;
		private LookupBadgeFromPimaActivity GetBadgeFromPima;
		private IfElseBranchActivity GenralsToSend;
		private IfElseActivity SendBatchGenralMessages;
		private CreateNewMessageAndLogActivity CreateNewCimfsaMessageAndLog;
		private IfElseBranchActivity ManyRecordFound;
		private IfElseBranchActivity SingleErtsRecordFound;
		private IfElseActivity ErtsRecordFound;
		private IfElseBranchActivity NoRecordFound;
		private PopulateMatchingErtsInventoryFoundFsaMessageActivity PopulateMatchingErtsInventoryFoundFsaMessage;
		private LookupErtsInventoryActivity LookupErtsInventory;
		private CodeActivity AddBasicOrMasterRecords;
		private LookupHouseErtsInventoryActivity LookUpHouseRecord;
		private CodeActivity AddHouseRecords;
		private CheckForValidFsrActivity CheckForValidFsrMessage;
		private IfElseBranchActivity ValidFsrFound;
		private IfElseActivity CheckValidFsr;
		private RetrieveMessageLogFromMessageActivity RetrieveMessageLog;
		private LookupShedCodeByPimaActivity LookupShed;
		private LookupAirportCodeByPimaActivity LookupAirportCode;
		private IfElseBranchActivity ElseBasicOrMaster;
		private IfElseBranchActivity IfHouse;
		private IfElseActivity CheckPrefix;

		#endregion

		#region Public Properties

		/// <summary>
		/// Destination address for the teh CCSUK to return to the sender of the FSR message.
		/// </summary>
		public new ProcessUri DestinationProcessUri
		{
			get
			{
				if (m_ProcessUri == null)
					m_ProcessUri = new ProcessUri( string.Format(@"process://cimfsa.fsa.{0}", SourceGateway));

				return m_ProcessUri;
			}
		}

		/// <summary>
		/// Message to send back to the sender of the CIMFSR message.
		/// </summary>
		public FsaMessage FsaMessage
		{
			get
			{
                // Null until CreateNewCimfsaMessageAndLog has run, or when its new message is not
                // an FsaMessage. This is why the populate activities, which bind to this property,
                // come after message creation.
                return CreateNewCimfsaMessageAndLog.NewMessage as FsaMessage;
			}
		}

		/// <summary>
		/// Message to process.
		/// </summary>
		public FsrMessage FsrMessage
		{
			get
			{
				// Cached once found; stays null while MessageToProcess is null or is not an
				// FsrMessage, and is checked again on each read until then.
				if (m_ConvertedMessage == null && MessageToProcess != null)
					if (MessageToProcess is FsrMessage)
						m_ConvertedMessage = (FsrMessage)MessageToProcess;

				return m_ConvertedMessage;
			}
		}

		/// <summary>
		/// Gets if of the record updated.
		/// </summary>
		public Guid EntityId
		{
			get
			{
				// Only the basic/master lookup fills this, so on the house path the result stays
				// Guid.Empty.
				var id = Guid.Empty;
				
				if (LookupErtsInventory.ErtsInventory != null)
					id = LookupErtsInventory.ErtsInventory.ErtsInventoryID;

				return id;
			}
		}

        /// <summary>
        /// list Messages, CIMFSC and Internal messages that will be sent to Gateway
        /// </summary>
        public IList<IEdiMessage> GenralMessagesToSend
        {
            get
            {
                return (IList<IEdiMessage>)(this.GetValue(GenralMessagesToSendProperty));
            }
            set
            {
                this.SetValue(GenralMessagesToSendProperty, value);
            }
        }

        /// <summary>
        /// Filled by exactly one branch of CheckPrefix. CreateBusinessObjectSummary binds to
        /// Item[0] of this list.
        /// </summary>
        public IList<ErtsInventory> MatchedErtsInventories { get; private set; }        

		#endregion

		#region Constructor

        public ProcessUnsolicitedCimfsrMessageWorkflow()
		{
			InitializeComponent();

            // Created here so that AddMatchedBasicOrMasterErtsInventory can append to it without a
            // null check.
            MatchedErtsInventories = new List<ErtsInventory>();
		}

		#endregion

		#region Methods

        /// <summary>
        /// Replaces the list with a copy of all house results rather than appending to it.
        /// </summary>
        private void AddMatchedHouseErtsInventories(object sender, EventArgs e)
        {
            MatchedErtsInventories = new List<ErtsInventory>(LookUpHouseRecord.HouseErtsInventories);
        }

        /// <summary>
        /// Adds at most one record; when the lookup found nothing, the list stays empty.
        /// </summary>
        private void AddMatchedBasicOrMasterErtsInventory(object sender, EventArgs e)
        {
            if (LookupErtsInventory.ErtsInventory != null)
                MatchedErtsInventories.Add(LookupErtsInventory.ErtsInventory);
        }

		#endregion	

		#region Designer generated code

		/// <summary>
		/// Builds the activity tree. The root runs the validity check and then CheckValidFsr, with
		/// a catch-all fault handler. CheckValidFsr has no else branch, so an invalid FSR ends the
		/// workflow without sending a reply. SourceGateway defaults to "ccsuk", and MessageLogId
		/// defaults to Guid.Empty.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		private void InitializeComponent()
		{
			this.CanModifyActivities = true;
			ActivityBind activitybind1 = new ActivityBind();
			ActivityBind activitybind2 = new ActivityBind();
			ActivityBind activitybind3 = new ActivityBind();
			ActivityBind activitybind4 = new ActivityBind();
			ActivityBind activitybind5 = new ActivityBind();
			ActivityBind activitybind6 = new ActivityBind();
			ActivityBind activitybind7 = new ActivityBind();
			ActivityBind activitybind8 = new ActivityBind();
			ActivityBind activitybind9 = new ActivityBind();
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
			RuleConditionReference ruleconditionreference1 = new RuleConditionReference();
			RuleConditionReference ruleconditionreference2 = new RuleConditionReference();
			RuleConditionReference ruleconditionreference3 = new RuleConditionReference();
			RuleConditionReference ruleconditionreference4 = new RuleConditionReference();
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
			ActivityBind activitybind30 = new ActivityBind();
			ActivityBind activitybind31 = new ActivityBind();
			ActivityBind activitybind32 = new ActivityBind();
			ActivityBind activitybind33 = new ActivityBind();
			ActivityBind activitybind34 = new ActivityBind();
			ActivityBind activitybind35 = new ActivityBind();
			ActivityBind activitybind36 = new ActivityBind();
			ActivityBind activitybind37 = new ActivityBind();
			RuleConditionReference ruleconditionreference5 = new RuleConditionReference();
			ActivityBind activitybind38 = new ActivityBind();
			this.BatchSendEdiMessageToGateway = new BatchSendEdiMessageToGatewayActivity();
			this.PopulateNoMatchingErtsInventoryFoundFsaMessage = new PopulateNoMatchingErtsInventoryFoundFsaMessageActivity();
			this.PopulateTooManyErtsInventoriesFound = new PopulateTooManyErtsInventoriesFoundActivity();
			this.PopulateMatchingErtsInventoryFoundFsaMessage = new PopulateMatchingErtsInventoryFoundFsaMessageActivity();
			this.CreateBusinessObjectSummary = new CreateBusinessObjectSummaryActivity();
			this.AddBasicOrMasterRecords = new CodeActivity();
			this.LookupErtsInventory = new LookupErtsInventoryActivity();
			this.AddHouseRecords = new CodeActivity();
			this.LookUpHouseRecord = new LookupHouseErtsInventoryActivity();
			this.GenralsToSend = new IfElseBranchActivity();
			this.NoRecordFound = new IfElseBranchActivity();
			this.ManyRecordFound = new IfElseBranchActivity();
			this.SingleErtsRecordFound = new IfElseBranchActivity();
			this.ElseBasicOrMaster = new IfElseBranchActivity();
			this.IfHouse = new IfElseBranchActivity();
			this.ThrowAfterLogging = new ThrowActivity();
			this.LogException = new EnterpriseLibraryLogExceptionActivity();
			this.SendBatchGenralMessages = new IfElseActivity();
			this.SendMessageToGateway = new SendMessageToGatewayActivity();
			this.GetBadgeFromPima = new LookupBadgeFromPimaActivity();
			this.UpdateOutgoingMessageLogWithMessageDetail = new UpdateOutgoingMessageLogWithMessageDetailActivity();
			this.ErtsRecordFound = new IfElseActivity();
			this.CreateNewCimfsaMessageAndLog = new CreateNewMessageAndLogActivity();
			this.CheckPrefix = new IfElseActivity();
			this.LookupShed = new LookupShedCodeByPimaActivity();
			this.LookupAirportCode = new LookupAirportCodeByPimaActivity();
			this.RetrieveMessageLog = new RetrieveMessageLogFromMessageActivity();
			this.FaultHandler = new FaultHandlerActivity();
			this.ValidFsrFound = new IfElseBranchActivity();
			this.faultHandlersActivity1 = new FaultHandlersActivity();
			this.CheckValidFsr = new IfElseActivity();
			this.CheckForValidFsrMessage = new CheckForValidFsrActivity();
			// 
			// BatchSendEdiMessageToGateway
			// 
			this.BatchSendEdiMessageToGateway.CodeType = CodeType.CargoImp;
			activitybind1.Name = "ProcessUnsolicitedCimfsrMessageWorkflow";
			activitybind1.Path = "SourceGateway";
			activitybind2.Name = "PopulateMatchingErtsInventoryFoundFsaMessage";
			activitybind2.Path = "NewGenralMessages";
			this.BatchSendEdiMessageToGateway.Name = "BatchSendEdiMessageToGateway";
			this.BatchSendEdiMessageToGateway.SetBinding(BatchSendEdiMessageToGatewayActivity.GatewayProperty, activitybind1);
			this.BatchSendEdiMessageToGateway.SetBinding(BatchSendEdiMessageToGatewayActivity.MessagesToSendProperty, activitybind2);
			// 
			// PopulateNoMatchingErtsInventoryFoundFsaMessage
			// 
			activitybind3.Name = "ProcessUnsolicitedCimfsrMessageWorkflow";
			activitybind3.Path = "FsaMessage";
			this.PopulateNoMatchingErtsInventoryFoundFsaMessage.Name = "PopulateNoMatchingErtsInventoryFoundFsaMessage";
			activitybind4.Name = "ProcessUnsolicitedCimfsrMessageWorkflow";
			activitybind4.Path = "FsrMessage";
			this.PopulateNoMatchingErtsInventoryFoundFsaMessage.SetBinding(PopulateNoMatchingErtsInventoryFoundFsaMessageActivity.FsaMessageToPopulateProperty, activitybind3);
			this.PopulateNoMatchingErtsInventoryFoundFsaMessage.SetBinding(PopulateNoMatchingErtsInventoryFoundFsaMessageActivity.SourceFsrMessageProperty, activitybind4);
			// 
			// PopulateTooManyErtsInventoriesFound
			// 
			activitybind5.Name = "ProcessUnsolicitedCimfsrMessageWorkflow";
			activitybind5.Path = "FsaMessage";
			this.PopulateTooManyErtsInventoriesFound.Name = "PopulateTooManyErtsInventoriesFound";
			activitybind6.Name = "ProcessUnsolicitedCimfsrMessageWorkflow";
			activitybind6.Path = "FsrMessage";
			this.PopulateTooManyErtsInventoriesFound.SetBinding(PopulateTooManyErtsInventoriesFoundActivity.FsaMessageToPopulateProperty, activitybind5);
			this.PopulateTooManyErtsInventoriesFound.SetBinding(PopulateTooManyErtsInventoriesFoundActivity.SourceFsrMessageProperty, activitybind6);
			// 
			// PopulateMatchingErtsInventoryFoundFsaMessage
			// 
			activitybind7.Name = "LookupAirportCode";
			activitybind7.Path = "AirportCode";
			activitybind8.Name = "ProcessUnsolicitedCimfsrMessageWorkflow";
			activitybind8.Path = "DestinationProcessUri";
			activitybind9.Name = "ProcessUnsolicitedCimfsrMessageWorkflow";
			activitybind9.Path = "FsaMessage";
			this.PopulateMatchingErtsInventoryFoundFsaMessage.Name = "PopulateMatchingErtsInventoryFoundFsaMessage";
			activitybind10.Name = "LookupShed";
			activitybind10.Path = "ShedCode";
			activitybind11.Name = "CreateBusinessObjectSummary";
			activitybind11.Path = "BusinessObjectSummary";
			activitybind12.Name = "ProcessUnsolicitedCimfsrMessageWorkflow";
			activitybind12.Path = "FsrMessage";
			this.PopulateMatchingErtsInventoryFoundFsaMessage.SetBinding(PopulateMatchingErtsInventoryFoundFsaMessageActivity.AirportCodeProperty, activitybind7);
			this.PopulateMatchingErtsInventoryFoundFsaMessage.SetBinding(PopulateMatchingErtsInventoryFoundFsaMessageActivity.DestinationProcessUriProperty, activitybind8);
			this.PopulateMatchingErtsInventoryFoundFsaMessage.SetBinding(PopulateMatchingErtsInventoryFoundFsaMessageActivity.FsaMessageToPopulateProperty, activitybind9);
			this.PopulateMatchingErtsInventoryFoundFsaMessage.SetBinding(PopulateMatchingErtsInventoryFoundFsaMessageActivity.ShedCodeProperty, activitybind10);
			this.PopulateMatchingErtsInventoryFoundFsaMessage.SetBinding(PopulateMatchingErtsInventoryFoundFsaMessageActivity.SourceErtsInventoryProperty, activitybind11);
			this.PopulateMatchingErtsInventoryFoundFsaMessage.SetBinding(PopulateMatchingErtsInventoryFoundFsaMessageActivity.SourceFsrMessageProperty, activitybind12);
			// 
			// CreateBusinessObjectSummary
			// 
			activitybind13.Name = "ProcessUnsolicitedCimfsrMessageWorkflow";
			activitybind13.Path = "MatchedErtsInventories.Item[0]";
			this.CreateBusinessObjectSummary.BusinessObjectSummary = null;
			this.CreateBusinessObjectSummary.Name = "CreateBusinessObjectSummary";
			this.CreateBusinessObjectSummary.SetBinding(CreateBusinessObjectSummaryActivity.BusinessObjectProperty, activitybind13);
			// 
			// AddBasicOrMasterRecords
			// 
			this.AddBasicOrMasterRecords.Name = "AddBasicOrMasterRecords";
			this.AddBasicOrMasterRecords.ExecuteCode += new EventHandler(this.AddMatchedBasicOrMasterErtsInventory);
			// 
			// LookupErtsInventory
			// 
			activitybind14.Name = "LookupAirportCode";
			activitybind14.Path = "AirportCode";
			activitybind15.Name = "ProcessUnsolicitedCimfsrMessageWorkflow";
			activitybind15.Path = "FsrMessage.AirWaybillNumber";
			this.LookupErtsInventory.ErtsInventory = null;
			this.LookupErtsInventory.Name = "LookupErtsInventory";
			activitybind16.Name = "LookupShed";
			activitybind16.Path = "ShedCode";
			this.LookupErtsInventory.SetBinding(LookupErtsInventoryActivity.AirportCodeProperty, activitybind14);
			this.LookupErtsInventory.SetBinding(LookupErtsInventoryActivity.AirWaybillNumberProperty, activitybind15);
			this.LookupErtsInventory.SetBinding(LookupErtsInventoryActivity.ShedCodeProperty, activitybind16);
			// 
			// AddHouseRecords
			// 
			this.AddHouseRecords.Name = "AddHouseRecords";
			this.AddHouseRecords.ExecuteCode += new EventHandler(this.AddMatchedHouseErtsInventories);
			// 
			// LookUpHouseRecord
			// 
			activitybind17.Name = "LookupAirportCode";
			activitybind17.Path = "AirportCode";
			activitybind18.Name = "ProcessUnsolicitedCimfsrMessageWorkflow";
			activitybind18.Path = "FsrMessage.AirWaybillNumber";
			this.LookUpHouseRecord.Name = "LookUpHouseRecord";
			activitybind19.Name = "LookupShed";
			activitybind19.Path = "ShedCode";
			this.LookUpHouseRecord.SetBinding(LookupHouseErtsInventoryActivity.AirportCodeProperty, activitybind17);
			this.LookUpHouseRecord.SetBinding(LookupHouseErtsInventoryActivity.AirWaybillNumberProperty, activitybind18);
			this.LookUpHouseRecord.SetBinding(LookupHouseErtsInventoryActivity.ShedCodeProperty, activitybind19);
			// 
			// GenralsToSend
			// 
			this.GenralsToSend.Activities.Add(this.BatchSendEdiMessageToGateway);
			ruleconditionreference1.ConditionName = "ManyGenralMessageToSend";
			this.GenralsToSend.Condition = ruleconditionreference1;
			this.GenralsToSend.Name = "GenralsToSend";
			// 
			// NoRecordFound
			// 
			this.NoRecordFound.Activities.Add(this.PopulateNoMatchingErtsInventoryFoundFsaMessage);
			this.NoRecordFound.Name = "NoRecordFound";
			// 
			// ManyRecordFound
			// 
			this.ManyRecordFound.Activities.Add(this.PopulateTooManyErtsInventoriesFound);
			ruleconditionreference2.ConditionName = "ManyRecordsFound";
			this.ManyRecordFound.Condition = ruleconditionreference2;
			this.ManyRecordFound.Name = "ManyRecordFound";
			// 
			// SingleErtsRecordFound
			// 
			this.SingleErtsRecordFound.Activities.Add(this.CreateBusinessObjectSummary);
			this.SingleErtsRecordFound.Activities.Add(this.PopulateMatchingErtsInventoryFoundFsaMessage);
			ruleconditionreference3.ConditionName = "SingleRecordFound";
			this.SingleErtsRecordFound.Condition = ruleconditionreference3;
			this.SingleErtsRecordFound.Name = "SingleErtsRecordFound";
			// 
			// ElseBasicOrMaster
			// 
			this.ElseBasicOrMaster.Activities.Add(this.LookupErtsInventory);
			this.ElseBasicOrMaster.Activities.Add(this.AddBasicOrMasterRecords);
			this.ElseBasicOrMaster.Name = "ElseBasicOrMaster";
			// 
			// IfHouse
			// 
			this.IfHouse.Activities.Add(this.LookUpHouseRecord);
			this.IfHouse.Activities.Add(this.AddHouseRecords);
			ruleconditionreference4.ConditionName = "ProcessHouseBills";
			this.IfHouse.Condition = ruleconditionreference4;
			this.IfHouse.Name = "IfHouse";
			// 
			// ThrowAfterLogging
			// 
			activitybind20.Name = "FaultHandler";
			activitybind20.Path = "Fault";
			activitybind21.Name = "FaultHandler";
			activitybind21.Path = "FaultType";
			this.ThrowAfterLogging.Name = "ThrowAfterLogging";
			this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultProperty, activitybind20);
			this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultTypeProperty, activitybind21);
			// 
			// LogException
			// 
			activitybind22.Name = "FaultHandler";
			activitybind22.Path = "Fault";
			this.LogException.Name = "LogException";
			this.LogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, activitybind22);
			// 
			// SendBatchGenralMessages
			// 
			this.SendBatchGenralMessages.Activities.Add(this.GenralsToSend);
			this.SendBatchGenralMessages.Name = "SendBatchGenralMessages";
			// 
			// SendMessageToGateway
			// 
			activitybind23.Name = "UpdateOutgoingMessageLogWithMessageDetail";
			activitybind23.Path = "MessageToSend";
			activitybind24.Name = "ProcessUnsolicitedCimfsrMessageWorkflow";
			activitybind24.Path = "SourceGateway";
			activitybind25.Name = "CreateNewCimfsaMessageAndLog";
			activitybind25.Path = "NewMessageLog";
			activitybind26.Name = "CreateNewCimfsaMessageAndLog";
			activitybind26.Path = "NewMessage";
			this.SendMessageToGateway.Name = "SendMessageToGateway";
			activitybind27.Name = "GetBadgeFromPima";
			activitybind27.Path = "Badge";
			this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.BuiltMessageProperty, activitybind23);
			this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.GatewayNameProperty, activitybind24);
			this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.MessageLogForMessageProperty, activitybind25);
			this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.MessageToSendProperty, activitybind26);
			this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.SenderBadgeProperty, activitybind27);
			// 
			// GetBadgeFromPima
			// 
			this.GetBadgeFromPima.CodeType = CodeType.CargoImp;
			activitybind28.Name = "ProcessUnsolicitedCimfsrMessageWorkflow";
			activitybind28.Path = "SourceGateway";
			activitybind29.Name = "CreateNewCimfsaMessageAndLog";
			activitybind29.Path = "NewMessage";
			this.GetBadgeFromPima.Name = "GetBadgeFromPima";
			activitybind30.Name = "CreateNewCimfsaMessageAndLog";
			activitybind30.Path = "NewMessage.SenderAddress";
			this.GetBadgeFromPima.SetBinding(LookupBadgeFromPimaActivity.GatewayNameProperty, activitybind28);
			this.GetBadgeFromPima.SetBinding(LookupBadgeFromPimaActivity.MessageProperty, activitybind29);
			this.GetBadgeFromPima.SetBinding(LookupBadgeFromPimaActivity.PimaAddressProperty, activitybind30);
			// 
			// UpdateOutgoingMessageLogWithMessageDetail
			// 
			activitybind31.Name = "CreateNewCimfsaMessageAndLog";
			activitybind31.Path = "NewMessageLog";
			this.UpdateOutgoingMessageLogWithMessageDetail.Name = "UpdateOutgoingMessageLogWithMessageDetail";
			activitybind32.Name = "CreateNewCimfsaMessageAndLog";
			activitybind32.Path = "NewMessage";
			this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(UpdateOutgoingMessageLogWithMessageDetailActivity.MessageLogToPopulateProperty, activitybind31);
			this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(UpdateOutgoingMessageLogWithMessageDetailActivity.SourceMessageProperty, activitybind32);
			// 
			// ErtsRecordFound
			// 
			this.ErtsRecordFound.Activities.Add(this.SingleErtsRecordFound);
			this.ErtsRecordFound.Activities.Add(this.ManyRecordFound);
			this.ErtsRecordFound.Activities.Add(this.NoRecordFound);
			this.ErtsRecordFound.Name = "ErtsRecordFound";
			// 
			// CreateNewCimfsaMessageAndLog
			// 
			activitybind33.Name = "ProcessUnsolicitedCimfsrMessageWorkflow";
			activitybind33.Path = "DestinationProcessUri";
			this.CreateNewCimfsaMessageAndLog.EntityId = new Guid("00000000-0000-0000-0000-000000000000");
			this.CreateNewCimfsaMessageAndLog.EntitySummary = null;
			this.CreateNewCimfsaMessageAndLog.Name = "CreateNewCimfsaMessageAndLog";
			this.CreateNewCimfsaMessageAndLog.UserId = new Guid("00000000-0000-0000-0000-000000000000");
			this.CreateNewCimfsaMessageAndLog.SetBinding(CreateNewMessageAndLogActivity.DestinationProcessUriProperty, activitybind33);
			// 
			// CheckPrefix
			// 
			this.CheckPrefix.Activities.Add(this.IfHouse);
			this.CheckPrefix.Activities.Add(this.ElseBasicOrMaster);
			this.CheckPrefix.Name = "CheckPrefix";
			// 
			// LookupShed
			// 
			this.LookupShed.CodeType = CodeType.CargoImp;
			activitybind34.Name = "ProcessUnsolicitedCimfsrMessageWorkflow";
			activitybind34.Path = "SourceGateway";
			this.LookupShed.MessageType = "Cimfsr";
			this.LookupShed.Name = "LookupShed";
			activitybind35.Name = "ProcessUnsolicitedCimfsrMessageWorkflow";
			activitybind35.Path = "MessageToProcess.RecipientAddress";
			this.LookupShed.SetBinding(LookupShedCodeByPimaActivity.GatewayProperty, activitybind34);
			this.LookupShed.SetBinding(LookupShedCodeByPimaActivity.PimaAddressProperty, activitybind35);
			// 
			// LookupAirportCode
			// 
			this.LookupAirportCode.CodeType = CodeType.CargoImp;
			activitybind36.Name = "ProcessUnsolicitedCimfsrMessageWorkflow";
			activitybind36.Path = "SourceGateway";
			this.LookupAirportCode.MessageType = "Cimfsr";
			this.LookupAirportCode.Name = "LookupAirportCode";
			activitybind37.Name = "ProcessUnsolicitedCimfsrMessageWorkflow";
			activitybind37.Path = "MessageToProcess.RecipientAddress";
			this.LookupAirportCode.SetBinding(LookupAirportCodeByPimaActivity.GatewayProperty, activitybind36);
			this.LookupAirportCode.SetBinding(LookupAirportCodeByPimaActivity.PimaAddressProperty, activitybind37);
			// 
			// RetrieveMessageLog
			// 
			ActivityBind messageLogIdBind = new ActivityBind();
			messageLogIdBind.Name = "ProcessUnsolicitedCimfsrMessageWorkflow";
			messageLogIdBind.Path = "MessageLogId";
			this.RetrieveMessageLog.Name = "RetrieveMessageLog";
			this.RetrieveMessageLog.SetBinding(RetrieveMessageLogFromMessageActivity.MessageLogIdProperty, messageLogIdBind);
			// 
			// FaultHandler
			// 
			this.FaultHandler.Activities.Add(this.LogException);
			this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
			this.FaultHandler.FaultType = typeof(Exception);
			this.FaultHandler.Name = "FaultHandler";
			// 
			// ValidFsrFound
			// 
			this.ValidFsrFound.Activities.Add(this.RetrieveMessageLog);
			this.ValidFsrFound.Activities.Add(this.LookupAirportCode);
			this.ValidFsrFound.Activities.Add(this.LookupShed);
			this.ValidFsrFound.Activities.Add(this.CheckPrefix);
			this.ValidFsrFound.Activities.Add(this.CreateNewCimfsaMessageAndLog);
			this.ValidFsrFound.Activities.Add(this.ErtsRecordFound);
			this.ValidFsrFound.Activities.Add(this.UpdateOutgoingMessageLogWithMessageDetail);
			this.ValidFsrFound.Activities.Add(this.GetBadgeFromPima);
			this.ValidFsrFound.Activities.Add(this.SendMessageToGateway);
			this.ValidFsrFound.Activities.Add(this.SendBatchGenralMessages);
			ruleconditionreference5.ConditionName = "ValidFsrMessage";
			this.ValidFsrFound.Condition = ruleconditionreference5;
			this.ValidFsrFound.Name = "ValidFsrFound";
			// 
			// faultHandlersActivity1
			// 
			this.faultHandlersActivity1.Activities.Add(this.FaultHandler);
			this.faultHandlersActivity1.Name = "faultHandlersActivity1";
			// 
			// CheckValidFsr
			// 
			this.CheckValidFsr.Activities.Add(this.ValidFsrFound);
			this.CheckValidFsr.Name = "CheckValidFsr";
			// 
			// CheckForValidFsrMessage
			// 
			this.CheckForValidFsrMessage.Name = "CheckForValidFsrMessage";
			activitybind38.Name = "ProcessUnsolicitedCimfsrMessageWorkflow";
			activitybind38.Path = "FsrMessage";
			this.CheckForValidFsrMessage.SetBinding(CheckForValidFsrActivity.SourceFsrMessageProperty, activitybind38);
			// 
			// ProcessUnsolicitedCimfsrMessageWorkflow
			// 
			this.Activities.Add(this.CheckForValidFsrMessage);
			this.Activities.Add(this.CheckValidFsr);
			this.Activities.Add(this.faultHandlersActivity1);
			this.MessageLogId = new Guid("00000000-0000-0000-0000-000000000000");
			this.MessageToProcess = null;
			this.Name = "ProcessUnsolicitedCimfsrMessageWorkflow";
			this.SourceGateway = "ccsuk";
			this.CanModifyActivities = false;
		}

		#endregion

		/// <summary>
		/// The registered name comes from the property through a lambda, so renaming the property
		/// also renames the dependency property.
		/// </summary>
		public static readonly DependencyProperty GenralMessagesToSendProperty = DependencyProperty.Register(Utilities.GetMemberName<ProcessUnsolicitedCimfsrMessageWorkflow>((t) => t.GenralMessagesToSend), typeof(IList<IEdiMessage>), typeof(ProcessUnsolicitedCimfsrMessageWorkflow));
	}
}
