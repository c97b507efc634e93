/*
 * Processes one inbound FSN EDI message against an agent inventory record as a Windows Workflow
 * sequence. It locks a cache entry for the message, finds the inventory record through the "Ccsuk"
 * gateway and, if the record is found, either logs an already-cleared case or translates the
 * message onto the record and branches on the customs status. After that branch it runs the
 * finalise, notification and job-task activities. If the record is not found, it logs and sets
 * ShouldWorkflowFinish, which is the only shown writer of that flag. The code activities fill
 * IsJobAssociated and JobHeaderSummary, which later branches and bindings read by path on
 * "ProcessAgentFsnActivity". The cache entry is removed at the end, or in the fault handler before
 * the exception is rethrown.
 */
using System;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;
using System.Workflow.ComponentModel;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;
using FensaFen.Persistence;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn
{
    /// <summary>
    /// Message activity to process a cargoImp FSN message
    /// </summary>
    public class ProcessAgentFsnActivity : SequenceActivity
    {
        #region Class Members

        /// <summary>
        /// A single logger is shared by every instance and named after the declaring type, which is
        /// found through reflection on the static initializer's method.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService m_Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private GetEntryRouteFromInventoryRelatedDeclarationActivity GetEntryRouteFromDeclaration;
        private UpdateQuanebexFallbackStatusAfterInventoryRecordClearedActivity UpdateQuanebexFallbackStatusAfterInventoryRecordClearedActivity;
        private PublishGlobalNotificationActivity PublishNotificationActivity;
        private IfElseBranchActivity DeclarationExists;
        private IfElseActivity DoesDeclarationExist;
        private GenerateDeclarationClearanceNotificationInternalPayloadActivity generateDeclarationClearanceNotificationInternalPayloadActivity1;
        private UpdateQuanebexFallbackStatusAfterInventoryRecordClearedActivity updateQuanebexFallbackStatusAfterInventoryRecordClearedActivity1;
        private CreateAgentInventoryModifiedActivity CreateAgentInventoryModifiedEventPayload;
        private PublishGlobalNotificationActivity PublishAgentInventoryModifiedEvent;
        private PublishEntityIdentiferActivity PublishJobLinksUpdate;
        private GetC1RemovalReportActivity GetC1RemovalReport;
        private PublishAgentFsnStatusContentActivity PublishAgentFsnStatusContent;
        private IfElseBranchActivity EntryWasRoute1Or2;
        private IfElseActivity CheckClearanceAdviceRequired;
        private CancellationHandlerActivity cancellationHandlerActivity1;
        private RemoveValueFromCacheActivity RemoveLockOnCacheOnError;
        private IfElseBranchActivity CacheIsLocked;
        private IfElseActivity CheckForLockedCache;
        private FaultHandlerActivity FaultHandler;
        private FaultHandlersActivity FaultHandlers;
        private ThrowActivity ReThrowException;
        private RemoveValueFromCacheActivity RemoveValueFromCache;
        private IfElseBranchActivity CacheKeyWasSetBeforeRemoving;
        private IfElseActivity CheckCacheKeyWasSet;
        /// <summary>
        /// Runs first, so its CacheCategory and CacheKey outputs exist before the normal removal at
        /// the end or the removal in the fault handler reads them.
        /// </summary>
        private LockCacheForCuscarOrCimfsnMessageActivity LockCacheForCimfsnMessage;
        private GetEntryRouteFromInventoryRelatedDeclarationActivity GetEntryRouteFromRelatedDeclaration;
        private GetPrintClientConfigurationFromAgentInventoryActivity GetPrintClientConfigurationFromAgentInventoryForG2Report;
        private PrintReportActivity PrintClearanceAdviceReport;
        private NotifyDataWarehouseOfUpdatedDeclarationActivity NotifyDataWarehouseOfUpdatedDeclaration;
        private GetInventoryLinkedDeclarationActivity GetInventoryLinkedDeclaration;
        private IfElseBranchActivity InventoryLinkedDeclarationFound;
        private IfElseActivity CheckInventoryLinkedDeclarationFound;
        private FinaliseInventoryLinkedDeclarationActivity FinaliseInventoryLinkedDeclarationOnClearance;
        private FinaliseInventoryLinkedDeclarationActivity FinaliseInventoryLinkedDeclarationOnSeizure;
        private GetPrintConfigurationFromRemovalReportActivity GetPrintConfigurationForC1Report;
        private UpdateJobHeaderFinalisedStatusActivity UpdateJobHeaderFinalisedStatus;
        private UpdateStatusOnAgentInventoryActivity ConsignmentReleased;
        private IfElseBranchActivity CbStatus;
        private GetPrintClientConfigurationFromAgentInventoryActivity GetPrintClientConfigurationForGrReport;
        private SetAgentInventoryFinalisedActivity CheckAndSetAgentInventoryFinalised;
        private UpdateInventoryLinkedCustomsActionJobTaskActivity UpdateInventoryLinkedCustomsActionJobTask;
        private UpdateCcsukInventoryJobTaskStatusActivity UpdateCcsukInventoryJobTaskStatus;
        private UpdateJobLinkedEntitiesModifiedOnActivity UpdateJobLinkedEntitiesModifiedOn;
        private IfElseBranchActivity DeclarationIsAssociatedToJob;
        private IfElseActivity IsDeclarationAssociatedToJob;
        private CodeActivity GetJobSummaryFromAgentInventory;
        private UpdateStatusOnAgentInventoryActivity CustomsCleared;
        private UpdateStatusOnAgentInventoryActivity CustomsClearedOnRemoval;
        private ResetAgentInventoryStatusActivity ResetAgentInventoryStatus;
        private IfElseBranchActivity Status1IsSet;
        private IfElseActivity IsStatus1Set;
        private DeleteDeclarationAssociatedToAgentInventoryActivity DeleteDeclarationIfItExists;
        private TranslateEdiMessageAndPopulateRecordActivity TranslateEdiMessageAndPopulateRecord;
        private UpdateStatusOnAgentInventoryActivity ConsignmentAwaitingRelease;
        private DeleteRemovalDeclationActivity DeleteRemovalRecord;
        private UpdateStatusOnAgentInventoryActivity AwaitingGoodsInspection;
        private IfElseBranchActivity StatusCtOrCw;
        private PrintReportActivity PrintC1Report;
        private IfElseBranchActivity CsStatus;
        private IfElseBranchActivity StatusIsCleared;
        private UpdateStatusOnAgentInventoryActivity ConsignmentSeizedDestroyedOrRetained;
        private IfElseBranchActivity CrStatus;
        private UpdateStatusOnAgentInventoryActivity ConsignmentQueriedOrDetained;
        private EnterpriseLibraryLogTextActivity LogUnexpectedStatusInCimfsnMessage;
        private IfElseBranchActivity UnexpectedStatus;
        private PublishGlobalNotificationActivity NotifyAwaitingInspection;
        private IfElseBranchActivity DefaultCaActivities;
        private PrintReportActivity PrintGrReport;
        private IfElseBranchActivity RecordIsNotCleared;
        private IfElseBranchActivity RecordIsCleared;
        private IfElseActivity IsRecordCleared;
        private PublishGlobalNotificationActivity NotifyAlreadyCleared;
        private EnterpriseLibraryLogTextActivity LogAlreadyClearedCimFsn;
        private IfElseBranchActivity CxStatus;
        private IfElseBranchActivity CaStatus;
        /// <summary>
        /// An IfElseActivity runs only the first branch whose condition is true, so branch order
        /// matters here. The order is CA, CX, CT/CW, CB, CC, CS, CR, and UnexpectedStatus comes
        /// last with no condition as the fallback.
        /// </summary>
        private IfElseActivity ProcessByStatus;
        private IfElseBranchActivity CustomsAwaitingDocumentation;
        private IfElseBranchActivity RecordIsRoute2;
        /// <summary>
        /// RecordIsRoute2 is tested before CustomsAwaitingDocumentation. DefaultCaActivities has no
        /// condition, so it marks the record as awaiting release only when neither rule matches.
        /// </summary>
        private IfElseActivity ProcessByStatusText;
        private PublishGlobalNotificationFromIdActivity PublishGlobalNotificationFromId;
        private IfElseBranchActivity WorkflowNotSetToFinish;
        private IfElseActivity IsWorkflowSetToFinishHere;
        /// <summary>
        /// Its AgentInventorySummary output is the input for most child activities, either directly
        /// or through this class's BusinessObjectSummary property.
        /// </summary>
        private FindAgentInventoryFromFsnMessageActivity FindAgentInventoryFromFsnMessage;
        private IfElseBranchActivity RecordWasNotFound;
        private IfElseBranchActivity RecordWasFound;
        /// <summary>
        /// RecordWasNotFound has no condition, so it is the else branch of the "WasRecordFound"
        /// rule.
        /// </summary>
        private IfElseActivity WasRecordFound;
        private CodeActivity SetWorkflowToFinish;
        private EnterpriseLibraryLogTextActivity LogRecordNotFound;

        #endregion //Class Members

        #region Properties

        /// <summary>
        /// The registered name comes from an expression over the property, so renaming MessageLogId
        /// keeps the registration in step.
        /// </summary>
        public static readonly DependencyProperty MessageLogIdProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<ProcessAgentFsnActivity>(x => x.MessageLogId), typeof(Guid), typeof(ProcessAgentFsnActivity));

        public static DependencyProperty MessageToProcessProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<ProcessAgentFsnActivity>(activity => activity.MessageToProcess), typeof(IEdiMessage), typeof(ProcessAgentFsnActivity));

        /// <summary>
        /// Registered with a literal name, so it must match the Gateway property name by hand if
        /// either one is renamed.
        /// </summary>
        public static DependencyProperty GatewayProperty = DependencyProperty.Register("Gateway", typeof(string), typeof(ProcessAgentFsnActivity));

        /// <summary>
        /// Gets or sets the Should Workflow Finish property
        /// </summary>
        private bool shouldWorkflowFinish;
        /// <summary>
        /// A plain field rather than a dependency property. It stays false unless the
        /// record-not-found branch runs SetWorkflowToFinish.
        /// </summary>
        public bool ShouldWorkflowFinish
        {
            get { return shouldWorkflowFinish; }
            set { shouldWorkflowFinish = value; }
        }

        /// <summary>
        /// Dependency property for getting and setting the MessageLogId property
        /// </summary>
        public Guid MessageLogId
        {
            get { return (Guid)this.GetValue(MessageLogIdProperty); }
            set { this.SetValue(MessageLogIdProperty, value); }
        }

        /// <summary>
        /// Dependency property for getting and setting the MessageToProcess property
        /// </summary>
        [System.ComponentModel.Description("MessageToProcess for this Activity")]
        [System.ComponentModel.Category("MessageToProcess Category")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public IEdiMessage MessageToProcess
        {
            get { return (IEdiMessage)this.GetValue(MessageToProcessProperty); }
            set { this.SetValue(MessageToProcessProperty, value); }
        }

        /// <summary>
        /// Dependency property for getting and setting the Gateway property
        /// </summary>
        [System.ComponentModel.Description("Gateway")]
        [System.ComponentModel.Category("Gateway Category")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public string Gateway
        {
            get { return (string)this.GetValue(GatewayProperty); }
            set { this.SetValue(GatewayProperty, value); }
        }

        /// <summary>
        /// Gets the BusinessObjectSummary of the agent inventory record found for the message
        /// </summary>
        public BusinessObjectSummary BusinessObjectSummary
        {
            // Forwards to the finder's output, so bindings on "BusinessObjectSummary" see the same
            // value as bindings made directly to the finder. The value means something only after
            // FindAgentInventoryFromFsnMessage has executed.
            get { return this.FindAgentInventoryFromFsnMessage.AgentInventorySummary; }
        }

        /// <summary>
        /// Gets the IsJobAssociated property
        /// </summary>
        private bool isJobAssociated;

        /// <summary>
        /// Set to true only by GetJobHeaderFromAgentInventory and never reset in this class.
        /// CheckIsAgentInventoryAssociatedToJob returns its value as the branch condition.
        /// </summary>
        public bool IsJobAssociated
        {
            get { return isJobAssociated; }
            private set { isJobAssociated = value; }
        }

        /// <summary>
        /// Gets the JobHeaderSummary property
        /// </summary>
        private BusinessObjectSummary jobHeaderSummary;

        /// <summary>
        /// Read by binding in UpdateJobLinkedEntitiesModifiedOn, UpdateJobHeaderFinalisedStatus and
        /// PublishJobLinksUpdate, which run only when IsJobAssociated is true.
        /// </summary>
        public BusinessObjectSummary JobHeaderSummary
        {
            get { return jobHeaderSummary; }
            private set { jobHeaderSummary = value; }
        }

        #endregion //Properties

        #region Methods

        /// <summary>
        /// Constructor for the activity    
        /// </summary>
        public ProcessAgentFsnActivity()
        {
            // Builds the whole activity tree and its bindings. Children cannot be added after
            // this, because it ends by setting CanModifyActivities to false.
            InitializeComponent();
        }


        /// <summary>
        /// Responsible for setting the shouldWorkflowFinish to true
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void SetWorkflowToFinishExecuteCode(object sender, EventArgs e)
        {
            // The "WorkflowShouldNotFinish" branch later in the sequence is evaluated after this
            // runs.
            ShouldWorkflowFinish = true;
        }

        /// <summary>
        /// Loads the agent inventory and records whether it has a job header, retrying when a
        /// deadlock occurs. An exception message containing "deadlock" (a case-sensitive match) is
        /// retried while attempts is 0, 1 or 2, bumping it to 1, 2 and 3 with a one-second wait
        /// each time. A fourth deadlock, or any other error, is rethrown, so there are at most four
        /// tries.
        /// </summary>
        private void GetJobHeaderFromAgentInventory(object sender, EventArgs e)
        {
            int attempts = 0;

            while (attempts < 4)
            {
                try
                {
                    m_Logger.Debug("Getting PersistenceManager");
                    // A new persistence manager is created on each attempt, so a retry does not
                    // reuse the one that hit the deadlock.
                    PersistenceManager persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

                    m_Logger.Debug("Retrieving business object from summary");
                    // The as cast yields null if the loaded object is not an AgentInventory. The
                    // Guard check validates the result before JobHeader is dereferenced.
                    AgentInventory agentInventory = FindAgentInventoryFromFsnMessage.AgentInventorySummary.GetBusinessObject(persistenceManager)
                        as AgentInventory;
                    Guard.Check.ValidBusinessObject<AgentInventory>(agentInventory);
                    m_Logger.Debug("About to attempt to create BusinessObjectSummary for associated JobHeader record");
                    // With no job header, IsJobAssociated and JobHeaderSummary keep their previous
                    // values.
                    if (!agentInventory.JobHeader.IsBusinessObjectNull())
                    {
                        m_Logger.Debug("Creating JobHeader business object summary");
                        IsJobAssociated = true;
                        // The summary is built from the id and type only, for the bound job
                        // activities to resolve later.
                        JobHeaderSummary = BusinessObjectSummary.Create(agentInventory.JobHeader.JobHeaderID, typeof(JobHeader));
                    }
                    // Exits the retry loop after a successful read. Without it the loop would run
                    // again.
                    break;
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("deadlock") && attempts < 3)
                    {
                        attempts++;
                        m_Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}", attempts);
                        // Blocks the workflow thread for one second before the next attempt.
                        System.Threading.Thread.Sleep(1000);
                    }
                    else
                    {
                        m_Logger.Error("Throwing the exception", ex);
                        // Rethrowing with throw; keeps the original stack. The FaultHandler then
                        // removes the cache lock if its key was set, and rethrows again.
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Code condition for the DeclarationIsAssociatedToJob branch, so it must run after
        /// GetJobSummaryFromAgentInventory has set IsJobAssociated.
        /// </summary>
        private void CheckIsAgentInventoryAssociatedToJob(object sender, ConditionalEventArgs e)
        {
            e.Result = IsJobAssociated;
        }
        #endregion //Methods

        #region Activity Designer generated code

        /// <summary>
        /// Designer-generated layout. Top-level children run in this order: lock, find,
        /// found/not-found, publish status content, the finish check, then cache removal. A fault
        /// handler catching Exception removes the lock when "CacheKeyWasSet" holds and rethrows the
        /// bound Fault, keeping its type.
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
            ActivityBind activitybind20 = new ActivityBind();
            ActivityBind activitybind21 = new ActivityBind();
            RuleConditionReference ruleconditionreference1 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference2 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference3 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference4 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference5 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference6 = new RuleConditionReference();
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
            RuleConditionReference ruleconditionreference7 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference8 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference9 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference10 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference11 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference12 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference13 = new RuleConditionReference();
            ActivityBind activitybind34 = new ActivityBind();
            ActivityBind activitybind35 = new ActivityBind();
            ActivityBind activitybind36 = new ActivityBind();
            ActivityBind activitybind37 = new ActivityBind();
            ActivityBind activitybind38 = new ActivityBind();
            ActivityBind activitybind39 = new ActivityBind();
            ActivityBind activitybind40 = new ActivityBind();
            ActivityBind activitybind41 = new ActivityBind();
            RuleConditionReference ruleconditionreference14 = new RuleConditionReference();
            CodeCondition codecondition1 = new CodeCondition();
            RuleConditionReference ruleconditionreference15 = new RuleConditionReference();
            ActivityBind activitybind42 = new ActivityBind();
            ActivityBind activitybind43 = new ActivityBind();
            ActivityBind activitybind44 = new ActivityBind();
            ActivityBind activitybind45 = new ActivityBind();
            ActivityBind activitybind46 = new ActivityBind();
            ActivityBind activitybind47 = new ActivityBind();
            ActivityBind activitybind48 = new ActivityBind();
            ActivityBind activitybind49 = new ActivityBind();
            ActivityBind activitybind50 = new ActivityBind();
            ActivityBind activitybind51 = new ActivityBind();
            ActivityBind activitybind52 = new ActivityBind();
            ActivityBind activitybind53 = new ActivityBind();
            RuleConditionReference ruleconditionreference16 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference17 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference18 = new RuleConditionReference();
            ActivityBind activitybind54 = new ActivityBind();
            ActivityBind activitybind55 = new ActivityBind();
            ActivityBind activitybind56 = new ActivityBind();
            this.PublishNotificationActivity = new PublishGlobalNotificationActivity();
            this.generateDeclarationClearanceNotificationInternalPayloadActivity1 = new GenerateDeclarationClearanceNotificationInternalPayloadActivity();
            this.PrintClearanceAdviceReport = new PrintReportActivity();
            this.GetPrintClientConfigurationFromAgentInventoryForG2Report = new GetPrintClientConfigurationFromAgentInventoryActivity();
            this.PrintC1Report = new PrintReportActivity();
            this.GetPrintConfigurationForC1Report = new GetPrintConfigurationFromRemovalReportActivity();
            this.GetC1RemovalReport = new GetC1RemovalReportActivity();
            this.NotifyDataWarehouseOfUpdatedDeclaration = new NotifyDataWarehouseOfUpdatedDeclarationActivity();
            this.ConsignmentAwaitingRelease = new UpdateStatusOnAgentInventoryActivity();
            this.PrintGrReport = new PrintReportActivity();
            this.GetPrintClientConfigurationForGrReport = new GetPrintClientConfigurationFromAgentInventoryActivity();
            this.NotifyAwaitingInspection = new PublishGlobalNotificationActivity();
            this.AwaitingGoodsInspection = new UpdateStatusOnAgentInventoryActivity();
            this.DeclarationExists = new IfElseBranchActivity();
            this.EntryWasRoute1Or2 = new IfElseBranchActivity();
            this.Status1IsSet = new IfElseBranchActivity();
            this.InventoryLinkedDeclarationFound = new IfElseBranchActivity();
            this.DefaultCaActivities = new IfElseBranchActivity();
            this.CustomsAwaitingDocumentation = new IfElseBranchActivity();
            this.RecordIsRoute2 = new IfElseBranchActivity();
            this.LogUnexpectedStatusInCimfsnMessage = new EnterpriseLibraryLogTextActivity();
            this.ConsignmentQueriedOrDetained = new UpdateStatusOnAgentInventoryActivity();
            this.FinaliseInventoryLinkedDeclarationOnSeizure = new FinaliseInventoryLinkedDeclarationActivity();
            this.ConsignmentSeizedDestroyedOrRetained = new UpdateStatusOnAgentInventoryActivity();
            this.DoesDeclarationExist = new IfElseActivity();
            this.CheckClearanceAdviceRequired = new IfElseActivity();
            this.GetEntryRouteFromRelatedDeclaration = new GetEntryRouteFromInventoryRelatedDeclarationActivity();
            this.FinaliseInventoryLinkedDeclarationOnClearance = new FinaliseInventoryLinkedDeclarationActivity();
            this.CustomsCleared = new UpdateStatusOnAgentInventoryActivity();
            this.ConsignmentReleased = new UpdateStatusOnAgentInventoryActivity();
            this.CustomsClearedOnRemoval = new UpdateStatusOnAgentInventoryActivity();
            this.IsStatus1Set = new IfElseActivity();
            this.CheckInventoryLinkedDeclarationFound = new IfElseActivity();
            this.ResetAgentInventoryStatus = new ResetAgentInventoryStatusActivity();
            this.DeleteDeclarationIfItExists = new DeleteDeclarationAssociatedToAgentInventoryActivity();
            this.DeleteRemovalRecord = new DeleteRemovalDeclationActivity();
            this.GetInventoryLinkedDeclaration = new GetInventoryLinkedDeclarationActivity();
            this.ProcessByStatusText = new IfElseActivity();
            this.UnexpectedStatus = new IfElseBranchActivity();
            this.CrStatus = new IfElseBranchActivity();
            this.CsStatus = new IfElseBranchActivity();
            this.StatusIsCleared = new IfElseBranchActivity();
            this.CbStatus = new IfElseBranchActivity();
            this.StatusCtOrCw = new IfElseBranchActivity();
            this.CxStatus = new IfElseBranchActivity();
            this.CaStatus = new IfElseBranchActivity();
            this.RemoveLockOnCacheOnError = new RemoveValueFromCacheActivity();
            this.PublishJobLinksUpdate = new PublishEntityIdentiferActivity();
            this.UpdateJobHeaderFinalisedStatus = new UpdateJobHeaderFinalisedStatusActivity();
            this.UpdateJobLinkedEntitiesModifiedOn = new UpdateJobLinkedEntitiesModifiedOnActivity();
            this.ProcessByStatus = new IfElseActivity();
            this.TranslateEdiMessageAndPopulateRecord = new TranslateEdiMessageAndPopulateRecordActivity();
            this.NotifyAlreadyCleared = new PublishGlobalNotificationActivity();
            this.LogAlreadyClearedCimFsn = new EnterpriseLibraryLogTextActivity();
            this.CacheIsLocked = new IfElseBranchActivity();
            this.DeclarationIsAssociatedToJob = new IfElseBranchActivity();
            this.RecordIsNotCleared = new IfElseBranchActivity();
            this.RecordIsCleared = new IfElseBranchActivity();
            this.ReThrowException = new ThrowActivity();
            this.CheckForLockedCache = new IfElseActivity();
            this.RemoveValueFromCache = new RemoveValueFromCacheActivity();
            this.IsDeclarationAssociatedToJob = new IfElseActivity();
            this.GetJobSummaryFromAgentInventory = new CodeActivity();
            this.PublishGlobalNotificationFromId = new PublishGlobalNotificationFromIdActivity();
            this.SetWorkflowToFinish = new CodeActivity();
            this.LogRecordNotFound = new EnterpriseLibraryLogTextActivity();
            this.updateQuanebexFallbackStatusAfterInventoryRecordClearedActivity1 = new UpdateQuanebexFallbackStatusAfterInventoryRecordClearedActivity();
            this.UpdateInventoryLinkedCustomsActionJobTask = new UpdateInventoryLinkedCustomsActionJobTaskActivity();
            this.UpdateCcsukInventoryJobTaskStatus = new UpdateCcsukInventoryJobTaskStatusActivity();
            this.PublishAgentInventoryModifiedEvent = new PublishGlobalNotificationActivity();
            this.CreateAgentInventoryModifiedEventPayload = new CreateAgentInventoryModifiedActivity();
            this.CheckAndSetAgentInventoryFinalised = new SetAgentInventoryFinalisedActivity();
            this.IsRecordCleared = new IfElseActivity();
            this.FaultHandler = new FaultHandlerActivity();
            this.CacheKeyWasSetBeforeRemoving = new IfElseBranchActivity();
            this.WorkflowNotSetToFinish = new IfElseBranchActivity();
            this.RecordWasNotFound = new IfElseBranchActivity();
            this.RecordWasFound = new IfElseBranchActivity();
            this.FaultHandlers = new FaultHandlersActivity();
            this.cancellationHandlerActivity1 = new CancellationHandlerActivity();
            this.CheckCacheKeyWasSet = new IfElseActivity();
            this.IsWorkflowSetToFinishHere = new IfElseActivity();
            this.PublishAgentFsnStatusContent = new PublishAgentFsnStatusContentActivity();
            this.WasRecordFound = new IfElseActivity();
            this.FindAgentInventoryFromFsnMessage = new FindAgentInventoryFromFsnMessageActivity();
            this.LockCacheForCimfsnMessage = new LockCacheForCuscarOrCimfsnMessageActivity();
            // 
            // PublishNotificationActivity
            // 
            activitybind1.Name = "generateDeclarationClearanceNotificationInternalPayloadActivity1";
            activitybind1.Path = "Payload";
            this.PublishNotificationActivity.EventName = "declarationClearanceNotification";
            this.PublishNotificationActivity.Name = "PublishNotificationActivity";
            this.PublishNotificationActivity.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind1);
            // 
            // generateDeclarationClearanceNotificationInternalPayloadActivity1
            // 
            activitybind2.Name = "FinaliseInventoryLinkedDeclarationOnClearance";
            activitybind2.Path = "DeclarationSummary.Id";
            this.generateDeclarationClearanceNotificationInternalPayloadActivity1.Name = "generateDeclarationClearanceNotificationInternalPayloadActivity1";
            this.generateDeclarationClearanceNotificationInternalPayloadActivity1.Payload = null;
            this.generateDeclarationClearanceNotificationInternalPayloadActivity1.SetBinding(GenerateDeclarationClearanceNotificationInternalPayloadActivity.DeclarationIdProperty, activitybind2);
            // 
            // PrintClearanceAdviceReport
            // 
            this.PrintClearanceAdviceReport.Author = "AutoGenerated";
            activitybind3.Name = "GetPrintClientConfigurationFromAgentInventoryForG2Report";
            activitybind3.Path = "Badge";
            this.PrintClearanceAdviceReport.Name = "PrintClearanceAdviceReport";
            activitybind4.Name = "FindAgentInventoryFromFsnMessage";
            activitybind4.Path = "AgentInventorySummary";
            activitybind5.Name = "GetPrintClientConfigurationFromAgentInventoryForG2Report";
            activitybind5.Path = "PrintClientName";
            this.PrintClearanceAdviceReport.ReferenceNumber = "ClearanceAdvice";
            this.PrintClearanceAdviceReport.ReportName = "ClearanceAdvice";
            activitybind6.Name = "GetPrintClientConfigurationFromAgentInventoryForG2Report";
            activitybind6.Path = "UserRole";
            this.PrintClearanceAdviceReport.SetBinding(PrintReportActivity.BadgeCodeProperty, activitybind3);
            this.PrintClearanceAdviceReport.SetBinding(PrintReportActivity.ObjectToPrintProperty, activitybind4);
            this.PrintClearanceAdviceReport.SetBinding(PrintReportActivity.PrintClientNameProperty, activitybind5);
            this.PrintClearanceAdviceReport.SetBinding(PrintReportActivity.UserRoleProperty, activitybind6);
            // 
            // GetPrintClientConfigurationFromAgentInventoryForG2Report
            // 
            activitybind7.Name = "FindAgentInventoryFromFsnMessage";
            activitybind7.Path = "AgentInventorySummary";
            this.GetPrintClientConfigurationFromAgentInventoryForG2Report.Name = "GetPrintClientConfigurationFromAgentInventoryForG2Report";
            this.GetPrintClientConfigurationFromAgentInventoryForG2Report.UserId = new Guid("00000000-0000-0000-0000-000000000000");
            this.GetPrintClientConfigurationFromAgentInventoryForG2Report.SetBinding(GetPrintClientConfigurationFromAgentInventoryActivity.AgentInventoryBusinessObjectSummaryProperty, activitybind7);
            // 
            // PrintC1Report
            // 
            activitybind8.Name = "GetPrintConfigurationForC1Report";
            activitybind8.Path = "Name";
            this.PrintC1Report.BadgeCode = null;
            this.PrintC1Report.Name = "PrintC1Report";
            activitybind9.Name = "GetC1RemovalReport";
            activitybind9.Path = "RemovalReportSummary";
            activitybind10.Name = "GetPrintConfigurationForC1Report";
            activitybind10.Path = "PrintClientName";
            this.PrintC1Report.ReferenceNumber = "NoReference";
            this.PrintC1Report.ReportName = "C1Report";
            activitybind11.Name = "GetPrintConfigurationForC1Report";
            activitybind11.Path = "UserRole";
            this.PrintC1Report.SetBinding(PrintReportActivity.ObjectToPrintProperty, activitybind9);
            this.PrintC1Report.SetBinding(PrintReportActivity.PrintClientNameProperty, activitybind10);
            this.PrintC1Report.SetBinding(PrintReportActivity.UserRoleProperty, activitybind11);
            this.PrintC1Report.SetBinding(PrintReportActivity.AuthorProperty, activitybind8);
            // 
            // GetPrintConfigurationForC1Report
            // 
            this.GetPrintConfigurationForC1Report.Name = "GetPrintConfigurationForC1Report";
            activitybind12.Name = "GetC1RemovalReport";
            activitybind12.Path = "RemovalReportSummary";
            this.GetPrintConfigurationForC1Report.UserId = new Guid("00000000-0000-0000-0000-000000000000");
            this.GetPrintConfigurationForC1Report.SetBinding(GetPrintConfigurationFromRemovalReportActivity.RemovalReportBusinessObjectSummaryProperty, activitybind12);
            // 
            // GetC1RemovalReport
            // 
            activitybind13.Name = "FindAgentInventoryFromFsnMessage";
            activitybind13.Path = "AgentInventorySummary";
            this.GetC1RemovalReport.Name = "GetC1RemovalReport";
            this.GetC1RemovalReport.SetBinding(GetC1RemovalReportActivity.AgentInventorySummaryProperty, activitybind13);
            // 
            // NotifyDataWarehouseOfUpdatedDeclaration
            // 
            activitybind14.Name = "GetInventoryLinkedDeclaration";
            activitybind14.Path = "DeclarationSummary";
            this.NotifyDataWarehouseOfUpdatedDeclaration.Name = "NotifyDataWarehouseOfUpdatedDeclaration";
            this.NotifyDataWarehouseOfUpdatedDeclaration.SetBinding(NotifyDataWarehouseOfUpdatedDeclarationActivity.DeclarationSummaryProperty, activitybind14);
            // 
            // ConsignmentAwaitingRelease
            // 
            activitybind15.Name = "FindAgentInventoryFromFsnMessage";
            activitybind15.Path = "AgentInventorySummary.Id";
            this.ConsignmentAwaitingRelease.InventoryStatus = InventoryStatusEnum.ConsignmentAwaitingRelease;
            this.ConsignmentAwaitingRelease.Name = "ConsignmentAwaitingRelease";
            this.ConsignmentAwaitingRelease.SetBinding(UpdateStatusOnAgentInventoryActivity.BusinessObjectIdProperty, activitybind15);
            // 
            // PrintGrReport
            // 
            this.PrintGrReport.Author = "AutoGenerated";
            this.PrintGrReport.BadgeCode = null;
            this.PrintGrReport.Name = "PrintGrReport";
            activitybind16.Name = "FindAgentInventoryFromFsnMessage";
            activitybind16.Path = "AgentInventorySummary";
            activitybind17.Name = "GetPrintClientConfigurationForGrReport";
            activitybind17.Path = "PrintClientName";
            this.PrintGrReport.ReferenceNumber = "ReferenceNumber";
            this.PrintGrReport.ReportName = "GrReport";
            activitybind18.Name = "GetPrintClientConfigurationForGrReport";
            activitybind18.Path = "UserRole";
            this.PrintGrReport.SetBinding(PrintReportActivity.ObjectToPrintProperty, activitybind16);
            this.PrintGrReport.SetBinding(PrintReportActivity.PrintClientNameProperty, activitybind17);
            this.PrintGrReport.SetBinding(PrintReportActivity.UserRoleProperty, activitybind18);
            // 
            // GetPrintClientConfigurationForGrReport
            // 
            activitybind19.Name = "ProcessAgentFsnActivity";
            activitybind19.Path = "BusinessObjectSummary";
            this.GetPrintClientConfigurationForGrReport.Name = "GetPrintClientConfigurationForGrReport";
            this.GetPrintClientConfigurationForGrReport.UserId = new Guid("00000000-0000-0000-0000-000000000000");
            this.GetPrintClientConfigurationForGrReport.SetBinding(GetPrintClientConfigurationFromAgentInventoryActivity.AgentInventoryBusinessObjectSummaryProperty, activitybind19);
            // 
            // NotifyAwaitingInspection
            // 
            activitybind20.Name = "FindAgentInventoryFromFsnMessage";
            activitybind20.Path = "AgentInventorySummary";
            this.NotifyAwaitingInspection.EventName = "cimFsnReceivedAwaitingInspection";
            this.NotifyAwaitingInspection.Name = "NotifyAwaitingInspection";
            this.NotifyAwaitingInspection.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind20);
            // 
            // AwaitingGoodsInspection
            // 
            activitybind21.Name = "FindAgentInventoryFromFsnMessage";
            activitybind21.Path = "AgentInventorySummary.Id";
            this.AwaitingGoodsInspection.InventoryStatus = InventoryStatusEnum.ConsignmentAwaitingGoodsInspection;
            this.AwaitingGoodsInspection.Name = "AwaitingGoodsInspection";
            this.AwaitingGoodsInspection.SetBinding(UpdateStatusOnAgentInventoryActivity.BusinessObjectIdProperty, activitybind21);
            // 
            // DeclarationExists
            // 
            this.DeclarationExists.Activities.Add(this.generateDeclarationClearanceNotificationInternalPayloadActivity1);
            this.DeclarationExists.Activities.Add(this.PublishNotificationActivity);
            ruleconditionreference1.ConditionName = "CheckDeclarationExists";
            this.DeclarationExists.Condition = ruleconditionreference1;
            this.DeclarationExists.Name = "DeclarationExists";
            // 
            // EntryWasRoute1Or2
            // 
            this.EntryWasRoute1Or2.Activities.Add(this.GetPrintClientConfigurationFromAgentInventoryForG2Report);
            this.EntryWasRoute1Or2.Activities.Add(this.PrintClearanceAdviceReport);
            ruleconditionreference2.ConditionName = "CheckEntryRouteFor1or2";
            this.EntryWasRoute1Or2.Condition = ruleconditionreference2;
            this.EntryWasRoute1Or2.Name = "EntryWasRoute1Or2";
            // 
            // Status1IsSet
            // 
            this.Status1IsSet.Activities.Add(this.GetC1RemovalReport);
            this.Status1IsSet.Activities.Add(this.GetPrintConfigurationForC1Report);
            this.Status1IsSet.Activities.Add(this.PrintC1Report);
            ruleconditionreference3.ConditionName = "IsStatus1Set";
            this.Status1IsSet.Condition = ruleconditionreference3;
            this.Status1IsSet.Name = "Status1IsSet";
            // 
            // InventoryLinkedDeclarationFound
            // 
            this.InventoryLinkedDeclarationFound.Activities.Add(this.NotifyDataWarehouseOfUpdatedDeclaration);
            ruleconditionreference4.ConditionName = "IsInventoryLinkedDeclaration";
            this.InventoryLinkedDeclarationFound.Condition = ruleconditionreference4;
            this.InventoryLinkedDeclarationFound.Name = "InventoryLinkedDeclarationFound";
            // 
            // DefaultCaActivities
            // 
            this.DefaultCaActivities.Activities.Add(this.ConsignmentAwaitingRelease);
            this.DefaultCaActivities.Name = "DefaultCaActivities";
            // 
            // CustomsAwaitingDocumentation
            // 
            this.CustomsAwaitingDocumentation.Activities.Add(this.GetPrintClientConfigurationForGrReport);
            this.CustomsAwaitingDocumentation.Activities.Add(this.PrintGrReport);
            ruleconditionreference5.ConditionName = "ContainsRequest";
            this.CustomsAwaitingDocumentation.Condition = ruleconditionreference5;
            this.CustomsAwaitingDocumentation.Name = "CustomsAwaitingDocumentation";
            // 
            // RecordIsRoute2
            // 
            this.RecordIsRoute2.Activities.Add(this.AwaitingGoodsInspection);
            this.RecordIsRoute2.Activities.Add(this.NotifyAwaitingInspection);
            ruleconditionreference6.ConditionName = "ContainsRoute2";
            this.RecordIsRoute2.Condition = ruleconditionreference6;
            this.RecordIsRoute2.Name = "RecordIsRoute2";
            // 
            // LogUnexpectedStatusInCimfsnMessage
            // 
            this.LogUnexpectedStatusInCimfsnMessage.LogPriority = Priority.Low;
            this.LogUnexpectedStatusInCimfsnMessage.Name = "LogUnexpectedStatusInCimfsnMessage";
            this.LogUnexpectedStatusInCimfsnMessage.TextToLog = "The CimFsn message contained an unexpected status";
            // 
            // ConsignmentQueriedOrDetained
            // 
            activitybind22.Name = "FindAgentInventoryFromFsnMessage";
            activitybind22.Path = "AgentInventorySummary.Id";
            this.ConsignmentQueriedOrDetained.InventoryStatus = InventoryStatusEnum.ConsignmentQueriedOrDetained;
            this.ConsignmentQueriedOrDetained.Name = "ConsignmentQueriedOrDetained";
            this.ConsignmentQueriedOrDetained.SetBinding(UpdateStatusOnAgentInventoryActivity.BusinessObjectIdProperty, activitybind22);
            // 
            // FinaliseInventoryLinkedDeclarationOnSeizure
            // 
            activitybind23.Name = "ProcessAgentFsnActivity";
            activitybind23.Path = "BusinessObjectSummary";
            this.FinaliseInventoryLinkedDeclarationOnSeizure.DeclarationStatus = DeclarationStatusEnum.AcceptedAndSiezed;
            this.FinaliseInventoryLinkedDeclarationOnSeizure.Name = "FinaliseInventoryLinkedDeclarationOnSeizure";
            this.FinaliseInventoryLinkedDeclarationOnSeizure.SetBinding(FinaliseInventoryLinkedDeclarationActivity.AgentInventorySummaryProperty, activitybind23);
            // 
            // ConsignmentSeizedDestroyedOrRetained
            // 
            activitybind24.Name = "FindAgentInventoryFromFsnMessage";
            activitybind24.Path = "AgentInventorySummary.Id";
            this.ConsignmentSeizedDestroyedOrRetained.InventoryStatus = InventoryStatusEnum.ConsignmentSeizedDestroyedOrRetained;
            this.ConsignmentSeizedDestroyedOrRetained.Name = "ConsignmentSeizedDestroyedOrRetained";
            this.ConsignmentSeizedDestroyedOrRetained.SetBinding(UpdateStatusOnAgentInventoryActivity.BusinessObjectIdProperty, activitybind24);
            // 
            // DoesDeclarationExist
            // 
            this.DoesDeclarationExist.Activities.Add(this.DeclarationExists);
            this.DoesDeclarationExist.Name = "DoesDeclarationExist";
            // 
            // CheckClearanceAdviceRequired
            // 
            this.CheckClearanceAdviceRequired.Activities.Add(this.EntryWasRoute1Or2);
            this.CheckClearanceAdviceRequired.Name = "CheckClearanceAdviceRequired";
            // 
            // GetEntryRouteFromRelatedDeclaration
            // 
            activitybind25.Name = "FindAgentInventoryFromFsnMessage";
            activitybind25.Path = "AgentInventorySummary";
            this.GetEntryRouteFromRelatedDeclaration.Name = "GetEntryRouteFromRelatedDeclaration";
            this.GetEntryRouteFromRelatedDeclaration.SetBinding(GetEntryRouteFromInventoryRelatedDeclarationActivity.AgentInventorySummaryProperty, activitybind25);
            // 
            // FinaliseInventoryLinkedDeclarationOnClearance
            // 
            activitybind26.Name = "ProcessAgentFsnActivity";
            activitybind26.Path = "BusinessObjectSummary";
            this.FinaliseInventoryLinkedDeclarationOnClearance.DeclarationStatus = DeclarationStatusEnum.AcceptedAndCleared;
            this.FinaliseInventoryLinkedDeclarationOnClearance.Name = "FinaliseInventoryLinkedDeclarationOnClearance";
            this.FinaliseInventoryLinkedDeclarationOnClearance.SetBinding(FinaliseInventoryLinkedDeclarationActivity.AgentInventorySummaryProperty, activitybind26);
            // 
            // CustomsCleared
            // 
            activitybind27.Name = "ProcessAgentFsnActivity";
            activitybind27.Path = "BusinessObjectSummary.Id";
            this.CustomsCleared.InventoryStatus = InventoryStatusEnum.ConsignmentReleased;
            this.CustomsCleared.Name = "CustomsCleared";
            this.CustomsCleared.SetBinding(UpdateStatusOnAgentInventoryActivity.BusinessObjectIdProperty, activitybind27);
            // 
            // ConsignmentReleased
            // 
            activitybind28.Name = "ProcessAgentFsnActivity";
            activitybind28.Path = "BusinessObjectSummary.Id";
            this.ConsignmentReleased.InventoryStatus = InventoryStatusEnum.ConsignmentReleased;
            this.ConsignmentReleased.Name = "ConsignmentReleased";
            this.ConsignmentReleased.SetBinding(UpdateStatusOnAgentInventoryActivity.BusinessObjectIdProperty, activitybind28);
            // 
            // CustomsClearedOnRemoval
            // 
            activitybind29.Name = "ProcessAgentFsnActivity";
            activitybind29.Path = "BusinessObjectSummary.Id";
            this.CustomsClearedOnRemoval.InventoryStatus = InventoryStatusEnum.ConsignmentReleased;
            this.CustomsClearedOnRemoval.Name = "CustomsClearedOnRemoval";
            this.CustomsClearedOnRemoval.SetBinding(UpdateStatusOnAgentInventoryActivity.BusinessObjectIdProperty, activitybind29);
            // 
            // IsStatus1Set
            // 
            this.IsStatus1Set.Activities.Add(this.Status1IsSet);
            this.IsStatus1Set.Name = "IsStatus1Set";
            // 
            // CheckInventoryLinkedDeclarationFound
            // 
            this.CheckInventoryLinkedDeclarationFound.Activities.Add(this.InventoryLinkedDeclarationFound);
            this.CheckInventoryLinkedDeclarationFound.Name = "CheckInventoryLinkedDeclarationFound";
            // 
            // ResetAgentInventoryStatus
            // 
            activitybind30.Name = "FindAgentInventoryFromFsnMessage";
            activitybind30.Path = "AgentInventorySummary.Id";
            this.ResetAgentInventoryStatus.Name = "ResetAgentInventoryStatus";
            this.ResetAgentInventoryStatus.SetBinding(ResetAgentInventoryStatusActivity.BusinessObjectIdProperty, activitybind30);
            // 
            // DeleteDeclarationIfItExists
            // 
            activitybind31.Name = "ProcessAgentFsnActivity";
            activitybind31.Path = "BusinessObjectSummary";
            this.DeleteDeclarationIfItExists.Name = "DeleteDeclarationIfItExists";
            this.DeleteDeclarationIfItExists.SetBinding(DeleteDeclarationAssociatedToAgentInventoryActivity.AgentInventoryBusinessObjectSummaryProperty, activitybind31);
            // 
            // DeleteRemovalRecord
            // 
            activitybind32.Name = "FindAgentInventoryFromFsnMessage";
            activitybind32.Path = "AgentInventorySummary";
            this.DeleteRemovalRecord.Name = "DeleteRemovalRecord";
            this.DeleteRemovalRecord.SetBinding(DeleteRemovalDeclationActivity.AgentInventorySummaryProperty, activitybind32);
            // 
            // GetInventoryLinkedDeclaration
            // 
            activitybind33.Name = "ProcessAgentFsnActivity";
            activitybind33.Path = "BusinessObjectSummary";
            this.GetInventoryLinkedDeclaration.Name = "GetInventoryLinkedDeclaration";
            this.GetInventoryLinkedDeclaration.SetBinding(GetInventoryLinkedDeclarationActivity.AgentInventorySummaryProperty, activitybind33);
            // 
            // ProcessByStatusText
            // 
            this.ProcessByStatusText.Activities.Add(this.RecordIsRoute2);
            this.ProcessByStatusText.Activities.Add(this.CustomsAwaitingDocumentation);
            this.ProcessByStatusText.Activities.Add(this.DefaultCaActivities);
            this.ProcessByStatusText.Name = "ProcessByStatusText";
            // 
            // UnexpectedStatus
            // 
            this.UnexpectedStatus.Activities.Add(this.LogUnexpectedStatusInCimfsnMessage);
            this.UnexpectedStatus.Name = "UnexpectedStatus";
            // 
            // CrStatus
            // 
            this.CrStatus.Activities.Add(this.ConsignmentQueriedOrDetained);
            ruleconditionreference7.ConditionName = "CrStatus";
            this.CrStatus.Condition = ruleconditionreference7;
            this.CrStatus.Name = "CrStatus";
            // 
            // CsStatus
            // 
            this.CsStatus.Activities.Add(this.ConsignmentSeizedDestroyedOrRetained);
            this.CsStatus.Activities.Add(this.FinaliseInventoryLinkedDeclarationOnSeizure);
            ruleconditionreference8.ConditionName = "CsStatus";
            this.CsStatus.Condition = ruleconditionreference8;
            this.CsStatus.Name = "CsStatus";
            // 
            // StatusIsCleared
            // 
            this.StatusIsCleared.Activities.Add(this.CustomsCleared);
            this.StatusIsCleared.Activities.Add(this.FinaliseInventoryLinkedDeclarationOnClearance);
            this.StatusIsCleared.Activities.Add(this.GetEntryRouteFromRelatedDeclaration);
            this.StatusIsCleared.Activities.Add(this.CheckClearanceAdviceRequired);
            this.StatusIsCleared.Activities.Add(this.DoesDeclarationExist);
            ruleconditionreference9.ConditionName = "CcStatus";
            this.StatusIsCleared.Condition = ruleconditionreference9;
            this.StatusIsCleared.Name = "StatusIsCleared";
            // 
            // CbStatus
            // 
            this.CbStatus.Activities.Add(this.ConsignmentReleased);
            ruleconditionreference10.ConditionName = "StatusIsCb";
            this.CbStatus.Condition = ruleconditionreference10;
            this.CbStatus.Name = "CbStatus";
            // 
            // StatusCtOrCw
            // 
            this.StatusCtOrCw.Activities.Add(this.IsStatus1Set);
            this.StatusCtOrCw.Activities.Add(this.CustomsClearedOnRemoval);
            ruleconditionreference11.ConditionName = "StatusCwCt";
            this.StatusCtOrCw.Condition = ruleconditionreference11;
            this.StatusCtOrCw.Name = "StatusCtOrCw";
            // 
            // CxStatus
            // 
            this.CxStatus.Activities.Add(this.GetInventoryLinkedDeclaration);
            this.CxStatus.Activities.Add(this.DeleteRemovalRecord);
            this.CxStatus.Activities.Add(this.DeleteDeclarationIfItExists);
            this.CxStatus.Activities.Add(this.ResetAgentInventoryStatus);
            this.CxStatus.Activities.Add(this.CheckInventoryLinkedDeclarationFound);
            ruleconditionreference12.ConditionName = "CxStatus";
            this.CxStatus.Condition = ruleconditionreference12;
            this.CxStatus.Name = "CxStatus";
            // 
            // CaStatus
            // 
            this.CaStatus.Activities.Add(this.ProcessByStatusText);
            ruleconditionreference13.ConditionName = "CaStatus";
            this.CaStatus.Condition = ruleconditionreference13;
            this.CaStatus.Name = "CaStatus";
            // 
            // RemoveLockOnCacheOnError
            // 
            activitybind34.Name = "LockCacheForCimfsnMessage";
            activitybind34.Path = "CacheCategory";
            activitybind35.Name = "LockCacheForCimfsnMessage";
            activitybind35.Path = "CacheKey";
            this.RemoveLockOnCacheOnError.Name = "RemoveLockOnCacheOnError";
            this.RemoveLockOnCacheOnError.SetBinding(RemoveValueFromCacheActivity.CategoryProperty, activitybind34);
            this.RemoveLockOnCacheOnError.SetBinding(RemoveValueFromCacheActivity.KeyProperty, activitybind35);
            // 
            // PublishJobLinksUpdate
            // 
            activitybind36.Name = "ProcessAgentFsnActivity";
            activitybind36.Path = "JobHeaderSummary";
            this.PublishJobLinksUpdate.EventName = "jobLinksUpdate";
            this.PublishJobLinksUpdate.Name = "PublishJobLinksUpdate";
            this.PublishJobLinksUpdate.SetBinding(PublishEntityIdentiferActivity.ContentToSendProperty, activitybind36);
            // 
            // UpdateJobHeaderFinalisedStatus
            // 
            activitybind37.Name = "ProcessAgentFsnActivity";
            activitybind37.Path = "JobHeaderSummary";
            this.UpdateJobHeaderFinalisedStatus.Name = "UpdateJobHeaderFinalisedStatus";
            this.UpdateJobHeaderFinalisedStatus.SetBinding(UpdateJobHeaderFinalisedStatusActivity.JobHeaderSummaryProperty, activitybind37);
            // 
            // UpdateJobLinkedEntitiesModifiedOn
            // 
            activitybind38.Name = "ProcessAgentFsnActivity";
            activitybind38.Path = "JobHeaderSummary";
            this.UpdateJobLinkedEntitiesModifiedOn.Name = "UpdateJobLinkedEntitiesModifiedOn";
            this.UpdateJobLinkedEntitiesModifiedOn.PreventJobUpdateModifiedOn = false;
            this.UpdateJobLinkedEntitiesModifiedOn.SetBinding(UpdateJobLinkedEntitiesModifiedOnActivity.JobHeaderSummaryProperty, activitybind38);
            // 
            // ProcessByStatus
            // 
            this.ProcessByStatus.Activities.Add(this.CaStatus);
            this.ProcessByStatus.Activities.Add(this.CxStatus);
            this.ProcessByStatus.Activities.Add(this.StatusCtOrCw);
            this.ProcessByStatus.Activities.Add(this.CbStatus);
            this.ProcessByStatus.Activities.Add(this.StatusIsCleared);
            this.ProcessByStatus.Activities.Add(this.CsStatus);
            this.ProcessByStatus.Activities.Add(this.CrStatus);
            this.ProcessByStatus.Activities.Add(this.UnexpectedStatus);
            this.ProcessByStatus.Name = "ProcessByStatus";
            // 
            // TranslateEdiMessageAndPopulateRecord
            // 
            activitybind39.Name = "FindAgentInventoryFromFsnMessage";
            activitybind39.Path = "AgentInventorySummary";
            this.TranslateEdiMessageAndPopulateRecord.GatewayName = "Ccsuk";
            this.TranslateEdiMessageAndPopulateRecord.Name = "TranslateEdiMessageAndPopulateRecord";
            activitybind40.Name = "ProcessAgentFsnActivity";
            activitybind40.Path = "MessageToProcess";
            this.TranslateEdiMessageAndPopulateRecord.SetBinding(TranslateEdiMessageAndPopulateRecordActivity.BusinessObjectSummaryProperty, activitybind39);
            this.TranslateEdiMessageAndPopulateRecord.SetBinding(TranslateEdiMessageAndPopulateRecordActivity.SourceMessageProperty, activitybind40);
            // 
            // NotifyAlreadyCleared
            // 
            activitybind41.Name = "FindAgentInventoryFromFsnMessage";
            activitybind41.Path = "AgentInventorySummary";
            this.NotifyAlreadyCleared.EventName = "cimFsnReceivedAlreadyCleared";
            this.NotifyAlreadyCleared.Name = "NotifyAlreadyCleared";
            this.NotifyAlreadyCleared.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind41);
            // 
            // LogAlreadyClearedCimFsn
            // 
            this.LogAlreadyClearedCimFsn.LogPriority = Priority.Low;
            this.LogAlreadyClearedCimFsn.Name = "LogAlreadyClearedCimFsn";
            this.LogAlreadyClearedCimFsn.TextToLog = "The consignment has already cleared customs, can not process CimFsn";
            // 
            // CacheIsLocked
            // 
            this.CacheIsLocked.Activities.Add(this.RemoveLockOnCacheOnError);
            ruleconditionreference14.ConditionName = "CacheKeyWasSet";
            this.CacheIsLocked.Condition = ruleconditionreference14;
            this.CacheIsLocked.Name = "CacheIsLocked";
            // 
            // DeclarationIsAssociatedToJob
            // 
            this.DeclarationIsAssociatedToJob.Activities.Add(this.UpdateJobLinkedEntitiesModifiedOn);
            this.DeclarationIsAssociatedToJob.Activities.Add(this.UpdateJobHeaderFinalisedStatus);
            this.DeclarationIsAssociatedToJob.Activities.Add(this.PublishJobLinksUpdate);
            codecondition1.Condition += new EventHandler<ConditionalEventArgs>(this.CheckIsAgentInventoryAssociatedToJob);
            this.DeclarationIsAssociatedToJob.Condition = codecondition1;
            this.DeclarationIsAssociatedToJob.Name = "DeclarationIsAssociatedToJob";
            // 
            // RecordIsNotCleared
            // 
            this.RecordIsNotCleared.Activities.Add(this.TranslateEdiMessageAndPopulateRecord);
            this.RecordIsNotCleared.Activities.Add(this.ProcessByStatus);
            this.RecordIsNotCleared.Name = "RecordIsNotCleared";
            // 
            // RecordIsCleared
            // 
            this.RecordIsCleared.Activities.Add(this.LogAlreadyClearedCimFsn);
            this.RecordIsCleared.Activities.Add(this.NotifyAlreadyCleared);
            ruleconditionreference15.ConditionName = "InventoryCustomsStatusCcCtCw";
            this.RecordIsCleared.Condition = ruleconditionreference15;
            this.RecordIsCleared.Name = "RecordIsCleared";
            // 
            // ReThrowException
            // 
            activitybind42.Name = "FaultHandler";
            activitybind42.Path = "Fault";
            activitybind43.Name = "FaultHandler";
            activitybind43.Path = "FaultType";
            this.ReThrowException.Name = "ReThrowException";
            this.ReThrowException.SetBinding(ThrowActivity.FaultProperty, activitybind42);
            this.ReThrowException.SetBinding(ThrowActivity.FaultTypeProperty, activitybind43);
            // 
            // CheckForLockedCache
            // 
            this.CheckForLockedCache.Activities.Add(this.CacheIsLocked);
            this.CheckForLockedCache.Name = "CheckForLockedCache";
            // 
            // RemoveValueFromCache
            // 
            activitybind44.Name = "LockCacheForCimfsnMessage";
            activitybind44.Path = "CacheCategory";
            activitybind45.Name = "LockCacheForCimfsnMessage";
            activitybind45.Path = "CacheKey";
            this.RemoveValueFromCache.Name = "RemoveValueFromCache";
            this.RemoveValueFromCache.SetBinding(RemoveValueFromCacheActivity.KeyProperty, activitybind45);
            this.RemoveValueFromCache.SetBinding(RemoveValueFromCacheActivity.CategoryProperty, activitybind44);
            // 
            // IsDeclarationAssociatedToJob
            // 
            this.IsDeclarationAssociatedToJob.Activities.Add(this.DeclarationIsAssociatedToJob);
            this.IsDeclarationAssociatedToJob.Name = "IsDeclarationAssociatedToJob";
            // 
            // GetJobSummaryFromAgentInventory
            // 
            this.GetJobSummaryFromAgentInventory.Name = "GetJobSummaryFromAgentInventory";
            this.GetJobSummaryFromAgentInventory.ExecuteCode += new EventHandler(this.GetJobHeaderFromAgentInventory);
            // 
            // PublishGlobalNotificationFromId
            // 
            activitybind46.Name = "FindAgentInventoryFromFsnMessage";
            activitybind46.Path = "AgentInventorySummary.Id";
            this.PublishGlobalNotificationFromId.BusinessObjectType = typeof(AgentInventory);
            this.PublishGlobalNotificationFromId.EventName = "cimFsnReceived";
            this.PublishGlobalNotificationFromId.Name = "PublishGlobalNotificationFromId";
            this.PublishGlobalNotificationFromId.SetBinding(PublishGlobalNotificationFromIdActivity.BusinessObjectIdProperty, activitybind46);
            // 
            // SetWorkflowToFinish
            // 
            this.SetWorkflowToFinish.Name = "SetWorkflowToFinish";
            this.SetWorkflowToFinish.ExecuteCode += new EventHandler(this.SetWorkflowToFinishExecuteCode);
            // 
            // LogRecordNotFound
            // 
            this.LogRecordNotFound.LogPriority = Priority.Low;
            this.LogRecordNotFound.Name = "LogRecordNotFound";
            this.LogRecordNotFound.TextToLog = "Agent record was not retrieved correctly when Fsn message recieved";
            // 
            // updateQuanebexFallbackStatusAfterInventoryRecordClearedActivity1
            // 
            activitybind47.Name = "ProcessAgentFsnActivity";
            activitybind47.Path = "BusinessObjectSummary";
            this.updateQuanebexFallbackStatusAfterInventoryRecordClearedActivity1.Name = "updateQuanebexFallbackStatusAfterInventoryRecordClearedActivity1";
            this.updateQuanebexFallbackStatusAfterInventoryRecordClearedActivity1.SetBinding(UpdateQuanebexFallbackStatusAfterInventoryRecordClearedActivity.AgentInventorySummaryProperty, activitybind47);
            // 
            // UpdateInventoryLinkedCustomsActionJobTask
            // 
            activitybind48.Name = "ProcessAgentFsnActivity";
            activitybind48.Path = "BusinessObjectSummary";
            this.UpdateInventoryLinkedCustomsActionJobTask.Name = "UpdateInventoryLinkedCustomsActionJobTask";
            this.UpdateInventoryLinkedCustomsActionJobTask.SetBinding(UpdateInventoryLinkedCustomsActionJobTaskActivity.BusinessObjectSummaryProperty, activitybind48);
            // 
            // UpdateCcsukInventoryJobTaskStatus
            // 
            activitybind49.Name = "FindAgentInventoryFromFsnMessage";
            activitybind49.Path = "AgentInventorySummary";
            this.UpdateCcsukInventoryJobTaskStatus.Name = "UpdateCcsukInventoryJobTaskStatus";
            this.UpdateCcsukInventoryJobTaskStatus.SetBinding(UpdateCcsukInventoryJobTaskStatusActivity.BusinessObjectSummaryProperty, activitybind49);
            // 
            // PublishAgentInventoryModifiedEvent
            // 
            activitybind50.Name = "CreateAgentInventoryModifiedEventPayload";
            activitybind50.Path = "PayLoad";
            this.PublishAgentInventoryModifiedEvent.EventName = "agentInventoryModified";
            this.PublishAgentInventoryModifiedEvent.Name = "PublishAgentInventoryModifiedEvent";
            this.PublishAgentInventoryModifiedEvent.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind50);
            // 
            // CreateAgentInventoryModifiedEventPayload
            // 
            activitybind51.Name = "FindAgentInventoryFromFsnMessage";
            activitybind51.Path = "AgentInventorySummary";
            activitybind52.Name = "ProcessAgentFsnActivity";
            activitybind52.Path = "MessageLogId";
            this.CreateAgentInventoryModifiedEventPayload.MessageType = "CIMFSNFSN";
            this.CreateAgentInventoryModifiedEventPayload.Name = "CreateAgentInventoryModifiedEventPayload";
            this.CreateAgentInventoryModifiedEventPayload.SetBinding(CreateAgentInventoryModifiedActivity.AgentInventorySummaryProperty, activitybind51);
            this.CreateAgentInventoryModifiedEventPayload.SetBinding(CreateAgentInventoryModifiedActivity.MessageLogIdProperty, activitybind52);
            // 
            // CheckAndSetAgentInventoryFinalised
            // 
            activitybind53.Name = "ProcessAgentFsnActivity";
            activitybind53.Path = "BusinessObjectSummary";
            this.CheckAndSetAgentInventoryFinalised.Name = "CheckAndSetAgentInventoryFinalised";
            this.CheckAndSetAgentInventoryFinalised.SetBinding(SetAgentInventoryFinalisedActivity.AgentInventorySummaryProperty, activitybind53);
            // 
            // IsRecordCleared
            // 
            this.IsRecordCleared.Activities.Add(this.RecordIsCleared);
            this.IsRecordCleared.Activities.Add(this.RecordIsNotCleared);
            this.IsRecordCleared.Name = "IsRecordCleared";
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.CheckForLockedCache);
            this.FaultHandler.Activities.Add(this.ReThrowException);
            this.FaultHandler.FaultType = typeof(Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // CacheKeyWasSetBeforeRemoving
            // 
            this.CacheKeyWasSetBeforeRemoving.Activities.Add(this.RemoveValueFromCache);
            ruleconditionreference16.ConditionName = "CacheKeyWasSet";
            this.CacheKeyWasSetBeforeRemoving.Condition = ruleconditionreference16;
            this.CacheKeyWasSetBeforeRemoving.Name = "CacheKeyWasSetBeforeRemoving";
            // 
            // WorkflowNotSetToFinish
            // 
            this.WorkflowNotSetToFinish.Activities.Add(this.PublishGlobalNotificationFromId);
            this.WorkflowNotSetToFinish.Activities.Add(this.GetJobSummaryFromAgentInventory);
            this.WorkflowNotSetToFinish.Activities.Add(this.IsDeclarationAssociatedToJob);
            ruleconditionreference17.ConditionName = "WorkflowShouldNotFinish";
            this.WorkflowNotSetToFinish.Condition = ruleconditionreference17;
            this.WorkflowNotSetToFinish.Name = "WorkflowNotSetToFinish";
            // 
            // RecordWasNotFound
            // 
            this.RecordWasNotFound.Activities.Add(this.LogRecordNotFound);
            this.RecordWasNotFound.Activities.Add(this.SetWorkflowToFinish);
            this.RecordWasNotFound.Name = "RecordWasNotFound";
            // 
            // RecordWasFound
            // 
            this.RecordWasFound.Activities.Add(this.IsRecordCleared);
            this.RecordWasFound.Activities.Add(this.CheckAndSetAgentInventoryFinalised);
            this.RecordWasFound.Activities.Add(this.CreateAgentInventoryModifiedEventPayload);
            this.RecordWasFound.Activities.Add(this.PublishAgentInventoryModifiedEvent);
            this.RecordWasFound.Activities.Add(this.UpdateCcsukInventoryJobTaskStatus);
            this.RecordWasFound.Activities.Add(this.UpdateInventoryLinkedCustomsActionJobTask);
            this.RecordWasFound.Activities.Add(this.updateQuanebexFallbackStatusAfterInventoryRecordClearedActivity1);
            ruleconditionreference18.ConditionName = "WasRecordFound";
            this.RecordWasFound.Condition = ruleconditionreference18;
            this.RecordWasFound.Name = "RecordWasFound";
            // 
            // FaultHandlers
            // 
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            // 
            // cancellationHandlerActivity1
            // 
            this.cancellationHandlerActivity1.Name = "cancellationHandlerActivity1";
            // 
            // CheckCacheKeyWasSet
            // 
            this.CheckCacheKeyWasSet.Activities.Add(this.CacheKeyWasSetBeforeRemoving);
            this.CheckCacheKeyWasSet.Name = "CheckCacheKeyWasSet";
            // 
            // IsWorkflowSetToFinishHere
            // 
            this.IsWorkflowSetToFinishHere.Activities.Add(this.WorkflowNotSetToFinish);
            this.IsWorkflowSetToFinishHere.Name = "IsWorkflowSetToFinishHere";
            // 
            // PublishAgentFsnStatusContent
            // 
            activitybind54.Name = "FindAgentInventoryFromFsnMessage";
            activitybind54.Path = "AgentInventorySummary";
            this.PublishAgentFsnStatusContent.Name = "PublishAgentFsnStatusContent";
            this.PublishAgentFsnStatusContent.SetBinding(PublishAgentFsnStatusContentActivity.AgentInventorySummaryProperty, activitybind54);
            // 
            // WasRecordFound
            // 
            this.WasRecordFound.Activities.Add(this.RecordWasFound);
            this.WasRecordFound.Activities.Add(this.RecordWasNotFound);
            this.WasRecordFound.Name = "WasRecordFound";
            // 
            // FindAgentInventoryFromFsnMessage
            // 
            activitybind55.Name = "ProcessAgentFsnActivity";
            activitybind55.Path = "MessageToProcess";
            this.FindAgentInventoryFromFsnMessage.Gateway = "Ccsuk";
            this.FindAgentInventoryFromFsnMessage.Name = "FindAgentInventoryFromFsnMessage";
            this.FindAgentInventoryFromFsnMessage.SetBinding(FindAgentInventoryFromFsnMessageActivity.CimfsnMessageProperty, activitybind55);
            // 
            // LockCacheForCimfsnMessage
            // 
            this.LockCacheForCimfsnMessage.Name = "LockCacheForCimfsnMessage";
            activitybind56.Name = "ProcessAgentFsnActivity";
            activitybind56.Path = "MessageToProcess";
            this.LockCacheForCimfsnMessage.SetBinding(LockCacheForCuscarOrCimfsnMessageActivity.SourceMessageProperty, activitybind56);
            // 
            // ProcessAgentFsnActivity
            // 
            this.Activities.Add(this.LockCacheForCimfsnMessage);
            this.Activities.Add(this.FindAgentInventoryFromFsnMessage);
            this.Activities.Add(this.WasRecordFound);
            this.Activities.Add(this.PublishAgentFsnStatusContent);
            this.Activities.Add(this.IsWorkflowSetToFinishHere);
            this.Activities.Add(this.CheckCacheKeyWasSet);
            this.Activities.Add(this.cancellationHandlerActivity1);
            this.Activities.Add(this.FaultHandlers);
            this.Name = "ProcessAgentFsnActivity";
            this.CanModifyActivities = false;
        }

        #endregion
    }
}
