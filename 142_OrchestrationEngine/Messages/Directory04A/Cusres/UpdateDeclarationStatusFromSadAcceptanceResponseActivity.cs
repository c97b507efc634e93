/*
 * Sets the status of a declaration from a bound EDI message. The ICS code is read first, then one
 * branch of a long if/else chain updates the declaration. Execution has two steps:
 * GetIcsCodeFromMessage, then SetDeclarationStatus, whose branches are tested in order until one
 * condition holds. The first three branches use code conditions that load the declaration and
 * check export status-of-entry codes. The rest use named rule conditions. UnknownStatus has no
 * condition and only logs. Most branches update the status and then lock or unlock the
 * declaration, and every child is bound by name to DeclarationBusinessObjectSummary on this
 * activity.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Populators;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.CustomsWarehousing;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
    /// <summary>
    /// The nested validator below is attached here, so the checks on Message, PreviousIcsCode and
    /// DeclarationBusinessObjectSummary run whenever this activity is validated.
    /// </summary>
    [ActivityValidator(typeof(UpdateDeclarationStatusFromSadAcceptanceResponseActivity.UpdateDeclarationStatusFromSadAcceptanceResponseValidator))]
    public class UpdateDeclarationStatusFromSadAcceptanceResponseActivity : SequenceActivity
    {
        #region - - - Properties - - -
        
        /// <summary>
        /// Input EDI message. It reaches GetIcsCodeFromMessage only through the "Message" binding
        /// path set up in InitializeComponent. The validator rejects the activity unless this
        /// property is bound; a value assigned directly is not enough.
        /// </summary>
        public IEdiMessage Message
        {
            get { return (IEdiMessage)GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }

        /// <summary>
        /// The registered name comes from the Message lambda. The BindTo paths in
        /// InitializeComponent use the literal string "Message", so the two must stay equal.
        /// </summary>
        public static readonly DependencyProperty MessageProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateDeclarationStatusFromSadAcceptanceResponseActivity>(x => x.Message), typeof(IEdiMessage), typeof(UpdateDeclarationStatusFromSadAcceptanceResponseActivity));

        /// <summary>
        /// The declaration every child activity works on. Status updates, finalise and job
        /// activities bind to this summary, while lock, unlock and delete activities bind to its Id
        /// through the dotted path "DeclarationBusinessObjectSummary.Id".
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary DeclarationBusinessObjectSummary
        {
            get { return (BusinessObjectSummary)GetValue(DeclarationBusinessObjectSummaryProperty); }
            set { SetValue(DeclarationBusinessObjectSummaryProperty, value); }
        }

        public static readonly DependencyProperty DeclarationBusinessObjectSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateDeclarationStatusFromSadAcceptanceResponseActivity>(x => x.DeclarationBusinessObjectSummary), typeof(BusinessObjectSummary), typeof(UpdateDeclarationStatusFromSadAcceptanceResponseActivity));

        /// <summary>
        /// The validator accepts this property only when it is bound. An enum value can never be
        /// null, so a value assigned directly still produces error 5001.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public IcsCodeEnum PreviousIcsCode
        {
            get { return (IcsCodeEnum)GetValue(PreviousIcsCodeProperty); }
            set { SetValue(PreviousIcsCodeProperty, value); }
        }
        public static readonly DependencyProperty PreviousIcsCodeProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateDeclarationStatusFromSadAcceptanceResponseActivity>(x => x.PreviousIcsCode), typeof(IcsCodeEnum), typeof(UpdateDeclarationStatusFromSadAcceptanceResponseActivity));

        #endregion        

        #region - - - Set Variables - - -

        /// <summary>
        /// Starts false and is set true only by SetDeclarationDeleted. That happens at the end of
        /// the AcceptedAndCancelled and LodgedAndDeleted branches, after the delete activity in
        /// each has run.
        /// </summary>
        private bool declarationDeleted;
        public bool DeclarationDeleted
        {
            get { return declarationDeleted; }
            private set { declarationDeleted = value; }
        }

        /// <summary>
        /// Reads the output of the GetIcsCodeFromMessage child. It holds a value only once that
        /// child, which is the first in the sequence, has executed.
        /// </summary>
        public IcsCodeEnum CurrentIcsCode
        {
            get { return GetIcsCodeFromMessage.IcsCode; }
        }

        private BusinessObjectSummary depTask;
        public BusinessObjectSummary DepTask
        {
            get { return depTask; }
            private set { depTask = value; }
        }
        #endregion

        #region - - - Constructors - - -
        /// <summary>
        /// The whole child tree is built here, so each instance owns its own set of child
        /// activities.
        /// </summary>
        public UpdateDeclarationStatusFromSadAcceptanceResponseActivity()
        {
            InitializeComponent();
        }

        #endregion

        #region - - - Private Activities - - -
        /// <summary>
        /// Shared by both CodeActivity instances that follow a DeleteDeclarationActivity. This lets
        /// a caller see through DeclarationDeleted that the declaration no longer exists.
        /// </summary>
        private void SetDeclarationDeleted(object sender, EventArgs e)
        {
            DeclarationDeleted = true;
        }

        /// <summary>
        /// Creates a new persistence manager and loads the declaration on every call. When the
        /// SetDeclarationStatus chain reaches a rule-based branch, the declaration has been loaded
        /// once for each of the three export branches before it. The result is true only for a
        /// non-null, non-import declaration whose last SAD response has exactly codeToCheck as its
        /// status-of-entry code. For example, an export declaration whose last response carries "8"
        /// matches only the ExportAndSoe8 branch.
        /// </summary>
        private bool CheckForExportDeclarationAndSoe(string codeToCheck)
        {
            PersistenceManager persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            Declaration declaration = (Declaration)DeclarationBusinessObjectSummary.GetBusinessObject(persistenceManager);
            // The checks run left to right and stop early. A null or import declaration returns
            // false without touching SadHeader or its last response.
            bool order = !declaration.IsBusinessObjectNull() && !declaration.DeclarationType.IsImport &&
                         declaration.SadHeader
                                    .GetLastResponse()
                                    .StatusOfExportEntryCode == codeToCheck;
            return order;
        }

        /// <summary>
        /// These three handlers are the conditions of ExportAndSoe7, ExportAndSoeD and
        /// ExportAndSoe8. Each passes its literal code to the shared check and writes the outcome
        /// to e.Result, which the CodeCondition reads.
        /// </summary>
        private void CheckExportAndSoeSeven(object sender, ConditionalEventArgs e)
        {
            e.Result = CheckForExportDeclarationAndSoe("7");
        }

        private void CheckForExportAndSoeD(object sender, ConditionalEventArgs e)
        {
            e.Result = CheckForExportDeclarationAndSoe("D");
        }

        private void CheckExportAndSoeEight(object sender, ConditionalEventArgs e)
        {
            e.Result = CheckForExportDeclarationAndSoe("8");
        }
        #endregion

        #region - - - Activity Layout - - -

        /// <summary>
        /// Every BindTo(ThisActivityName, ...) resolves against an activity with this name. It must
        /// match the Name assigned at the end of InitializeComponent, or those bindings will not
        /// find this activity.
        /// </summary>
        private const string ThisActivityName = "UpdateDeclarationStatusFromSadAcceptanceResponseActivity";

        /// <summary>
        /// Child activity references, all created in InitializeComponent. Each field's Name string
        /// matches the field name, and some BindTo calls look children up by that string, such as
        /// "FinaliseOnSoe8" and "GetJobHeaderFromDeclaration".
        /// </summary>
        private GenerateDeclarationDepartureNotificationEventActivity GenerateDeclarationDepartureNotificationEvent;
        private PublishGlobalNotificationActivity PublishDeclarationDepartureNotificationActivity;
        private UpdateAgentInventoryStatusWhenHoldEntryCancelledActivity UpdateAgentInventoryStatusWhenHoldEntryCancelled;
        private UpdateDeclarationStatusActivity UpdateExportDeclarationToAcceptedAndQueried;
        private IfElseBranchActivity IgnoreIcsCode;
        private IfElseBranchActivity IcsCodeIsAcceptedAndQueried;
        private IfElseActivity CheckIcsCodeOverride;
        private LockOrUnlockDeclarationActivity UnlockExportDeclarationAcceptedAndQueriedDeclaration;
        private DisassociateStockRemovalsFromDeclarationActivity DisassociateStockRemovalsFromDeclaration;
        private FinaliseRemovalsAssociatedToDeclarationActivity FinaliseRemovalsAssociatedToDeclaration;
        private PublishEntityIdentiferActivity PublishJobUpdated;
        private SequenceActivity PublishEvents;
        private GetJobHeaderFromDeclarationActivity GetJobHeaderFromDeclaration;
        private ResetDeclarationJobTaskActivity ResetDeclarationJobTask;
        private IfElseBranchActivity DeclarationIsOnjob;
        private IfElseActivity IsDeclarationOnJob;
        private GetIcsCodeFromMessageActivity GetIcsCodeFromMessage;
        private UpdateDepStatusAndJobTaskActivity UpdateDepStatusOnSoeD;
        private FinaliseCustomsActionTaskActivity FinaliseOnSoeD;
        private LockOrUnlockDeclarationActivity LockAcceptedAndDepartedOnSoeD;
        private UpdateDeclarationStatusActivity AcceptedAndDepartedStatusOnSoeD;
        private FinaliseCustomsActionTaskActivity FinaliseOnSoe8;
        private LockOrUnlockDeclarationActivity LockAcceptedAndDepartedOnSoe8;
        private UpdateDeclarationStatusActivity AcceptedAndDepartedStatusOnSoe8;
        private IfElseBranchActivity ExportAndSoeD;
        private IfElseBranchActivity ExportAndSoe8;
        private FinaliseCustomsActionTaskActivity FinaliseOnDeparted;
        private FinaliseCustomsActionTaskActivity FinaliseOnDestroyed;
        private FinaliseCustomsActionTaskActivity FinaliseOnSeized;
        private FinaliseCustomsActionTaskActivity FinaliseOnQueensWarehouse;
        private IfElseBranchActivity ExportAndSoe7;
        private LockOrUnlockDeclarationActivity UnlockAcceptedAndPermittedDeclaration;
        private UpdateDeclarationStatusActivity PermittedToProgress;
        private EnterpriseLibraryLogTextActivity LogDeclarationStatusCannotBeResolved;
        private CodeActivity SetDeclarationDeletedAfterDeletion;
        private CodeActivity SetDeclarationDeletedAfterCancellation;
        private LockOrUnlockDeclarationActivity UnlockAcceptedDeclaration;
        private LockOrUnlockDeclarationActivity LockAcceptedAndCancellationRefusedDeclaration;
        private LockOrUnlockDeclarationActivity LockLodgedAndCancellationRefusedDeclaration;
        private LockOrUnlockDeclarationActivity LockAcceptedAndAwaitingCancellationDeclaration;
        private LockOrUnlockDeclarationActivity LockLodgedAndAwaitingCancellationDeclaration;
        private LockOrUnlockDeclarationActivity LockAwaitingDeletionDeclaration;
        private LockOrUnlockDeclarationActivity LockLodgedAndDetainedDeclaration;
        private LockOrUnlockDeclarationActivity UnlockLodgedAndQueriedDeclaration;
        private LockOrUnlockDeclarationActivity UnlockLodgedDeclaration;
        private LockOrUnlockDeclarationActivity LockClearedDeclaration;
        private LockOrUnlockDeclarationActivity LockDestroyedGoodsDeclaration;
        private LockOrUnlockDeclarationActivity LockSeizedDeclaration;
        private LockOrUnlockDeclarationActivity LockFinalisedDeclaration;
        private LockOrUnlockDeclarationActivity LockReleasedToWarehouseDeclaration;
        private LockOrUnlockDeclarationActivity LockDepartedDeclaration;
        private LockOrUnlockDeclarationActivity UnlockPermittedDeclaration;
        private LockOrUnlockDeclarationActivity UnlockQueriedDeclaration;
        private LockOrUnlockDeclarationActivity LockDetainedDeclaration;
        private DeleteDeclarationActivity DeleteCancelledDeclaration;
        private DeleteDeclarationActivity DeleteLodgedDeclaration;
        private UpdateDeclarationStatusActivity UpdateAcceptedDeclarationStatus;
        private UpdateDeclarationStatusActivity UpdateAcceptedAndCancellationRefusedDeclarationStatus;
        private UpdateDeclarationStatusActivity UpdateLodgedAndCancellationRefusedDeclarationStatus;
        private UpdateDeclarationStatusActivity UpdateAcceptedAndAwaitingCancellationDeclarationStatus;
        private UpdateDeclarationStatusActivity UpdateLodgedAndAwaitingCancellationDeclarationStatus;
        private UpdateDeclarationStatusActivity UpdateAwaitingDeletionDeclarationStatus;
        private UpdateDeclarationStatusActivity UpdateLodgedAndDetainedDeclarationStatus;
        private UpdateDeclarationStatusActivity UpdateLodgedAndQueriedDeclarationStatus;
        private UpdateDeclarationStatusActivity UpdateLodgedDeclarationStatus;
        private UpdateDeclarationStatusActivity UpdateClearedDeclarationStatus;
        private UpdateDeclarationStatusActivity UpdateDestroyedDeclarationStatus;
        private UpdateDeclarationStatusActivity UpdateSeizedDeclarationStatus;
        private UpdateDeclarationStatusActivity UpdateFinalisedDeclarationStatus;
        private UpdateDeclarationStatusActivity UpdateReleasedDeclarationStatus;
        private UpdateDeclarationStatusActivity UpdateDepartedDeclarationStatus;
        private UpdateDeclarationStatusActivity UpdatePermittedDeclarationStatus;
        private UpdateDeclarationStatusActivity UpdateQueriedDeclarationStatus;
        private UpdateDeclarationStatusActivity UpdateDetainedDeclarationStatus;
        private IfElseBranchActivity AcceptedAndDetained;
        private IfElseBranchActivity Accepted;
        private IfElseBranchActivity AcceptedAndPermittedToProgress;
        private IfElseBranchActivity AcceptedAndQueried;
        private IfElseBranchActivity AcceptedAndFinalised;
        private IfElseBranchActivity AcceptedAndReleasedToQueensWarehouse;
        private IfElseBranchActivity AcceptedAndCancelled;
        private IfElseBranchActivity AcceptedAndDeparted;
        private IfElseBranchActivity UnknownStatus;
        private IfElseBranchActivity AcceptedAndCancellationRefused;
        private IfElseBranchActivity LodgedAndCancellationRefused;
        private IfElseBranchActivity AcceptedAndAwaitingCancellation;
        private IfElseBranchActivity LodgedAndAwaitingCancellation;
        private IfElseBranchActivity LodgedAndDeleted;
        private IfElseBranchActivity LodgedAndAwaitingDeletion;
        private IfElseBranchActivity LodgeAndDetained;
        private IfElseBranchActivity LodgedAndQueried;
        private IfElseBranchActivity Lodged;
        private IfElseBranchActivity AcceptedAndCleared;
        private IfElseBranchActivity AcceptedAndDestroyed;
        private IfElseBranchActivity AcceptedAndSeized;
        private IfElseActivity SetDeclarationStatus;

        /// <summary>
        /// Builds the fixed child tree between CanModifyActivities true and false. Branches are
        /// added to SetDeclarationStatus in test order, so the export status-of-entry checks win
        /// over every rule branch, and UnknownStatus stays last. Inside ExportAndSoe7,
        /// CheckIcsCodeOverride sets AcceptedAndQueried when its rule holds and otherwise
        /// AcceptedAndPermittedToProgress, unlocking in both cases. Name bindings chain outputs:
        /// the departure event reads FinaliseOnSoe8's summary, and its payload feeds the publish
        /// step. PublishJobUpdated sends GetJobHeaderFromDeclaration's JobHeaderSummary, but only
        /// when the JobHasDeclaration rule holds.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            CanModifyActivities = true;

            GetIcsCodeFromMessage = new GetIcsCodeFromMessageActivity();
            GetIcsCodeFromMessage.Name = "GetIcsCodeFromMessage";
            GetIcsCodeFromMessage.SetBinding(GetIcsCodeFromMessageActivity.MessageProperty, BindTo(ThisActivityName, "Message"));

            // Export declaration with state of entry 7
            UpdateExportDeclarationToAcceptedAndQueried = CreateStatusUpdate("UpdateExportDeclarationToAcceptedAndQueried", DeclarationStatusEnum.AcceptedAndQueried);
            UnlockExportDeclarationAcceptedAndQueriedDeclaration = CreateLockOrUnlock("UnlockExportDeclarationAcceptedAndQueriedDeclaration", LockDeclarationEnum.Unlock);
            IcsCodeIsAcceptedAndQueried = CreateBranch("IcsCodeIsAcceptedAndQueried", CreateRuleCondition("AcceptedAndQueriedCondition"),
                UpdateExportDeclarationToAcceptedAndQueried, UnlockExportDeclarationAcceptedAndQueriedDeclaration);

            PermittedToProgress = CreateStatusUpdate("PermittedToProgress", DeclarationStatusEnum.AcceptedAndPermittedToProgress);
            UnlockAcceptedAndPermittedDeclaration = CreateLockOrUnlock("UnlockAcceptedAndPermittedDeclaration", LockDeclarationEnum.Unlock);
            IgnoreIcsCode = CreateBranch("IgnoreIcsCode", null, PermittedToProgress, UnlockAcceptedAndPermittedDeclaration);

            CheckIcsCodeOverride = new IfElseActivity();
            CheckIcsCodeOverride.Activities.Add(IcsCodeIsAcceptedAndQueried);
            CheckIcsCodeOverride.Activities.Add(IgnoreIcsCode);
            CheckIcsCodeOverride.Name = "CheckIcsCodeOverride";

            ExportAndSoe7 = CreateBranch("ExportAndSoe7", CreateCodeCondition(CheckExportAndSoeSeven), CheckIcsCodeOverride);

            // Export declaration with state of entry 8
            AcceptedAndDepartedStatusOnSoe8 = CreateStatusUpdate("AcceptedAndDepartedStatusOnSoe8", DeclarationStatusEnum.AcceptedAndDeparted);
            LockAcceptedAndDepartedOnSoe8 = CreateLockOrUnlock("LockAcceptedAndDepartedOnSoe8", LockDeclarationEnum.Lock);
            FinaliseOnSoe8 = CreateFinalise("FinaliseOnSoe8");

            GenerateDeclarationDepartureNotificationEvent = new GenerateDeclarationDepartureNotificationEventActivity();
            GenerateDeclarationDepartureNotificationEvent.Name = "GenerateDeclarationDepartureNotificationEvent";
            GenerateDeclarationDepartureNotificationEvent.SetBinding(GenerateDeclarationDepartureNotificationEventActivity.DeclarationSummaryProperty, BindTo("FinaliseOnSoe8", "DeclarationBusinessObjectSummary"));

            PublishDeclarationDepartureNotificationActivity = new PublishGlobalNotificationActivity();
            PublishDeclarationDepartureNotificationActivity.EventName = "declarationDepartureNotification";
            PublishDeclarationDepartureNotificationActivity.Name = "PublishDeclarationDepartureNotificationActivity";
            PublishDeclarationDepartureNotificationActivity.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, BindTo("GenerateDeclarationDepartureNotificationEvent", "EventPayload"));

            ExportAndSoe8 = CreateBranch("ExportAndSoe8", CreateCodeCondition(CheckExportAndSoeEight),
                AcceptedAndDepartedStatusOnSoe8, LockAcceptedAndDepartedOnSoe8, FinaliseOnSoe8,
                GenerateDeclarationDepartureNotificationEvent, PublishDeclarationDepartureNotificationActivity);

            // Export declaration with state of entry D
            AcceptedAndDepartedStatusOnSoeD = CreateStatusUpdate("AcceptedAndDepartedStatusOnSoeD", DeclarationStatusEnum.AcceptedAndDeparted);
            LockAcceptedAndDepartedOnSoeD = CreateLockOrUnlock("LockAcceptedAndDepartedOnSoeD", LockDeclarationEnum.Lock);
            FinaliseOnSoeD = CreateFinalise("FinaliseOnSoeD");

            UpdateDepStatusOnSoeD = new UpdateDepStatusAndJobTaskActivity();
            UpdateDepStatusOnSoeD.Name = "UpdateDepStatusOnSoeD";
            UpdateDepStatusOnSoeD.SetBinding(UpdateDepStatusAndJobTaskActivity.DeclarationSummaryProperty, BindTo(ThisActivityName, "DeclarationBusinessObjectSummary"));

            ExportAndSoeD = CreateBranch("ExportAndSoeD", CreateCodeCondition(CheckForExportAndSoeD),
                AcceptedAndDepartedStatusOnSoeD, LockAcceptedAndDepartedOnSoeD, FinaliseOnSoeD, UpdateDepStatusOnSoeD);

            // Accepted
            UpdateAcceptedDeclarationStatus = CreateStatusUpdate("UpdateAcceptedDeclarationStatus", DeclarationStatusEnum.Accepted);
            UnlockAcceptedDeclaration = CreateLockOrUnlock("UnlockAcceptedDeclaration", LockDeclarationEnum.Unlock);

            FinaliseRemovalsAssociatedToDeclaration = new FinaliseRemovalsAssociatedToDeclarationActivity();
            FinaliseRemovalsAssociatedToDeclaration.Name = "FinaliseRemovalsAssociatedToDeclaration";
            FinaliseRemovalsAssociatedToDeclaration.SetBinding(FinaliseRemovalsAssociatedToDeclarationActivity.DeclarationSummaryProperty, BindTo(ThisActivityName, "DeclarationBusinessObjectSummary"));

            Accepted = CreateBranch("Accepted", CreateRuleCondition("AcceptedCondition"),
                UpdateAcceptedDeclarationStatus, UnlockAcceptedDeclaration, FinaliseRemovalsAssociatedToDeclaration);

            // Accepted and detained
            UpdateDetainedDeclarationStatus = CreateStatusUpdate("UpdateDetainedDeclarationStatus", DeclarationStatusEnum.AcceptedAndDetained);
            LockDetainedDeclaration = CreateLockOrUnlock("LockDetainedDeclaration", LockDeclarationEnum.Lock);
            AcceptedAndDetained = CreateBranch("AcceptedAndDetained", CreateRuleCondition("AcceptedAndDetainedCondition"),
                UpdateDetainedDeclarationStatus, LockDetainedDeclaration);

            // Accepted and queried
            UpdateQueriedDeclarationStatus = CreateStatusUpdate("UpdateQueriedDeclarationStatus", DeclarationStatusEnum.AcceptedAndQueried);
            UnlockQueriedDeclaration = CreateLockOrUnlock("UnlockQueriedDeclaration", LockDeclarationEnum.Unlock);
            AcceptedAndQueried = CreateBranch("AcceptedAndQueried", CreateRuleCondition("AcceptedAndQueriedCondition"),
                UpdateQueriedDeclarationStatus, UnlockQueriedDeclaration);

            // Accepted and permitted to progress
            UpdatePermittedDeclarationStatus = CreateStatusUpdate("UpdatePermittedDeclarationStatus", DeclarationStatusEnum.AcceptedAndPermittedToProgress);
            UnlockPermittedDeclaration = CreateLockOrUnlock("UnlockPermittedDeclaration", LockDeclarationEnum.Unlock);
            AcceptedAndPermittedToProgress = CreateBranch("AcceptedAndPermittedToProgress", CreateRuleCondition("AcceptedAndPermittedToProgressCondition"),
                UpdatePermittedDeclarationStatus, UnlockPermittedDeclaration);

            // Accepted and departed
            UpdateDepartedDeclarationStatus = CreateStatusUpdate("UpdateDepartedDeclarationStatus", DeclarationStatusEnum.AcceptedAndDeparted);
            LockDepartedDeclaration = CreateLockOrUnlock("LockDepartedDeclaration", LockDeclarationEnum.Lock);
            FinaliseOnDeparted = CreateFinalise("FinaliseOnDeparted");
            AcceptedAndDeparted = CreateBranch("AcceptedAndDeparted", CreateRuleCondition("AcceptedAndDepartedCondition"),
                UpdateDepartedDeclarationStatus, LockDepartedDeclaration, FinaliseOnDeparted);

            // Accepted and cancelled
            DisassociateStockRemovalsFromDeclaration = new DisassociateStockRemovalsFromDeclarationActivity();
            DisassociateStockRemovalsFromDeclaration.Name = "DisassociateStockRemovalsFromDeclaration";
            DisassociateStockRemovalsFromDeclaration.SetBinding(DisassociateStockRemovalsFromDeclarationActivity.DeclarationSummaryProperty, BindTo(ThisActivityName, "DeclarationBusinessObjectSummary"));

            GetJobHeaderFromDeclaration = new GetJobHeaderFromDeclarationActivity();
            GetJobHeaderFromDeclaration.Name = "GetJobHeaderFromDeclaration";
            GetJobHeaderFromDeclaration.SetBinding(GetJobHeaderFromDeclarationActivity.DeclarationBusinessObjectSummaryProperty, BindTo(ThisActivityName, "DeclarationBusinessObjectSummary"));

            ResetDeclarationJobTask = new ResetDeclarationJobTaskActivity();
            ResetDeclarationJobTask.Name = "ResetDeclarationJobTask";
            ResetDeclarationJobTask.SetBinding(ResetDeclarationJobTaskActivity.DeclarationBusinessObjectSummaryProperty, BindTo(ThisActivityName, "DeclarationBusinessObjectSummary"));

            UpdateAgentInventoryStatusWhenHoldEntryCancelled = new UpdateAgentInventoryStatusWhenHoldEntryCancelledActivity();
            UpdateAgentInventoryStatusWhenHoldEntryCancelled.Name = "UpdateAgentInventoryStatusWhenHoldEntryCancelled";
            UpdateAgentInventoryStatusWhenHoldEntryCancelled.SetBinding(UpdateAgentInventoryStatusWhenHoldEntryCancelledActivity.DeclarationIdProperty, BindTo(ThisActivityName, "DeclarationBusinessObjectSummary.Id"));

            DeleteCancelledDeclaration = CreateDelete("DeleteCancelledDeclaration");

            SetDeclarationDeletedAfterCancellation = new CodeActivity();
            SetDeclarationDeletedAfterCancellation.Name = "SetDeclarationDeletedAfterCancellation";
            SetDeclarationDeletedAfterCancellation.ExecuteCode += SetDeclarationDeleted;

            PublishJobUpdated = new PublishEntityIdentiferActivity();
            PublishJobUpdated.EventName = "jobUpdated";
            PublishJobUpdated.Name = "PublishJobUpdated";
            PublishJobUpdated.SetBinding(PublishEntityIdentiferActivity.ContentToSendProperty, BindTo("GetJobHeaderFromDeclaration", "JobHeaderSummary"));

            PublishEvents = new SequenceActivity();
            PublishEvents.Activities.Add(PublishJobUpdated);
            PublishEvents.Name = "PublishEvents";

            DeclarationIsOnjob = CreateBranch("DeclarationIsOnjob", CreateRuleCondition("JobHasDeclaration"), PublishEvents);

            IsDeclarationOnJob = new IfElseActivity();
            IsDeclarationOnJob.Activities.Add(DeclarationIsOnjob);
            IsDeclarationOnJob.Name = "IsDeclarationOnJob";

            AcceptedAndCancelled = CreateBranch("AcceptedAndCancelled", CreateRuleCondition("AcceptedAndCancelledCondition"),
                DisassociateStockRemovalsFromDeclaration, GetJobHeaderFromDeclaration, ResetDeclarationJobTask,
                UpdateAgentInventoryStatusWhenHoldEntryCancelled, DeleteCancelledDeclaration,
                SetDeclarationDeletedAfterCancellation, IsDeclarationOnJob);

            // Accepted and released to the Queen's warehouse
            UpdateReleasedDeclarationStatus = CreateStatusUpdate("UpdateReleasedDeclarationStatus", DeclarationStatusEnum.AcceptedAndReleasedToQueenSWarehouse);
            LockReleasedToWarehouseDeclaration = CreateLockOrUnlock("LockReleasedToWarehouseDeclaration", LockDeclarationEnum.Lock);
            FinaliseOnQueensWarehouse = CreateFinalise("FinaliseOnQueensWarehouse");
            AcceptedAndReleasedToQueensWarehouse = CreateBranch("AcceptedAndReleasedToQueensWarehouse", CreateRuleCondition("AcceptedAndReleasedToQueensWarehouseCondition"),
                UpdateReleasedDeclarationStatus, LockReleasedToWarehouseDeclaration, FinaliseOnQueensWarehouse);

            // Accepted and finalised
            UpdateFinalisedDeclarationStatus = CreateStatusUpdate("UpdateFinalisedDeclarationStatus", DeclarationStatusEnum.AcceptedAndFinalised);
            LockFinalisedDeclaration = CreateLockOrUnlock("LockFinalisedDeclaration", LockDeclarationEnum.Lock);
            AcceptedAndFinalised = CreateBranch("AcceptedAndFinalised", CreateRuleCondition("AcceptedAndFinalisedCondition"),
                UpdateFinalisedDeclarationStatus, LockFinalisedDeclaration);

            // Accepted and seized
            UpdateSeizedDeclarationStatus = CreateStatusUpdate("UpdateSeizedDeclarationStatus", DeclarationStatusEnum.AcceptedAndSiezed);
            LockSeizedDeclaration = CreateLockOrUnlock("LockSeizedDeclaration", LockDeclarationEnum.Lock);
            FinaliseOnSeized = CreateFinalise("FinaliseOnSeized");
            AcceptedAndSeized = CreateBranch("AcceptedAndSeized", CreateRuleCondition("AcceptedAndSeizedCondition"),
                UpdateSeizedDeclarationStatus, LockSeizedDeclaration, FinaliseOnSeized);

            // Accepted and destroyed
            UpdateDestroyedDeclarationStatus = CreateStatusUpdate("UpdateDestroyedDeclarationStatus", DeclarationStatusEnum.AcceptedAndDestroyed);
            LockDestroyedGoodsDeclaration = CreateLockOrUnlock("LockDestroyedGoodsDeclaration", LockDeclarationEnum.Lock);
            FinaliseOnDestroyed = CreateFinalise("FinaliseOnDestroyed");
            AcceptedAndDestroyed = CreateBranch("AcceptedAndDestroyed", CreateRuleCondition("AcceptedAndDestroyedCondition"),
                UpdateDestroyedDeclarationStatus, LockDestroyedGoodsDeclaration, FinaliseOnDestroyed);

            // Accepted and cleared
            UpdateClearedDeclarationStatus = CreateStatusUpdate("UpdateClearedDeclarationStatus", DeclarationStatusEnum.AcceptedAndCleared);
            LockClearedDeclaration = CreateLockOrUnlock("LockClearedDeclaration", LockDeclarationEnum.Lock);
            AcceptedAndCleared = CreateBranch("AcceptedAndCleared", CreateRuleCondition("AcceptedAndClearedCondition"),
                UpdateClearedDeclarationStatus, LockClearedDeclaration);

            // Lodged
            UpdateLodgedDeclarationStatus = CreateStatusUpdate("UpdateLodgedDeclarationStatus", DeclarationStatusEnum.Lodged);
            UnlockLodgedDeclaration = CreateLockOrUnlock("UnlockLodgedDeclaration", LockDeclarationEnum.Unlock);
            Lodged = CreateBranch("Lodged", CreateRuleCondition("LodgedCondition"),
                UpdateLodgedDeclarationStatus, UnlockLodgedDeclaration);

            // Lodged and queried
            UpdateLodgedAndQueriedDeclarationStatus = CreateStatusUpdate("UpdateLodgedAndQueriedDeclarationStatus", DeclarationStatusEnum.LodgedAndQueried);
            UnlockLodgedAndQueriedDeclaration = CreateLockOrUnlock("UnlockLodgedAndQueriedDeclaration", LockDeclarationEnum.Unlock);
            LodgedAndQueried = CreateBranch("LodgedAndQueried", CreateRuleCondition("LodgedAndQueriedCondition"),
                UpdateLodgedAndQueriedDeclarationStatus, UnlockLodgedAndQueriedDeclaration);

            // Lodged and detained
            UpdateLodgedAndDetainedDeclarationStatus = CreateStatusUpdate("UpdateLodgedAndDetainedDeclarationStatus", DeclarationStatusEnum.LodgedAndDetained);
            LockLodgedAndDetainedDeclaration = CreateLockOrUnlock("LockLodgedAndDetainedDeclaration", LockDeclarationEnum.Lock);
            LodgeAndDetained = CreateBranch("LodgeAndDetained", CreateRuleCondition("LodgedAndDetainedCondition"),
                UpdateLodgedAndDetainedDeclarationStatus, LockLodgedAndDetainedDeclaration);

            // Lodged and awaiting deletion
            UpdateAwaitingDeletionDeclarationStatus = CreateStatusUpdate("UpdateAwaitingDeletionDeclarationStatus", DeclarationStatusEnum.LodgedAndAwaitingDeletion);
            LockAwaitingDeletionDeclaration = CreateLockOrUnlock("LockAwaitingDeletionDeclaration", LockDeclarationEnum.Lock);
            LodgedAndAwaitingDeletion = CreateBranch("LodgedAndAwaitingDeletion", CreateRuleCondition("LodgedAndAwaitingDeletionCondition"),
                UpdateAwaitingDeletionDeclarationStatus, LockAwaitingDeletionDeclaration);

            // Lodged and deleted
            DeleteLodgedDeclaration = CreateDelete("DeleteLodgedDeclaration");

            SetDeclarationDeletedAfterDeletion = new CodeActivity();
            SetDeclarationDeletedAfterDeletion.Name = "SetDeclarationDeletedAfterDeletion";
            SetDeclarationDeletedAfterDeletion.ExecuteCode += SetDeclarationDeleted;

            LodgedAndDeleted = CreateBranch("LodgedAndDeleted", CreateRuleCondition("LodgedAndDeletedCondition"),
                DeleteLodgedDeclaration, SetDeclarationDeletedAfterDeletion);

            // Lodged and awaiting cancellation
            UpdateLodgedAndAwaitingCancellationDeclarationStatus = CreateStatusUpdate("UpdateLodgedAndAwaitingCancellationDeclarationStatus", DeclarationStatusEnum.LodgedAndAwaitingCancellation);
            LockLodgedAndAwaitingCancellationDeclaration = CreateLockOrUnlock("LockLodgedAndAwaitingCancellationDeclaration", LockDeclarationEnum.Lock);
            LodgedAndAwaitingCancellation = CreateBranch("LodgedAndAwaitingCancellation", CreateRuleCondition("LodgedAndAwaitingCancellationCondition"),
                UpdateLodgedAndAwaitingCancellationDeclarationStatus, LockLodgedAndAwaitingCancellationDeclaration);

            // Accepted and awaiting cancellation
            UpdateAcceptedAndAwaitingCancellationDeclarationStatus = CreateStatusUpdate("UpdateAcceptedAndAwaitingCancellationDeclarationStatus", DeclarationStatusEnum.AcceptedAndAwaitingCancellation);
            LockAcceptedAndAwaitingCancellationDeclaration = CreateLockOrUnlock("LockAcceptedAndAwaitingCancellationDeclaration", LockDeclarationEnum.Lock);
            AcceptedAndAwaitingCancellation = CreateBranch("AcceptedAndAwaitingCancellation", CreateRuleCondition("AcceptedAndAwaitingCancellationCondition"),
                UpdateAcceptedAndAwaitingCancellationDeclarationStatus, LockAcceptedAndAwaitingCancellationDeclaration);

            // Lodged and cancellation refused
            UpdateLodgedAndCancellationRefusedDeclarationStatus = CreateStatusUpdate("UpdateLodgedAndCancellationRefusedDeclarationStatus", DeclarationStatusEnum.LodgedAndCancellationRefused);
            LockLodgedAndCancellationRefusedDeclaration = CreateLockOrUnlock("LockLodgedAndCancellationRefusedDeclaration", LockDeclarationEnum.Unlock);
            LodgedAndCancellationRefused = CreateBranch("LodgedAndCancellationRefused", CreateRuleCondition("LodgedAndCancellationRefusedCondition"),
                UpdateLodgedAndCancellationRefusedDeclarationStatus, LockLodgedAndCancellationRefusedDeclaration);

            // Accepted and cancellation refused
            UpdateAcceptedAndCancellationRefusedDeclarationStatus = CreateStatusUpdate("UpdateAcceptedAndCancellationRefusedDeclarationStatus", DeclarationStatusEnum.AcceptedAndCancellationRefused);
            LockAcceptedAndCancellationRefusedDeclaration = CreateLockOrUnlock("LockAcceptedAndCancellationRefusedDeclaration", LockDeclarationEnum.Lock);
            AcceptedAndCancellationRefused = CreateBranch("AcceptedAndCancellationRefused", CreateRuleCondition("AcceptedAndCancellationRefusedCondition"),
                UpdateAcceptedAndCancellationRefusedDeclarationStatus, LockAcceptedAndCancellationRefusedDeclaration);

            // Unknown status
            LogDeclarationStatusCannotBeResolved = new EnterpriseLibraryLogTextActivity();
            LogDeclarationStatusCannotBeResolved.LogPriority = Priority.Low;
            LogDeclarationStatusCannotBeResolved.Name = "LogDeclarationStatusCannotBeResolved";
            LogDeclarationStatusCannotBeResolved.TextToLog = "Declaration status can not be ascertained from the acceptance response";
            UnknownStatus = CreateBranch("UnknownStatus", null, LogDeclarationStatusCannotBeResolved);

            SetDeclarationStatus = new IfElseActivity();
            SetDeclarationStatus.Activities.Add(ExportAndSoe7);
            SetDeclarationStatus.Activities.Add(ExportAndSoe8);
            SetDeclarationStatus.Activities.Add(ExportAndSoeD);
            SetDeclarationStatus.Activities.Add(Accepted);
            SetDeclarationStatus.Activities.Add(AcceptedAndDetained);
            SetDeclarationStatus.Activities.Add(AcceptedAndQueried);
            SetDeclarationStatus.Activities.Add(AcceptedAndPermittedToProgress);
            SetDeclarationStatus.Activities.Add(AcceptedAndDeparted);
            SetDeclarationStatus.Activities.Add(AcceptedAndCancelled);
            SetDeclarationStatus.Activities.Add(AcceptedAndReleasedToQueensWarehouse);
            SetDeclarationStatus.Activities.Add(AcceptedAndFinalised);
            SetDeclarationStatus.Activities.Add(AcceptedAndSeized);
            SetDeclarationStatus.Activities.Add(AcceptedAndDestroyed);
            SetDeclarationStatus.Activities.Add(AcceptedAndCleared);
            SetDeclarationStatus.Activities.Add(Lodged);
            SetDeclarationStatus.Activities.Add(LodgedAndQueried);
            SetDeclarationStatus.Activities.Add(LodgeAndDetained);
            SetDeclarationStatus.Activities.Add(LodgedAndAwaitingDeletion);
            SetDeclarationStatus.Activities.Add(LodgedAndDeleted);
            SetDeclarationStatus.Activities.Add(LodgedAndAwaitingCancellation);
            SetDeclarationStatus.Activities.Add(AcceptedAndAwaitingCancellation);
            SetDeclarationStatus.Activities.Add(LodgedAndCancellationRefused);
            SetDeclarationStatus.Activities.Add(AcceptedAndCancellationRefused);
            SetDeclarationStatus.Activities.Add(UnknownStatus);
            SetDeclarationStatus.Name = "SetDeclarationStatus";

            Activities.Add(GetIcsCodeFromMessage);
            Activities.Add(SetDeclarationStatus);
            Name = ThisActivityName;
            CanModifyActivities = false;
        }

        /// <summary>
        /// Name identifies the activity to resolve and Path is a property path on it, which may be
        /// dotted, as in "DeclarationBusinessObjectSummary.Id". Both are plain strings and are not
        /// checked when the binding is created.
        /// </summary>
        private static ActivityBind BindTo(string activityName, string path)
        {
            ActivityBind bind = new ActivityBind();
            bind.Name = activityName;
            bind.Path = path;
            return bind;
        }

        /// <summary>
        /// Refers to a rule by name only. The rule's expression is not defined in this class, so a
        /// renamed or missing rule is not noticed when the reference is built.
        /// </summary>
        private static RuleConditionReference CreateRuleCondition(string conditionName)
        {
            RuleConditionReference condition = new RuleConditionReference();
            condition.ConditionName = conditionName;
            return condition;
        }

        /// <summary>
        /// The CodeCondition raises the handler each time the branch is evaluated. The handler's
        /// e.Result decides whether the branch runs.
        /// </summary>
        private static CodeCondition CreateCodeCondition(EventHandler<ConditionalEventArgs> handler)
        {
            CodeCondition condition = new CodeCondition();
            condition.Condition += handler;
            return condition;
        }

        /// <summary>
        /// Children are added in argument order, which is also the order they execute in. A null
        /// condition leaves the branch without one, so it acts as the else case. Both calls that
        /// pass null build the last branch of their IfElseActivity: IgnoreIcsCode and
        /// UnknownStatus.
        /// </summary>
        private static IfElseBranchActivity CreateBranch(string name, ActivityCondition condition, params Activity[] activities)
        {
            IfElseBranchActivity branch = new IfElseBranchActivity();
            foreach (Activity activity in activities)
                branch.Activities.Add(activity);
            if (condition != null)
                branch.Condition = condition;
            branch.Name = name;
            return branch;
        }

        /// <summary>
        /// Every status update made here has TerminateWorkflow set to false. Each one reads the
        /// declaration from this activity's summary, so all branches update the same declaration.
        /// </summary>
        private static UpdateDeclarationStatusActivity CreateStatusUpdate(string name, DeclarationStatusEnum status)
        {
            UpdateDeclarationStatusActivity activity = new UpdateDeclarationStatusActivity();
            activity.DeclarationStatus = status;
            activity.Name = name;
            activity.TerminateWorkflow = false;
            activity.SetBinding(UpdateDeclarationStatusActivity.DeclarationProperty, BindTo(ThisActivityName, "DeclarationBusinessObjectSummary"));
            return activity;
        }

        /// <summary>
        /// Binds the declaration Id through the dotted path. The requested lock state comes solely
        /// from the lockOrUnlock argument and not from the name passed in.
        /// </summary>
        private static LockOrUnlockDeclarationActivity CreateLockOrUnlock(string name, LockDeclarationEnum lockOrUnlock)
        {
            LockOrUnlockDeclarationActivity activity = new LockOrUnlockDeclarationActivity();
            activity.LockOrUnlock = lockOrUnlock;
            activity.Name = name;
            activity.SetBinding(LockOrUnlockDeclarationActivity.DeclarationIdProperty, BindTo(ThisActivityName, "DeclarationBusinessObjectSummary.Id"));
            return activity;
        }

        /// <summary>
        /// Finalise activities take the whole summary rather than its Id. FinaliseOnSoe8's bound
        /// summary is also the value the departure notification event reads.
        /// </summary>
        private static FinaliseCustomsActionTaskActivity CreateFinalise(string name)
        {
            FinaliseCustomsActionTaskActivity activity = new FinaliseCustomsActionTaskActivity();
            activity.Name = name;
            activity.SetBinding(FinaliseCustomsActionTaskActivity.DeclarationBusinessObjectSummaryProperty, BindTo(ThisActivityName, "DeclarationBusinessObjectSummary"));
            return activity;
        }

        /// <summary>
        /// Deletes by Id. Both callers place a CodeActivity running SetDeclarationDeleted directly
        /// after this activity in the same branch.
        /// </summary>
        private static DeleteDeclarationActivity CreateDelete(string name)
        {
            DeleteDeclarationActivity activity = new DeleteDeclarationActivity();
            activity.Name = name;
            activity.SetBinding(DeleteDeclarationActivity.DeclarationIdProperty, BindTo(ThisActivityName, "DeclarationBusinessObjectSummary.Id"));
            return activity;
        }
        #endregion

        #region - - - Validator - - -
        /// <summary>
        /// Adds property-binding errors to the base validation result.
        /// </summary>
        private class UpdateDeclarationStatusFromSadAcceptanceResponseValidator : ActivityValidator
        {
            /// <summary>
            /// Passing any other activity type is treated as a programming error: it throws rather
            /// than returning a validation error. Base validation runs first, and the three custom
            /// checks add errors to its collection.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                UpdateDeclarationStatusFromSadAcceptanceResponseActivity activity = obj as UpdateDeclarationStatusFromSadAcceptanceResponseActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(UpdateDeclarationStatusFromSadAcceptanceResponseActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null) // do not validate in composite activity designer
                {
                    CheckDeclarationBusinessObjectSummary(activity, errors);
                    CheckPreviousIcsCode(activity, errors);
                    CheckMessage(activity, errors);
                }

                return errors;
            }

            /// <summary>
            /// Passes when the summary has a value or a binding. This is looser than the checks for
            /// Message and PreviousIcsCode, which both require a binding. The error uses code 5001
            /// with isWarning false, so it is a real error.
            /// </summary>
            private static void CheckDeclarationBusinessObjectSummary(UpdateDeclarationStatusFromSadAcceptanceResponseActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DeclarationBusinessObjectSummary == null && activity.GetBinding(DeclarationBusinessObjectSummaryProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.DeclarationBusinessObjectSummary);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
            /// <summary>
            /// Only a binding is checked, because an enum property always holds some value and a
            /// null test would never fail.
            /// </summary>
            private static void CheckPreviousIcsCode(UpdateDeclarationStatusFromSadAcceptanceResponseActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(PreviousIcsCodeProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.PreviousIcsCode);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
            /// <summary>
            /// Requires a binding even when a message object has been assigned directly, since the
            /// child activity reads Message only through a binding.
            /// </summary>
            private static void CheckMessage(UpdateDeclarationStatusFromSadAcceptanceResponseActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(MessageProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.Message);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }
        #endregion
    }
}
