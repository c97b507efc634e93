/*
 * Processes one CUSCAR message in a workflow: set a cache key for the message, resolve its message
 * log, branch on sub-type, then remove the key if one was set. FCS updates the superior agent
 * inventory record and publishes events per split record. FRX deletes the record, and then its
 * master, when the status and subordinate checks allow. Other sub-types update or create the
 * record for a configured agent, or handle a renomination. Activities share data through
 * name-based bindings and through workflow properties that code handlers set just before their
 * readers run. On any exception the fault handler logs, flags the message log, removes the key and
 * rethrows.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    using System;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using Activities;
    using Activities.Agent;
    using Activities.Job;
    using Activities.Messages;
    using Activities.Messages.CargoImp.Fsn;
    using Activities.Messages.Directory912.Cuscar;
    using Activities.Printing;
    using Activities.UtilityActivities;
    using FensaFen.Persistence;

    public sealed class ProcessCuscarMessageWorkflow : BaseEdiMessageWorkflow
    {
        /// <summary>
        /// Must equal the workflow's Name, which is set from this constant at the end of
        /// InitializeComponent. Every Bind(WorkflowName, ...) finds workflow properties by that
        /// name, so changing one without the other breaks those bindings.
        /// </summary>
        private const string WorkflowName = "ProcessCuscarMessageWorkflow";

        private DeleteAgentInventoryAndNotifyActivity DeleteAgentInventoryRecord;
        private System.Workflow.Activities.IfElseBranchActivity DeletedRecordIsHouse;
        private System.Workflow.Activities.IfElseActivity CheckDeletedRecordIsHouse;
        private RetrieveAirWaybillDetailsFromCuscarMessageActivity GetAirWaybillDetailsFromDeletionMessage;
        private FindAgentInventoryActivity LookForMasterConsignment;
        private System.Workflow.Activities.IfElseBranchActivity MasterConsignmentFound;
        private System.Workflow.Activities.IfElseActivity CheckMasterFound;
        private System.Workflow.Activities.IfElseBranchActivity NoHouseRecordsRemain;
        private System.Workflow.Activities.IfElseActivity CheckMasterHasNoMoreHouseRecords;
        private SerializableAgentInventoryPropertiesActivity ExposeMasterConsignmentProperties;
        private DeleteAgentInventoryAndNotifyActivity DeleteMasterRecord;
        private PublishGlobalNotificationActivity NotifyDeletionFailureDueToMasterOrSplits;
        private EnterpriseLibraryLogTextActivity LogRecordIsAMasterOrHasSplits;
        private EnterpriseLibraryLogTextActivity LogCustomsStatusProhibitsDeletion;
        private PublishGlobalNotificationActivity NotifyDeletionFailureDueToProhibitiveCustomsStatus;
        private SerializableAgentInventoryPropertiesActivity ExposeDeletionAgentInventoryProperties;
        private System.Workflow.Activities.IfElseBranchActivity RecordIsAMasterOrHasSplits;
        private System.Workflow.Activities.IfElseBranchActivity RecordHasNoChildren;
        private System.Workflow.Activities.IfElseActivity CheckRecordHasNoChildren;
        private DeleteAgentInventoryAndNotifyActivity DeleteRenominatedAgentInventory;
        private System.Workflow.Activities.IfElseBranchActivity RecordExists;
        private System.Workflow.Activities.IfElseActivity CheckRecordExists;
        private System.Workflow.Activities.IfElseBranchActivity StatusProhibitsDeletion;
        private System.Workflow.Activities.IfElseBranchActivity DeletionStatusOk;
        private System.Workflow.Activities.IfElseActivity CheckStatusAllowsDeletion;
        private RetrieveAirWaybillDetailsFromCuscarMessageActivity GetAirWaybillDetailsFromCuscarMessage;
        private System.Workflow.Activities.IfElseBranchActivity RenominatedRecordFound;
        private System.Workflow.Activities.IfElseActivity CheckRenominatedRecordFound;
        private PrintC1ReportActivity PrintC1Report;
        private CheckForExistingOrCreateNewAgentInventoryActivity GetAgentInventoryRecord;
        private PublishGlobalNotificationActivity PublishUpdateNotification;
        private DetermineNominatedAgentActivity DetermineNominatedAgent;
        private System.Workflow.Activities.IfElseBranchActivity AgentIsNotConfigured;
        private System.Workflow.Activities.IfElseBranchActivity AgentIsConfigured;
        private System.Workflow.Activities.IfElseActivity CheckConfiguredAgent;
        private RetrieveAgentInventoryFromCuscarMessageActivity FindAgentInventoryRecordForDeletion;
        private System.Workflow.Activities.IfElseBranchActivity IsFcsMessage;
        private System.Workflow.Activities.IfElseBranchActivity UpdateMessageReceived;
        /// <summary>
        /// Branches are tested in order: FCS, then FRX, then UpdateMessageReceived.
        /// UpdateMessageReceived has no condition, so it runs for every other sub-type.
        /// </summary>
        private System.Workflow.Activities.IfElseActivity CheckMessageSubType;
        private System.Workflow.Activities.IfElseBranchActivity SuperiorRecordFound;
        private System.Workflow.Activities.IfElseActivity CheckSuperiorRecordExists;
        private UpdateAgentInventoryFromCuscarMessageActivity UpdateSuperiorAgentInventoryRecord;
        private RetrieveAgentInventoryFromCuscarMessageActivity FindAgentInventoryRecord;
        private PublishGlobalNotificationActivity PublishSplitAgentInventoryUpdated;
        private System.Workflow.Activities.IfElseBranchActivity IsFrxMessage;
        private System.Workflow.ComponentModel.CancellationHandlerActivity CancellationHandler;
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;
        private UpdateMessageLogWithWorkflowFailureActivity UpdateMessageLogWithWorkflowFailure;
        private EnterpriseLibraryLogExceptionActivity LogException;
        private PublishGlobalNotificationActivity PublishNotificationActivity;
        private FindRenominatedAgentInventoryActivity FindRenominatedAgentInventoryRecord;
        private DeleteRemovalReportActivity DeleteRedundantRemovalReports;
        private System.Workflow.Activities.IfElseBranchActivity NoJobExists;
        private System.Workflow.Activities.IfElseActivity IsJobRelatedToRecord;
        private UpdateAgentInventoryFromCuscarMessageActivity UpdateNominatedAgentFromCuscarMessage;
        private UpdateCcsukInventoryJobTaskStatusActivity UpdateCcsukInventoryJobTaskStatus;
        private System.Workflow.Activities.CodeActivity GetJobFromAgentInventory;
        private System.Workflow.Activities.IfElseBranchActivity AJobExists;
        private System.Workflow.Activities.IfElseActivity DoesJobExist;
        private UpdateInventoryLinkedCustomsActionJobTaskActivity UpdateInventoryLinkedCustomsActionJobTask;
        private GetPrintClientConfigurationFromAgentInventoryActivity GetPrintClientConfigurationFromAgentInventory;
        private UpdateJobHeaderFinalisedStatusActivity UpdateJobHeaderFinalisedStatus;
        private EnterpriseLibraryLogTextActivity LogCancellation;
        private System.Workflow.Activities.IfElseBranchActivity MessageLogExists;
        private System.Workflow.Activities.IfElseActivity DoesMessageLogExist;
        private RemoveValueFromCacheActivity RemoveValueFromCache;
        private System.Workflow.Activities.IfElseBranchActivity CacheKeyWasSetBeforeRemoving;
        private System.Workflow.Activities.IfElseActivity CheckCacheKeyWasSet;
        /// <summary>
        /// Runs first. Its CacheKey and CacheCategory are the inputs to both removal activities, on
        /// the normal path and in the fault handler, and each removal is guarded by the
        /// CacheKeyWasSet rule. The cancellation handler only logs and removes nothing.
        /// </summary>
        private LockCacheForCuscarOrCimfsnMessageActivity LockCacheForCuscarMessage;
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        private RemoveValueFromCacheActivity RemoveKeyFromCacheOnError;
        private System.Workflow.Activities.IfElseBranchActivity RemoveCacheLockOnError;
        private System.Workflow.Activities.IfElseActivity CheckCacheLocked;
        private PublishEntityIdentiferActivity PublishJobUpdated;
        private CreateAgentInventoryModifiedActivity CreateCuscarReceivedEventPayload;
        private PublishGlobalNotificationActivity PublishCuscarReceivedEvent;
        private PublishGlobalNotificationActivity PublishCuscarReceivedForFcsMessage;
        private CreateAgentInventoryModifiedActivity CreateCuscarReceivedOnFcsEventPayload;
        private SerializableAgentInventoryPropertiesActivity ExposeSuperiorAgentInventoryProperties;
        /// <summary>
        /// Creates one child sequence per key in SubordinateRecordKeys. It must stay sequential
        /// because every child reads the single SplitAgentInventorySummary property, which
        /// ProcessSplitAgentInventory overwrites as each child is initialized. In parallel mode all
        /// children would be initialized first and would all see the last key.
        /// </summary>
        private System.Workflow.Activities.ReplicatorActivity ProcessEachSplitRecord;
        private System.Workflow.Activities.SequenceActivity PublishCuscarReceivedEvents;
        private CreateAgentInventoryModifiedActivity CreateAgentInventoryModifiedEventPayload;
        private PublishGlobalNotificationActivity PublishAgentInventoryModifiedEventForFcsMessage;
        /// <summary>
        /// Runs before IsJobRelatedToRecord may delete the renominated record, so the payload is
        /// built while the record still exists. The publish comes after that check.
        /// </summary>
        private CreateAgentInventoryModifiedActivity CreateAgentInventoryModifiedEventOnRenomination;
        private PublishGlobalNotificationActivity PublishAgentInventoryModifiedOnRenomination;
        private ConvertMessageLogToBusinessObjectSummaryActivity ConvertMessageLogToSummary;

        public ProcessCuscarMessageWorkflow()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Set to true only by GetJobHeaderFromAgentInventory when the record has a job header;
        /// nothing in this class sets it back to false.
        /// </summary>
        public bool IsJobAssociated { get; private set; }

        public BusinessObjectSummary JobHeaderSummary { get; private set; }

        public BusinessObjectSummary SplitAgentInventorySummary { get; private set; }

        /// <summary>
        /// Gets the type of the message.
        /// </summary>
        /// <value>The type of the message.</value>
        public string MessageType
        {
            get
            {
                // Joins type and sub-type, so CUSCAR and FCS would give CUSCARFCS, the text the
                // split-record payload sets literally. A null sub-type adds nothing, and a null
                // message yields an empty string.
                return MessageToProcess == null ? string.Empty : MessageToProcess.MessageType + MessageToProcess.MessageSubType;
            }
        }

        /// <summary>
        /// Condition for NoJobExists. It loads the renominated record with a new persistence
        /// manager and sets e.Result to true when the record has no job header, so only a record
        /// without a job is deleted.
        /// </summary>
        private void CheckForJob(object sender, System.Workflow.Activities.ConditionalEventArgs e)
        {
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            var agentInventorySummary = FindRenominatedAgentInventoryRecord.RenominatedAgentInventorySummary;
            var agentInventory = agentInventorySummary.GetBusinessObject(persistenceManager) as AgentInventory;
            e.Result = BusinessObjectFunctions.IsBusinessObjectNull(agentInventory.JobHeader);
        }

        /// <summary>
        /// Runs after the print and job-task activities for the configured-agent record. It loads
        /// the record and fails the guard if the record is not a valid business object. When a job
        /// header exists, it stores a JobHeader summary from its JobHeaderID, which the AJobExists
        /// branch binds to.
        /// </summary>
        private void GetJobHeaderFromAgentInventory(object sender, EventArgs e)
        {
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            var agentInventoryRetrieved = GetAgentInventoryRecord.AgentInventorySummary.GetBusinessObject(persistenceManager) as AgentInventory;
            GuardBusinessObjectModelExtensions.ValidBusinessObject<AgentInventory>(Guard.Check, agentInventoryRetrieved);
            if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventoryRetrieved.JobHeader))
            {
                return;
            }

            this.IsJobAssociated = true;
            this.JobHeaderSummary = BusinessObjectSummary.Create(((JobHeaderDataRow)agentInventoryRetrieved.JobHeader).JobHeaderID, typeof(JobHeader));
        }

        private void ProcessSplitAgentInventory(object sender, System.Workflow.Activities.ReplicatorChildEventArgs e)
        {
           // InstanceData is one element of SubordinateRecordKeys and is unboxed to Guid, so a
           // null or non-Guid element throws here.
           this.SplitAgentInventorySummary = BusinessObjectSummary.Create((Guid)e.InstanceData, typeof(AgentInventory));
        }

        /// <summary>
        /// The activity name must match a Name set in this tree, and the path may be dotted, as in
        /// CuscarMessage.MessageType. Both are resolved at run time, not compile time.
        /// </summary>
        private static System.Workflow.ComponentModel.ActivityBind Bind(string activityName, string path)
        {
            return new System.Workflow.ComponentModel.ActivityBind(activityName, path);
        }

        /// <summary>
        /// Refers to a declarative rule condition by name, so the string must match a condition
        /// defined in this workflow's rules.
        /// </summary>
        private static System.Workflow.Activities.Rules.RuleConditionReference Rule(string conditionName)
        {
            return new System.Workflow.Activities.Rules.RuleConditionReference { ConditionName = conditionName };
        }

        /// <summary>
        /// Builds the tree from the inside out: each activity is configured, then added to its
        /// branch, and each branch to its IfElse. The root finally gets the key setting, log
        /// conversion, sub-type dispatch, key removal and the two handlers. In an IfElse the first
        /// true branch runs, and a branch without a condition acts as the else, as
        /// StatusProhibitsDeletion, RecordIsAMasterOrHasSplits and AgentIsNotConfigured do.
        /// CanModifyActivities must stay true while children are added.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;

            this.DeleteMasterRecord = new DeleteAgentInventoryAndNotifyActivity();
            this.NoHouseRecordsRemain = new System.Workflow.Activities.IfElseBranchActivity();
            this.CheckMasterHasNoMoreHouseRecords = new System.Workflow.Activities.IfElseActivity();
            this.ExposeMasterConsignmentProperties = new SerializableAgentInventoryPropertiesActivity();
            this.MasterConsignmentFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.CheckMasterFound = new System.Workflow.Activities.IfElseActivity();
            this.LookForMasterConsignment = new FindAgentInventoryActivity();
            this.GetAirWaybillDetailsFromDeletionMessage = new RetrieveAirWaybillDetailsFromCuscarMessageActivity();
            this.DeletedRecordIsHouse = new System.Workflow.Activities.IfElseBranchActivity();
            this.DeleteRenominatedAgentInventory = new DeleteAgentInventoryAndNotifyActivity();
            this.NotifyDeletionFailureDueToMasterOrSplits = new PublishGlobalNotificationActivity();
            this.LogRecordIsAMasterOrHasSplits = new EnterpriseLibraryLogTextActivity();
            this.CheckDeletedRecordIsHouse = new System.Workflow.Activities.IfElseActivity();
            this.DeleteAgentInventoryRecord = new DeleteAgentInventoryAndNotifyActivity();
            this.NoJobExists = new System.Workflow.Activities.IfElseBranchActivity();
            this.RecordIsAMasterOrHasSplits = new System.Workflow.Activities.IfElseBranchActivity();
            this.RecordHasNoChildren = new System.Workflow.Activities.IfElseBranchActivity();
            this.PublishAgentInventoryModifiedOnRenomination = new PublishGlobalNotificationActivity();
            this.IsJobRelatedToRecord = new System.Workflow.Activities.IfElseActivity();
            this.CreateAgentInventoryModifiedEventOnRenomination = new CreateAgentInventoryModifiedActivity();
            this.UpdateNominatedAgentFromCuscarMessage = new UpdateAgentInventoryFromCuscarMessageActivity();
            this.PublishJobUpdated = new PublishEntityIdentiferActivity();
            this.UpdateJobHeaderFinalisedStatus = new UpdateJobHeaderFinalisedStatusActivity();
            this.NotifyDeletionFailureDueToProhibitiveCustomsStatus = new PublishGlobalNotificationActivity();
            this.LogCustomsStatusProhibitsDeletion = new EnterpriseLibraryLogTextActivity();
            this.CheckRecordHasNoChildren = new System.Workflow.Activities.IfElseActivity();
            this.PublishAgentInventoryModifiedEventForFcsMessage = new PublishGlobalNotificationActivity();
            this.CreateAgentInventoryModifiedEventPayload = new CreateAgentInventoryModifiedActivity();
            this.PublishCuscarReceivedForFcsMessage = new PublishGlobalNotificationActivity();
            this.CreateCuscarReceivedOnFcsEventPayload = new CreateAgentInventoryModifiedActivity();
            this.RenominatedRecordFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.AJobExists = new System.Workflow.Activities.IfElseBranchActivity();
            this.StatusProhibitsDeletion = new System.Workflow.Activities.IfElseBranchActivity();
            this.DeletionStatusOk = new System.Workflow.Activities.IfElseBranchActivity();
            this.PublishCuscarReceivedEvents = new System.Workflow.Activities.SequenceActivity();
            this.RemoveKeyFromCacheOnError = new RemoveValueFromCacheActivity();
            this.UpdateMessageLogWithWorkflowFailure = new UpdateMessageLogWithWorkflowFailureActivity();
            this.CheckRenominatedRecordFound = new System.Workflow.Activities.IfElseActivity();
            this.FindRenominatedAgentInventoryRecord = new FindRenominatedAgentInventoryActivity();
            this.GetAirWaybillDetailsFromCuscarMessage = new RetrieveAirWaybillDetailsFromCuscarMessageActivity();
            this.DoesJobExist = new System.Workflow.Activities.IfElseActivity();
            this.GetJobFromAgentInventory = new System.Workflow.Activities.CodeActivity();
            this.UpdateInventoryLinkedCustomsActionJobTask = new UpdateInventoryLinkedCustomsActionJobTaskActivity();
            this.UpdateCcsukInventoryJobTaskStatus = new UpdateCcsukInventoryJobTaskStatusActivity();
            this.PrintC1Report = new PrintC1ReportActivity();
            this.GetPrintClientConfigurationFromAgentInventory = new GetPrintClientConfigurationFromAgentInventoryActivity();
            this.DeleteRedundantRemovalReports = new DeleteRemovalReportActivity();
            this.PublishCuscarReceivedEvent = new PublishGlobalNotificationActivity();
            this.CreateCuscarReceivedEventPayload = new CreateAgentInventoryModifiedActivity();
            this.PublishUpdateNotification = new PublishGlobalNotificationActivity();
            this.GetAgentInventoryRecord = new CheckForExistingOrCreateNewAgentInventoryActivity();
            this.CheckStatusAllowsDeletion = new System.Workflow.Activities.IfElseActivity();
            this.ExposeDeletionAgentInventoryProperties = new SerializableAgentInventoryPropertiesActivity();
            this.ProcessEachSplitRecord = new System.Workflow.Activities.ReplicatorActivity();
            this.ExposeSuperiorAgentInventoryProperties = new SerializableAgentInventoryPropertiesActivity();
            this.PublishSplitAgentInventoryUpdated = new PublishGlobalNotificationActivity();
            this.UpdateSuperiorAgentInventoryRecord = new UpdateAgentInventoryFromCuscarMessageActivity();
            this.RemoveCacheLockOnError = new System.Workflow.Activities.IfElseBranchActivity();
            this.MessageLogExists = new System.Workflow.Activities.IfElseBranchActivity();
            this.AgentIsNotConfigured = new System.Workflow.Activities.IfElseBranchActivity();
            this.AgentIsConfigured = new System.Workflow.Activities.IfElseBranchActivity();
            this.RecordExists = new System.Workflow.Activities.IfElseBranchActivity();
            this.SuperiorRecordFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.PublishNotificationActivity = new PublishGlobalNotificationActivity();
            this.CheckCacheLocked = new System.Workflow.Activities.IfElseActivity();
            this.DoesMessageLogExist = new System.Workflow.Activities.IfElseActivity();
            this.LogException = new EnterpriseLibraryLogExceptionActivity();
            this.RemoveValueFromCache = new RemoveValueFromCacheActivity();
            this.CheckConfiguredAgent = new System.Workflow.Activities.IfElseActivity();
            this.DetermineNominatedAgent = new DetermineNominatedAgentActivity();
            this.CheckRecordExists = new System.Workflow.Activities.IfElseActivity();
            this.FindAgentInventoryRecordForDeletion = new RetrieveAgentInventoryFromCuscarMessageActivity();
            this.CheckSuperiorRecordExists = new System.Workflow.Activities.IfElseActivity();
            this.FindAgentInventoryRecord = new RetrieveAgentInventoryFromCuscarMessageActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.LogCancellation = new EnterpriseLibraryLogTextActivity();
            this.CacheKeyWasSetBeforeRemoving = new System.Workflow.Activities.IfElseBranchActivity();
            this.UpdateMessageReceived = new System.Workflow.Activities.IfElseBranchActivity();
            this.IsFrxMessage = new System.Workflow.Activities.IfElseBranchActivity();
            this.IsFcsMessage = new System.Workflow.Activities.IfElseBranchActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.CheckCacheKeyWasSet = new System.Workflow.Activities.IfElseActivity();
            this.CheckMessageSubType = new System.Workflow.Activities.IfElseActivity();
            this.ConvertMessageLogToSummary = new ConvertMessageLogToBusinessObjectSummaryActivity();
            this.LockCacheForCuscarMessage = new LockCacheForCuscarOrCimfsnMessageActivity();

            // Deletion: master consignment clean-up
            this.DeleteMasterRecord.Name = "DeleteMasterRecord";
            this.DeleteMasterRecord.SetBinding(DeleteAgentInventoryAndNotifyActivity.AgentInventorySummaryProperty, Bind("LookForMasterConsignment", "AgentInventorySummary"));

            this.NoHouseRecordsRemain.Activities.Add(this.DeleteMasterRecord);
            this.NoHouseRecordsRemain.Condition = Rule("MasterRecordHasNoRemainingSubordinateRecords");
            this.NoHouseRecordsRemain.Name = "NoHouseRecordsRemain";

            this.CheckMasterHasNoMoreHouseRecords.Activities.Add(this.NoHouseRecordsRemain);
            this.CheckMasterHasNoMoreHouseRecords.Name = "CheckMasterHasNoMoreHouseRecords";

            this.ExposeMasterConsignmentProperties.Name = "ExposeMasterConsignmentProperties";
            this.ExposeMasterConsignmentProperties.SetBinding(SerializableAgentInventoryPropertiesActivity.AgentInventorySummaryProperty, Bind("LookForMasterConsignment", "AgentInventorySummary"));

            this.MasterConsignmentFound.Activities.Add(this.ExposeMasterConsignmentProperties);
            this.MasterConsignmentFound.Activities.Add(this.CheckMasterHasNoMoreHouseRecords);
            this.MasterConsignmentFound.Condition = Rule("RecordForDeletionMasterExists");
            this.MasterConsignmentFound.Name = "MasterConsignmentFound";

            this.CheckMasterFound.Activities.Add(this.MasterConsignmentFound);
            this.CheckMasterFound.Name = "CheckMasterFound";

            this.LookForMasterConsignment.HouseAirWaybillNumber = null;
            this.LookForMasterConsignment.SplitReferenceNumber = null;
            this.LookForMasterConsignment.Name = "LookForMasterConsignment";
            this.LookForMasterConsignment.SetBinding(FindAgentInventoryActivity.AgentCodeProperty, Bind("GetAirWaybillDetailsFromDeletionMessage", "NominatedAgent"));
            this.LookForMasterConsignment.SetBinding(FindAgentInventoryActivity.AirportCodeProperty, Bind("GetAirWaybillDetailsFromDeletionMessage", "Airport"));
            this.LookForMasterConsignment.SetBinding(FindAgentInventoryActivity.AirWaybillPrefixProperty, Bind("GetAirWaybillDetailsFromDeletionMessage", "Prefix"));
            this.LookForMasterConsignment.SetBinding(FindAgentInventoryActivity.MasterAirWaybillNumberProperty, Bind("GetAirWaybillDetailsFromDeletionMessage", "Master"));
            this.LookForMasterConsignment.SetBinding(FindAgentInventoryActivity.ShedCodeProperty, Bind("GetAirWaybillDetailsFromDeletionMessage", "Shed"));

            this.GetAirWaybillDetailsFromDeletionMessage.Name = "GetAirWaybillDetailsFromDeletionMessage";
            this.GetAirWaybillDetailsFromDeletionMessage.SetBinding(RetrieveAirWaybillDetailsFromCuscarMessageActivity.CuscarMessageProperty, Bind(WorkflowName, "MessageToProcess"));

            this.DeletedRecordIsHouse.Activities.Add(this.GetAirWaybillDetailsFromDeletionMessage);
            this.DeletedRecordIsHouse.Activities.Add(this.LookForMasterConsignment);
            this.DeletedRecordIsHouse.Activities.Add(this.CheckMasterFound);
            this.DeletedRecordIsHouse.Condition = Rule("IsDeletedRecordHouseConsignment");
            this.DeletedRecordIsHouse.Name = "DeletedRecordIsHouse";

            this.CheckDeletedRecordIsHouse.Activities.Add(this.DeletedRecordIsHouse);
            this.CheckDeletedRecordIsHouse.Name = "CheckDeletedRecordIsHouse";

            this.DeleteAgentInventoryRecord.Name = "DeleteAgentInventoryRecord";
            this.DeleteAgentInventoryRecord.SetBinding(DeleteAgentInventoryAndNotifyActivity.AgentInventorySummaryProperty, Bind("FindAgentInventoryRecordForDeletion", "AgentInventorySummary"));

            this.RecordHasNoChildren.Activities.Add(this.DeleteAgentInventoryRecord);
            this.RecordHasNoChildren.Activities.Add(this.CheckDeletedRecordIsHouse);
            this.RecordHasNoChildren.Condition = Rule("MasterRecordHasNoRemainingSubordinateRecords");
            this.RecordHasNoChildren.Name = "RecordHasNoChildren";

            this.LogRecordIsAMasterOrHasSplits.LogPriority = Priority.Normal;
            this.LogRecordIsAMasterOrHasSplits.Name = "LogRecordIsAMasterOrHasSplits";
            this.LogRecordIsAMasterOrHasSplits.TextToLog = "Consignment is a Master or has split records";

            this.NotifyDeletionFailureDueToMasterOrSplits.EventName = "deletionFailure";
            this.NotifyDeletionFailureDueToMasterOrSplits.Name = "NotifyDeletionFailureDueToMasterOrSplits";
            this.NotifyDeletionFailureDueToMasterOrSplits.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, Bind(WorkflowName, "Description"));

            this.RecordIsAMasterOrHasSplits.Activities.Add(this.LogRecordIsAMasterOrHasSplits);
            this.RecordIsAMasterOrHasSplits.Activities.Add(this.NotifyDeletionFailureDueToMasterOrSplits);
            this.RecordIsAMasterOrHasSplits.Name = "RecordIsAMasterOrHasSplits";

            this.CheckRecordHasNoChildren.Activities.Add(this.RecordHasNoChildren);
            this.CheckRecordHasNoChildren.Activities.Add(this.RecordIsAMasterOrHasSplits);
            this.CheckRecordHasNoChildren.Name = "CheckRecordHasNoChildren";

            this.DeletionStatusOk.Activities.Add(this.CheckRecordHasNoChildren);
            this.DeletionStatusOk.Condition = Rule("RecordToDeleteCustomsStatusBlankEcOrCx");
            this.DeletionStatusOk.Name = "DeletionStatusOk";

            this.LogCustomsStatusProhibitsDeletion.LogPriority = Priority.Normal;
            this.LogCustomsStatusProhibitsDeletion.Name = "LogCustomsStatusProhibitsDeletion";
            this.LogCustomsStatusProhibitsDeletion.TextToLog = "Status of consignment prohibits deletion";

            this.NotifyDeletionFailureDueToProhibitiveCustomsStatus.EventName = "deletionFailure";
            this.NotifyDeletionFailureDueToProhibitiveCustomsStatus.Name = "NotifyDeletionFailureDueToProhibitiveCustomsStatus";
            this.NotifyDeletionFailureDueToProhibitiveCustomsStatus.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, Bind(WorkflowName, "Description"));

            this.StatusProhibitsDeletion.Activities.Add(this.LogCustomsStatusProhibitsDeletion);
            this.StatusProhibitsDeletion.Activities.Add(this.NotifyDeletionFailureDueToProhibitiveCustomsStatus);
            this.StatusProhibitsDeletion.Name = "StatusProhibitsDeletion";

            this.CheckStatusAllowsDeletion.Activities.Add(this.DeletionStatusOk);
            this.CheckStatusAllowsDeletion.Activities.Add(this.StatusProhibitsDeletion);
            this.CheckStatusAllowsDeletion.Name = "CheckStatusAllowsDeletion";

            this.ExposeDeletionAgentInventoryProperties.Name = "ExposeDeletionAgentInventoryProperties";
            this.ExposeDeletionAgentInventoryProperties.SetBinding(SerializableAgentInventoryPropertiesActivity.AgentInventorySummaryProperty, Bind("FindAgentInventoryRecordForDeletion", "AgentInventorySummary"));

            this.RecordExists.Activities.Add(this.ExposeDeletionAgentInventoryProperties);
            this.RecordExists.Activities.Add(this.CheckStatusAllowsDeletion);
            this.RecordExists.Condition = Rule("RecordForDeletionExists");
            this.RecordExists.Name = "RecordExists";

            this.CheckRecordExists.Activities.Add(this.RecordExists);
            this.CheckRecordExists.Name = "CheckRecordExists";

            this.FindAgentInventoryRecordForDeletion.Name = "FindAgentInventoryRecordForDeletion";
            this.FindAgentInventoryRecordForDeletion.SetBinding(RetrieveAgentInventoryFromCuscarMessageActivity.CuscarMessageProperty, Bind(WorkflowName, "MessageToProcess"));

            this.IsFrxMessage.Activities.Add(this.FindAgentInventoryRecordForDeletion);
            this.IsFrxMessage.Activities.Add(this.CheckRecordExists);
            this.IsFrxMessage.Condition = Rule("IsFrxMessageSubType");
            this.IsFrxMessage.Name = "IsFrxMessage";

            // Renomination to an agent that is not configured
            this.DeleteRenominatedAgentInventory.Name = "DeleteRenominatedAgentInventory";
            this.DeleteRenominatedAgentInventory.SetBinding(DeleteAgentInventoryAndNotifyActivity.AgentInventorySummaryProperty, Bind("FindRenominatedAgentInventoryRecord", "RenominatedAgentInventorySummary"));

            var noJobCondition = new System.Workflow.Activities.CodeCondition();
            noJobCondition.Condition += this.CheckForJob;
            this.NoJobExists.Activities.Add(this.DeleteRenominatedAgentInventory);
            this.NoJobExists.Condition = noJobCondition;
            this.NoJobExists.Name = "NoJobExists";

            this.IsJobRelatedToRecord.Activities.Add(this.NoJobExists);
            this.IsJobRelatedToRecord.Name = "IsJobRelatedToRecord";

            this.PublishAgentInventoryModifiedOnRenomination.EventName = "agentInventoryModified";
            this.PublishAgentInventoryModifiedOnRenomination.Name = "PublishAgentInventoryModifiedOnRenomination";
            this.PublishAgentInventoryModifiedOnRenomination.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, Bind("CreateAgentInventoryModifiedEventOnRenomination", "PayLoad"));

            this.CreateAgentInventoryModifiedEventOnRenomination.Name = "CreateAgentInventoryModifiedEventOnRenomination";
            this.CreateAgentInventoryModifiedEventOnRenomination.SetBinding(CreateAgentInventoryModifiedActivity.AgentInventorySummaryProperty, Bind("FindRenominatedAgentInventoryRecord", "RenominatedAgentInventorySummary"));
            this.CreateAgentInventoryModifiedEventOnRenomination.SetBinding(CreateAgentInventoryModifiedActivity.MessageLogIdProperty, Bind(WorkflowName, "MessageLogId"));
            this.CreateAgentInventoryModifiedEventOnRenomination.SetBinding(CreateAgentInventoryModifiedActivity.MessageTypeProperty, Bind("GetAirWaybillDetailsFromCuscarMessage", "CuscarMessage.MessageType"));

            this.UpdateNominatedAgentFromCuscarMessage.Name = "UpdateNominatedAgentFromCuscarMessage";
            this.UpdateNominatedAgentFromCuscarMessage.Status1State = false;
            this.UpdateNominatedAgentFromCuscarMessage.SetBinding(UpdateAgentInventoryFromCuscarMessageActivity.AgentInventorySummaryProperty, Bind("FindRenominatedAgentInventoryRecord", "RenominatedAgentInventorySummary"));
            this.UpdateNominatedAgentFromCuscarMessage.SetBinding(UpdateAgentInventoryFromCuscarMessageActivity.GatewayNameProperty, Bind(WorkflowName, "SourceGateway"));
            this.UpdateNominatedAgentFromCuscarMessage.SetBinding(UpdateAgentInventoryFromCuscarMessageActivity.SourceMessageProperty, Bind(WorkflowName, "MessageToProcess"));

            this.RenominatedRecordFound.Activities.Add(this.UpdateNominatedAgentFromCuscarMessage);
            this.RenominatedRecordFound.Activities.Add(this.CreateAgentInventoryModifiedEventOnRenomination);
            this.RenominatedRecordFound.Activities.Add(this.IsJobRelatedToRecord);
            this.RenominatedRecordFound.Activities.Add(this.PublishAgentInventoryModifiedOnRenomination);
            this.RenominatedRecordFound.Condition = Rule("RenominatedAgentInventoryExists");
            this.RenominatedRecordFound.Name = "RenominatedRecordFound";

            this.CheckRenominatedRecordFound.Activities.Add(this.RenominatedRecordFound);
            this.CheckRenominatedRecordFound.Name = "CheckRenominatedRecordFound";

            this.FindRenominatedAgentInventoryRecord.Name = "FindRenominatedAgentInventoryRecord";
            this.FindRenominatedAgentInventoryRecord.SetBinding(FindRenominatedAgentInventoryActivity.AirportCodeProperty, Bind("GetAirWaybillDetailsFromCuscarMessage", "Airport"));
            this.FindRenominatedAgentInventoryRecord.SetBinding(FindRenominatedAgentInventoryActivity.AirWaybillPrefixProperty, Bind("GetAirWaybillDetailsFromCuscarMessage", "Prefix"));
            this.FindRenominatedAgentInventoryRecord.SetBinding(FindRenominatedAgentInventoryActivity.HouseAirWaybillNumberProperty, Bind("GetAirWaybillDetailsFromCuscarMessage", "House"));
            this.FindRenominatedAgentInventoryRecord.SetBinding(FindRenominatedAgentInventoryActivity.MasterAirWaybillNumberProperty, Bind("GetAirWaybillDetailsFromCuscarMessage", "Master"));
            this.FindRenominatedAgentInventoryRecord.SetBinding(FindRenominatedAgentInventoryActivity.ShedCodeProperty, Bind("GetAirWaybillDetailsFromCuscarMessage", "Shed"));
            this.FindRenominatedAgentInventoryRecord.SetBinding(FindRenominatedAgentInventoryActivity.SplitReferenceProperty, Bind("GetAirWaybillDetailsFromCuscarMessage", "Split"));

            this.GetAirWaybillDetailsFromCuscarMessage.Name = "GetAirWaybillDetailsFromCuscarMessage";
            this.GetAirWaybillDetailsFromCuscarMessage.SetBinding(RetrieveAirWaybillDetailsFromCuscarMessageActivity.CuscarMessageProperty, Bind(WorkflowName, "MessageToProcess"));

            this.AgentIsNotConfigured.Activities.Add(this.GetAirWaybillDetailsFromCuscarMessage);
            this.AgentIsNotConfigured.Activities.Add(this.FindRenominatedAgentInventoryRecord);
            this.AgentIsNotConfigured.Activities.Add(this.CheckRenominatedRecordFound);
            this.AgentIsNotConfigured.Name = "AgentIsNotConfigured";

            // Update for a configured agent
            this.UpdateJobHeaderFinalisedStatus.Name = "UpdateJobHeaderFinalisedStatus";
            this.UpdateJobHeaderFinalisedStatus.SetBinding(UpdateJobHeaderFinalisedStatusActivity.JobHeaderSummaryProperty, Bind(WorkflowName, "JobHeaderSummary"));

            this.PublishJobUpdated.EventName = "jobUpdated";
            this.PublishJobUpdated.Name = "PublishJobUpdated";
            this.PublishJobUpdated.SetBinding(PublishEntityIdentiferActivity.ContentToSendProperty, Bind(WorkflowName, "JobHeaderSummary"));

            this.AJobExists.Activities.Add(this.UpdateJobHeaderFinalisedStatus);
            this.AJobExists.Activities.Add(this.PublishJobUpdated);
            this.AJobExists.Condition = Rule("AJobDoesExist");
            this.AJobExists.Name = "AJobExists";

            this.DoesJobExist.Activities.Add(this.AJobExists);
            this.DoesJobExist.Name = "DoesJobExist";

            this.GetJobFromAgentInventory.Name = "GetJobFromAgentInventory";
            this.GetJobFromAgentInventory.ExecuteCode += this.GetJobHeaderFromAgentInventory;

            this.UpdateInventoryLinkedCustomsActionJobTask.Name = "UpdateInventoryLinkedCustomsActionJobTask";
            this.UpdateInventoryLinkedCustomsActionJobTask.SetBinding(UpdateInventoryLinkedCustomsActionJobTaskActivity.BusinessObjectSummaryProperty, Bind("GetAgentInventoryRecord", "AgentInventorySummary"));

            this.UpdateCcsukInventoryJobTaskStatus.Name = "UpdateCcsukInventoryJobTaskStatus";
            this.UpdateCcsukInventoryJobTaskStatus.SetBinding(UpdateCcsukInventoryJobTaskStatusActivity.BusinessObjectSummaryProperty, Bind("GetAgentInventoryRecord", "AgentInventorySummary"));

            this.PrintC1Report.Author = "AutoGenerated";
            this.PrintC1Report.Name = "PrintC1Report";
            this.PrintC1Report.ReferenceNumber = "ReferenceNumber";
            this.PrintC1Report.SetBinding(PrintC1ReportActivity.AgentInventorySummaryProperty, Bind("GetAgentInventoryRecord", "AgentInventorySummary"));
            this.PrintC1Report.SetBinding(PrintC1ReportActivity.PrintClientProperty, Bind("GetPrintClientConfigurationFromAgentInventory", "PrintClientName"));
            this.PrintC1Report.SetBinding(PrintC1ReportActivity.UserRoleProperty, Bind("GetPrintClientConfigurationFromAgentInventory", "UserRole"));

            this.GetPrintClientConfigurationFromAgentInventory.Name = "GetPrintClientConfigurationFromAgentInventory";
            this.GetPrintClientConfigurationFromAgentInventory.UserId = Guid.Empty;
            this.GetPrintClientConfigurationFromAgentInventory.SetBinding(GetPrintClientConfigurationFromAgentInventoryActivity.AgentInventoryBusinessObjectSummaryProperty, Bind("GetAgentInventoryRecord", "AgentInventorySummary"));

            this.DeleteRedundantRemovalReports.Name = "DeleteRedundantRemovalReports";
            this.DeleteRedundantRemovalReports.SetBinding(DeleteRemovalReportActivity.AgentInventorySummaryProperty, Bind("GetAgentInventoryRecord", "AgentInventorySummary"));

            this.PublishCuscarReceivedEvent.EventName = "cuscarReceived";
            this.PublishCuscarReceivedEvent.Name = "PublishCuscarReceivedEvent";
            this.PublishCuscarReceivedEvent.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, Bind("CreateCuscarReceivedEventPayload", "PayLoad"));

            this.CreateCuscarReceivedEventPayload.Name = "CreateCuscarReceivedEventPayload";
            this.CreateCuscarReceivedEventPayload.SetBinding(CreateAgentInventoryModifiedActivity.AgentInventorySummaryProperty, Bind("GetAgentInventoryRecord", "AgentInventorySummary"));
            this.CreateCuscarReceivedEventPayload.SetBinding(CreateAgentInventoryModifiedActivity.MessageLogIdProperty, Bind(WorkflowName, "MessageLogId"));
            this.CreateCuscarReceivedEventPayload.SetBinding(CreateAgentInventoryModifiedActivity.MessageTypeProperty, Bind(WorkflowName, "MessageType"));

            this.PublishUpdateNotification.EventName = "agentInventoryUpdate";
            this.PublishUpdateNotification.Name = "PublishUpdateNotification";
            this.PublishUpdateNotification.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, Bind("GetAgentInventoryRecord", "AgentInventorySummary"));

            this.GetAgentInventoryRecord.Name = "GetAgentInventoryRecord";
            this.GetAgentInventoryRecord.SetBinding(CheckForExistingOrCreateNewAgentInventoryActivity.CuscarMessageProperty, Bind(WorkflowName, "MessageToProcess"));
            this.GetAgentInventoryRecord.SetBinding(CheckForExistingOrCreateNewAgentInventoryActivity.GatewayNameProperty, Bind(WorkflowName, "SourceGateway"));
            this.GetAgentInventoryRecord.SetBinding(CheckForExistingOrCreateNewAgentInventoryActivity.MessageLogIdProperty, Bind(WorkflowName, "MessageLogId"));

            this.AgentIsConfigured.Activities.Add(this.GetAgentInventoryRecord);
            this.AgentIsConfigured.Activities.Add(this.PublishUpdateNotification);
            this.AgentIsConfigured.Activities.Add(this.CreateCuscarReceivedEventPayload);
            this.AgentIsConfigured.Activities.Add(this.PublishCuscarReceivedEvent);
            this.AgentIsConfigured.Activities.Add(this.DeleteRedundantRemovalReports);
            this.AgentIsConfigured.Activities.Add(this.GetPrintClientConfigurationFromAgentInventory);
            this.AgentIsConfigured.Activities.Add(this.PrintC1Report);
            this.AgentIsConfigured.Activities.Add(this.UpdateCcsukInventoryJobTaskStatus);
            this.AgentIsConfigured.Activities.Add(this.UpdateInventoryLinkedCustomsActionJobTask);
            this.AgentIsConfigured.Activities.Add(this.GetJobFromAgentInventory);
            this.AgentIsConfigured.Activities.Add(this.DoesJobExist);
            this.AgentIsConfigured.Condition = Rule("AgentIsConfigured");
            this.AgentIsConfigured.Name = "AgentIsConfigured";

            this.CheckConfiguredAgent.Activities.Add(this.AgentIsConfigured);
            this.CheckConfiguredAgent.Activities.Add(this.AgentIsNotConfigured);
            this.CheckConfiguredAgent.Name = "CheckConfiguredAgent";

            this.DetermineNominatedAgent.Name = "DetermineNominatedAgent";
            this.DetermineNominatedAgent.SetBinding(DetermineNominatedAgentActivity.SourceMessageProperty, Bind(WorkflowName, "MessageToProcess"));

            this.UpdateMessageReceived.Activities.Add(this.DetermineNominatedAgent);
            this.UpdateMessageReceived.Activities.Add(this.CheckConfiguredAgent);
            this.UpdateMessageReceived.Name = "UpdateMessageReceived";

            // Split consignments
            this.CreateCuscarReceivedOnFcsEventPayload.MessageLogId = Guid.Empty;
            this.CreateCuscarReceivedOnFcsEventPayload.MessageType = null;
            this.CreateCuscarReceivedOnFcsEventPayload.Name = "CreateCuscarReceivedOnFcsEventPayload";
            this.CreateCuscarReceivedOnFcsEventPayload.SetBinding(CreateAgentInventoryModifiedActivity.AgentInventorySummaryProperty, Bind(WorkflowName, "SplitAgentInventorySummary"));

            this.PublishCuscarReceivedForFcsMessage.EventName = "cuscarReceived";
            this.PublishCuscarReceivedForFcsMessage.Name = "PublishCuscarReceivedForFcsMessage";
            this.PublishCuscarReceivedForFcsMessage.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, Bind("CreateCuscarReceivedOnFcsEventPayload", "PayLoad"));

            this.CreateAgentInventoryModifiedEventPayload.MessageType = "CUSCARFCS";
            this.CreateAgentInventoryModifiedEventPayload.Name = "CreateAgentInventoryModifiedEventPayload";
            this.CreateAgentInventoryModifiedEventPayload.SetBinding(CreateAgentInventoryModifiedActivity.AgentInventorySummaryProperty, Bind(WorkflowName, "SplitAgentInventorySummary"));
            this.CreateAgentInventoryModifiedEventPayload.SetBinding(CreateAgentInventoryModifiedActivity.MessageLogIdProperty, Bind(WorkflowName, "MessageLogId"));

            this.PublishAgentInventoryModifiedEventForFcsMessage.EventName = "agentInventoryModified";
            this.PublishAgentInventoryModifiedEventForFcsMessage.Name = "PublishAgentInventoryModifiedEventForFcsMessage";
            this.PublishAgentInventoryModifiedEventForFcsMessage.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, Bind("CreateAgentInventoryModifiedEventPayload", "PayLoad"));

            this.PublishCuscarReceivedEvents.Activities.Add(this.CreateCuscarReceivedOnFcsEventPayload);
            this.PublishCuscarReceivedEvents.Activities.Add(this.PublishCuscarReceivedForFcsMessage);
            this.PublishCuscarReceivedEvents.Activities.Add(this.CreateAgentInventoryModifiedEventPayload);
            this.PublishCuscarReceivedEvents.Activities.Add(this.PublishAgentInventoryModifiedEventForFcsMessage);
            this.PublishCuscarReceivedEvents.Name = "PublishCuscarReceivedEvents";

            this.ProcessEachSplitRecord.Activities.Add(this.PublishCuscarReceivedEvents);
            this.ProcessEachSplitRecord.ExecutionType = System.Workflow.Activities.ExecutionType.Sequence;
            this.ProcessEachSplitRecord.Name = "ProcessEachSplitRecord";
            this.ProcessEachSplitRecord.ChildInitialized += this.ProcessSplitAgentInventory;
            this.ProcessEachSplitRecord.SetBinding(System.Workflow.Activities.ReplicatorActivity.InitialChildDataProperty, Bind("ExposeSuperiorAgentInventoryProperties", "SubordinateRecordKeys"));

            this.ExposeSuperiorAgentInventoryProperties.Name = "ExposeSuperiorAgentInventoryProperties";
            this.ExposeSuperiorAgentInventoryProperties.SetBinding(SerializableAgentInventoryPropertiesActivity.AgentInventorySummaryProperty, Bind("FindAgentInventoryRecord", "AgentInventorySummary"));

            this.PublishSplitAgentInventoryUpdated.EventName = "splitAgentInventoryUpdated";
            this.PublishSplitAgentInventoryUpdated.Name = "PublishSplitAgentInventoryUpdated";
            this.PublishSplitAgentInventoryUpdated.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, Bind("FindAgentInventoryRecord", "AgentInventorySummary"));

            this.UpdateSuperiorAgentInventoryRecord.Name = "UpdateSuperiorAgentInventoryRecord";
            this.UpdateSuperiorAgentInventoryRecord.Status1State = false;
            this.UpdateSuperiorAgentInventoryRecord.SetBinding(UpdateAgentInventoryFromCuscarMessageActivity.AgentInventorySummaryProperty, Bind("FindAgentInventoryRecord", "AgentInventorySummary"));
            this.UpdateSuperiorAgentInventoryRecord.SetBinding(UpdateAgentInventoryFromCuscarMessageActivity.GatewayNameProperty, Bind(WorkflowName, "SourceGateway"));
            this.UpdateSuperiorAgentInventoryRecord.SetBinding(UpdateAgentInventoryFromCuscarMessageActivity.SourceMessageProperty, Bind(WorkflowName, "MessageToProcess"));

            this.SuperiorRecordFound.Activities.Add(this.UpdateSuperiorAgentInventoryRecord);
            this.SuperiorRecordFound.Activities.Add(this.PublishSplitAgentInventoryUpdated);
            this.SuperiorRecordFound.Activities.Add(this.ExposeSuperiorAgentInventoryProperties);
            this.SuperiorRecordFound.Activities.Add(this.ProcessEachSplitRecord);
            this.SuperiorRecordFound.Condition = Rule("SuperiorRecordExists");
            this.SuperiorRecordFound.Name = "SuperiorRecordFound";

            this.CheckSuperiorRecordExists.Activities.Add(this.SuperiorRecordFound);
            this.CheckSuperiorRecordExists.Name = "CheckSuperiorRecordExists";

            this.FindAgentInventoryRecord.Name = "FindAgentInventoryRecord";
            this.FindAgentInventoryRecord.SetBinding(RetrieveAgentInventoryFromCuscarMessageActivity.CuscarMessageProperty, Bind(WorkflowName, "MessageToProcess"));

            this.IsFcsMessage.Activities.Add(this.FindAgentInventoryRecord);
            this.IsFcsMessage.Activities.Add(this.CheckSuperiorRecordExists);
            this.IsFcsMessage.Condition = Rule("IsFcsMessageSubType");
            this.IsFcsMessage.Name = "IsFcsMessage";

            this.CheckMessageSubType.Activities.Add(this.IsFcsMessage);
            this.CheckMessageSubType.Activities.Add(this.IsFrxMessage);
            this.CheckMessageSubType.Activities.Add(this.UpdateMessageReceived);
            this.CheckMessageSubType.Name = "CheckMessageSubType";

            // Cache release
            this.RemoveValueFromCache.Name = "RemoveValueFromCache";
            this.RemoveValueFromCache.SetBinding(RemoveValueFromCacheActivity.KeyProperty, Bind("LockCacheForCuscarMessage", "CacheKey"));
            this.RemoveValueFromCache.SetBinding(RemoveValueFromCacheActivity.CategoryProperty, Bind("LockCacheForCuscarMessage", "CacheCategory"));

            this.CacheKeyWasSetBeforeRemoving.Activities.Add(this.RemoveValueFromCache);
            this.CacheKeyWasSetBeforeRemoving.Condition = Rule("CacheKeyWasSet");
            this.CacheKeyWasSetBeforeRemoving.Name = "CacheKeyWasSetBeforeRemoving";

            this.CheckCacheKeyWasSet.Activities.Add(this.CacheKeyWasSetBeforeRemoving);
            this.CheckCacheKeyWasSet.Name = "CheckCacheKeyWasSet";

            // Cancellation
            this.LogCancellation.LogPriority = Priority.Normal;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "ProcessCuscarMessageWorkflow Cancelled";

            this.CancellationHandler.Activities.Add(this.LogCancellation);
            this.CancellationHandler.Name = "CancellationHandler";

            // Fault handling
            this.LogException.Name = "LogException";
            this.LogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, Bind("FaultHandler", "Fault"));

            this.UpdateMessageLogWithWorkflowFailure.Name = "UpdateMessageLogWithWorkflowFailure";
            this.UpdateMessageLogWithWorkflowFailure.SetBinding(UpdateMessageLogWithWorkflowFailureActivity.MessageLogSummaryProperty, Bind("ConvertMessageLogToSummary", "MessageLogSummary"));

            this.MessageLogExists.Activities.Add(this.UpdateMessageLogWithWorkflowFailure);
            this.MessageLogExists.Condition = Rule("CheckIfMessageLogExists");
            this.MessageLogExists.Name = "MessageLogExists";

            this.DoesMessageLogExist.Activities.Add(this.MessageLogExists);
            this.DoesMessageLogExist.Name = "DoesMessageLogExist";

            this.RemoveKeyFromCacheOnError.Name = "RemoveKeyFromCacheOnError";
            this.RemoveKeyFromCacheOnError.SetBinding(RemoveValueFromCacheActivity.KeyProperty, Bind("LockCacheForCuscarMessage", "CacheKey"));
            this.RemoveKeyFromCacheOnError.SetBinding(RemoveValueFromCacheActivity.CategoryProperty, Bind("LockCacheForCuscarMessage", "CacheCategory"));

            this.RemoveCacheLockOnError.Activities.Add(this.RemoveKeyFromCacheOnError);
            this.RemoveCacheLockOnError.Condition = Rule("CacheKeyWasSet");
            this.RemoveCacheLockOnError.Name = "RemoveCacheLockOnError";

            this.CheckCacheLocked.Activities.Add(this.RemoveCacheLockOnError);
            this.CheckCacheLocked.Name = "CheckCacheLocked";

            this.PublishNotificationActivity.ContentToSend = null;
            this.PublishNotificationActivity.EventName = "cuscarMessageRaisedException";
            this.PublishNotificationActivity.Name = "PublishNotificationActivity";

            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, Bind("FaultHandler", "Fault"));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, Bind("FaultHandler", "FaultType"));

            this.FaultHandler.Activities.Add(this.LogException);
            this.FaultHandler.Activities.Add(this.DoesMessageLogExist);
            this.FaultHandler.Activities.Add(this.CheckCacheLocked);
            this.FaultHandler.Activities.Add(this.PublishNotificationActivity);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(Exception);
            this.FaultHandler.Name = "FaultHandler";

            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";

            // Start of the workflow
            this.ConvertMessageLogToSummary.Name = "ConvertMessageLogToSummary";
            this.ConvertMessageLogToSummary.SetBinding(ConvertMessageLogToBusinessObjectSummaryActivity.MessageLogIdProperty, Bind(WorkflowName, "MessageLogId"));

            this.LockCacheForCuscarMessage.Name = "LockCacheForCuscarMessage";
            this.LockCacheForCuscarMessage.SetBinding(LockCacheForCuscarOrCimfsnMessageActivity.SourceMessageProperty, Bind(WorkflowName, "MessageToProcess"));

            this.Activities.Add(this.LockCacheForCuscarMessage);
            this.Activities.Add(this.ConvertMessageLogToSummary);
            this.Activities.Add(this.CheckMessageSubType);
            this.Activities.Add(this.CheckCacheKeyWasSet);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.MessageGroupIdentifier = null;
            this.MessageLogId = Guid.Empty;
            this.MessageToProcess = null;
            this.Name = WorkflowName;
            this.SourceGateway = null;
            this.CanModifyActivities = false;
        }
    }
}
