/*
 * Maps the customs response state of a declaration onto its stored declaration status as a
 * workflow sequence. Its single child is an if-else over 24 branches, tried top to bottom. First
 * come three code conditions for OLE declarations, keyed on the status-of-export-entry code of the
 * last acceptance response. Then come twenty named rule conditions, and last an unconditioned
 * fallback that only logs. A matched branch writes a status for DeclarationSummary and then locks
 * or unlocks the declaration, or it deletes the declaration and raises DeclarationDeleted. Cleared
 * declarations that are not OLE also publish a clearance notification.
 */
using System.CodeDom;
using System.Diagnostics;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;

using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;
using CusresUpdateDeclarationStatusActivity = CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationStatusActivity;
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    /// <summary>
    /// Composite activity whose whole child tree is built once in the constructor and bound to this
    /// instance's DeclarationSummary, so the summary must be set before the activity executes.
    /// </summary>
    public class UpdateDeclarationStatusFromIcsCodeActivity : SequenceActivity
    {
        #region Dependency Properties

        /// <summary>
        /// Input read by the whole tree. Its Id feeds the lock, delete and notification children,
        /// the summary itself feeds each status update, and the OLE conditions load the Declaration
        /// from it.
        /// </summary>
        public static readonly DependencyProperty DeclarationSummaryProperty = 
            DependencyProperty.Register(Utilities.GetMemberName<UpdateDeclarationStatusFromIcsCodeActivity>(x => x.DeclarationSummary),
            typeof(BusinessObjectSummary), typeof(UpdateDeclarationStatusFromIcsCodeActivity));

        public BusinessObjectSummary DeclarationSummary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(DeclarationSummaryProperty);
            }
            set
            {
                SetValue(DeclarationSummaryProperty, value);
            }
        }

        /// <summary>
        /// Registered under the name produced from the property expression rather than a literal
        /// string. Neither this nor PreviousIcsCode is read by the methods of this class; apart
        /// from the OLE checks, branch choice comes from the rule conditions named in
        /// InitializeComponent.
        /// </summary>
        public static readonly DependencyProperty IcsCodeProperty = 
            DependencyProperty.Register(Utilities.GetMemberName<UpdateDeclarationStatusFromIcsCodeActivity>(x => x.IcsCode),
            typeof(IcsCodeEnum), typeof(UpdateDeclarationStatusFromIcsCodeActivity));

        public IcsCodeEnum IcsCode
        {
            get
            {
                return (IcsCodeEnum)GetValue(IcsCodeProperty);
            }
            set
            {
                SetValue(IcsCodeProperty, value);
            }
        }

        public static DependencyProperty PreviousIcsCodeProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateDeclarationStatusFromIcsCodeActivity>(x => x.PreviousIcsCode),
            typeof(IcsCodeEnum), typeof(UpdateDeclarationStatusFromIcsCodeActivity));

        public IcsCodeEnum PreviousIcsCode
        {
            get
            {
                return (IcsCodeEnum)GetValue(PreviousIcsCodeProperty);
            }
            set
            {
                SetValue(PreviousIcsCodeProperty, value);
            }
        }

        #endregion

        #region Activities

        /// <summary>
        /// The publish step gets its content through an ActivityBind that names this child by its
        /// Name string and reads its Payload path. Changing that Name in InitializeComponent would
        /// break the binding.
        /// </summary>
        private GenerateDeclarationClearanceNotificationInternalPayloadActivity generateDeclarationClearanceNotificationInternalPayloadActivity1;
        private IfElseBranchActivity DeclarationIsNotOle;
        private IfElseActivity IsDeclarationOle;
        private PublishGlobalNotificationActivity PublishNotificationActivity;
        private LockOrUnlockDeclarationActivity LockDepartedOleDeclarationOnSoeD;
        private CusresUpdateDeclarationStatusActivity UpdatedDepartedOleDeclarationStatusOnSoeD;
        private LockOrUnlockDeclarationActivity LockDepartedOleDeclarationOnSoe8;
        private CusresUpdateDeclarationStatusActivity UpdateDepartedOleDeclarationStatusOnSoe8;
        private LockOrUnlockDeclarationActivity UnlockPermittedOleDeclaration;
        private CusresUpdateDeclarationStatusActivity UpdatePermittedOleDeclarationStatus;
        private IfElseBranchActivity OleDeclarationAndSoeD;
        private IfElseBranchActivity OleDeclarationAndSoe8;
        private IfElseBranchActivity OleDeclarationAndSoe7;
        private EnterpriseLibraryLogTextActivity LogDeclarationStatusCannotBeResolved;
        private LockOrUnlockDeclarationActivity LockAcceptedAndCancellationRefusedDeclaration;
        private CusresUpdateDeclarationStatusActivity UpdateAcceptedAndCancellationRefusedDeclarationStatus;
        private LockOrUnlockDeclarationActivity LockLodgedAndCancellationRefusedDeclaration;
        private CusresUpdateDeclarationStatusActivity UpdateLodgedAndCancellationRefusedDeclarationStatus;
        private LockOrUnlockDeclarationActivity LockAcceptedAndAwaitingCancellationDeclaration;
        private CusresUpdateDeclarationStatusActivity UpdateAcceptedAndAwaitingCancellationDeclarationStatus;
        private LockOrUnlockDeclarationActivity LockLodgedAndAwaitingCancellationDeclaration;
        private CusresUpdateDeclarationStatusActivity UpdateLodgedAndAwaitingCancellationDeclarationStatus;
        private CodeActivity SetDeclarationDeletedAfterDeletion;
        private DeleteDeclarationActivity DeleteLodgedDeclaration;
        private LockOrUnlockDeclarationActivity LockAwaitingDeletionDeclaration;
        private CusresUpdateDeclarationStatusActivity UpdateAwaitingDeletionDeclarationStatus;
        private LockOrUnlockDeclarationActivity LockLodgedAndDetainedDeclaration;
        private CusresUpdateDeclarationStatusActivity UpdateLodgedAndDetainedDeclarationStatus;
        private LockOrUnlockDeclarationActivity UnlockLodgedAndQueriedDeclaration;
        private CusresUpdateDeclarationStatusActivity UpdateLodgedAndQueriedDeclarationStatus;
        private LockOrUnlockDeclarationActivity UnlockLodgedDeclaration;
        private CusresUpdateDeclarationStatusActivity UpdateLodgedDeclarationStatus;
        private LockOrUnlockDeclarationActivity LockClearedDeclaration;
        private CusresUpdateDeclarationStatusActivity UpdateClearedDeclarationStatus;
        private LockOrUnlockDeclarationActivity LockDestroyedGoodsDeclaration;
        private CusresUpdateDeclarationStatusActivity UpdateDestroyedDeclarationStatus;
        private LockOrUnlockDeclarationActivity LockSeizedDeclaration;
        private CusresUpdateDeclarationStatusActivity UpdateSeizedDeclarationStatus;
        private LockOrUnlockDeclarationActivity LockFinalisedDeclaration;
        private CusresUpdateDeclarationStatusActivity UpdateFinalisedDeclarationStatus;
        private LockOrUnlockDeclarationActivity LockReleasedToWarehouseDeclaration;
        private CusresUpdateDeclarationStatusActivity UpdateReleasedDeclarationStatus;
        private CodeActivity SetDeclarationDeletedAfterCancellation;
        private DeleteDeclarationActivity DeleteCancelledDeclaration;
        private LockOrUnlockDeclarationActivity LockDepartedDeclaration;
        private CusresUpdateDeclarationStatusActivity UpdateDepartedDeclarationStatus;
        private LockOrUnlockDeclarationActivity UnlockPermittedDeclaration;
        private CusresUpdateDeclarationStatusActivity UpdatePermittedDeclarationStatus;
        private LockOrUnlockDeclarationActivity UnlockQueriedDeclaration;
        private CusresUpdateDeclarationStatusActivity UpdateQueriedDeclarationStatus;
        private LockOrUnlockDeclarationActivity LockDetainedDeclaration;
        private CusresUpdateDeclarationStatusActivity UpdateDetainedDeclarationStatus;
        private LockOrUnlockDeclarationActivity UnlockAcceptedDeclaration;
        private CusresUpdateDeclarationStatusActivity UpdateAcceptedDeclarationStatus;
        /// <summary>
        /// Last branch and the only one with no condition, so it acts as the else case. It writes
        /// no status, takes no lock and deletes nothing; it just logs at medium priority.
        /// </summary>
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
        private IfElseBranchActivity AcceptedAndFinalised;
        private IfElseBranchActivity AcceptedAndReleasedToQueensWarehouse;
        private IfElseBranchActivity AcceptedAndCancelled;
        private IfElseBranchActivity AcceptedAndDeparted;
        private IfElseBranchActivity AcceptedAndPermittedToProgress;
        private IfElseBranchActivity AcceptedAndQueried;
        private IfElseBranchActivity AcceptedAndDetained;
        private IfElseBranchActivity Accepted;
        /// <summary>
        /// Child order matters. IfElseActivity runs only the first branch whose condition is true,
        /// so the three OLE code checks take precedence over any rule condition that would also
        /// match.
        /// </summary>
        private IfElseActivity SetDeclarationStatus;

        #endregion

        /// <summary>
        /// Builds and wires the child tree; CanModifyActivities is held true only while it is
        /// assembled.
        /// </summary>
        public UpdateDeclarationStatusFromIcsCodeActivity()
        {
            InitializeComponent();
        }

        private void CheckOleAndSoeSeven(object sender, ConditionalEventArgs e)
        {
            // Code 7 selects AcceptedAndPermittedToProgress followed by an unlock.
            e.Result = CheckForOleDeclarationAndSoe("7");
        }

        private void CheckOleAndSoeEight(object sender, ConditionalEventArgs e)
        {
            // Code 8 and code D both select AcceptedAndDeparted followed by a lock.
            e.Result = CheckForOleDeclarationAndSoe("8");
        }

        private void CheckOleAndSoeD(object sender, ConditionalEventArgs e)
        {
            e.Result = CheckForOleDeclarationAndSoe("D");
        }

        /// <summary>
        /// Shared test for the three OLE branches. Each call creates a new persistence manager and
        /// reloads the declaration, so an OLE declaration matching none of the codes is loaded
        /// three times before the rule conditions run. Example: a last acceptance response with
        /// code "d" matches codeToCheck "D", because the comparison ignores case under the current
        /// culture.
        /// </summary>
        private bool CheckForOleDeclarationAndSoe(string codeToCheck)
        {
            var persistenceManagerFactory = new PersistenceManagerFactory();
            var persistenceManager = persistenceManagerFactory.CreatePersistenceManager();
            var declaration = (Declaration)DeclarationSummary.GetBusinessObject(persistenceManager);
            // A declaration that is not OLE returns false here, before OfflineEntry is touched.
            if (declaration.DeclarationType != DeclarationTypeDataRow.OLE(persistenceManager))
            {
                return false;
            }
            var lastAcceptanceResponse = declaration.OfflineEntry.GetLastAcceptanceResponse();
            // A null status-of-export-entry yields false instead of reading its Code.
            return !BusinessObjectFunctions.IsBusinessObjectNull(lastAcceptanceResponse.StatusOfExportEntry)
                  && codeToCheck.Equals(lastAcceptanceResponse.StatusOfExportEntry.Code, System.StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Handler for both delete branches. It runs after the DeleteDeclarationActivity sibling in
        /// the same branch, so the flag is raised only once that step has completed.
        /// </summary>
        private void SetDeclarationDeleted(object sender, System.EventArgs e)
        {
            DeclarationDeleted = true;
        }

        /// <summary>
        /// Condition of the lone branch inside IsDeclarationOle, which sits in the
        /// AcceptedAndCleared branch after the lock. When true, the clearance payload is built from
        /// DeclarationSummary.Id and published as declarationClearanceNotification; when false,
        /// both are skipped because there is no else branch.
        /// </summary>
        private void CheckDeclarationTypeIsNotOle(object sender, ConditionalEventArgs e)
        {
            bool notOleData = false;
            var persistenceManagerFactory = new PersistenceManagerFactory();
            var persistenceManager = persistenceManagerFactory.CreatePersistenceManager();
            var declaration = (Declaration)DeclarationSummary.GetBusinessObject(persistenceManager);
            if (declaration.DeclarationType != DeclarationTypeDataRow.OLE(persistenceManager))
            { notOleData = true; }
            e.Result = notOleData;
        }

        /// <summary>
        /// False for a new instance. It is set true only by the AcceptedAndCancelled and
        /// LodgedAndDeleted branches after their delete step, so a caller can read it once
        /// execution ends.
        /// </summary>
        public bool DeclarationDeleted { get; private set; }

        /// <summary>
        /// Every status update has TerminateWorkflow set to false and runs before its lock or
        /// unlock sibling. Branches for Accepted, Lodged, the two Queried states and the two
        /// PermittedToProgress states unlock the declaration; every other status branch locks it.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind activitybind1 = new ActivityBind();
            ActivityBind activitybind2 = new ActivityBind();
            CodeCondition codecondition1 = new CodeCondition();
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
            ActivityBind activitybind38 = new ActivityBind();
            ActivityBind activitybind39 = new ActivityBind();
            ActivityBind activitybind40 = new ActivityBind();
            ActivityBind activitybind41 = new ActivityBind();
            ActivityBind activitybind42 = new ActivityBind();
            ActivityBind activitybind43 = new ActivityBind();
            ActivityBind activitybind44 = new ActivityBind();
            ActivityBind activitybind45 = new ActivityBind();
            ActivityBind activitybind46 = new ActivityBind();
            RuleConditionReference ruleconditionreference1 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference2 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference3 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference4 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference5 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference6 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference7 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference8 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference9 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference10 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference11 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference12 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference13 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference14 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference15 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference16 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference17 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference18 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference19 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference20 = new RuleConditionReference();
            CodeCondition codecondition2 = new CodeCondition();
            CodeCondition codecondition3 = new CodeCondition();
            CodeCondition codecondition4 = new CodeCondition();
            this.PublishNotificationActivity = new PublishGlobalNotificationActivity();
            this.generateDeclarationClearanceNotificationInternalPayloadActivity1 = new GenerateDeclarationClearanceNotificationInternalPayloadActivity();
            this.DeclarationIsNotOle = new IfElseBranchActivity();
            this.LogDeclarationStatusCannotBeResolved = new EnterpriseLibraryLogTextActivity();
            this.LockAcceptedAndCancellationRefusedDeclaration = new LockOrUnlockDeclarationActivity();
            this.UpdateAcceptedAndCancellationRefusedDeclarationStatus = new CusresUpdateDeclarationStatusActivity();
            this.LockLodgedAndCancellationRefusedDeclaration = new LockOrUnlockDeclarationActivity();
            this.UpdateLodgedAndCancellationRefusedDeclarationStatus = new CusresUpdateDeclarationStatusActivity();
            this.LockAcceptedAndAwaitingCancellationDeclaration = new LockOrUnlockDeclarationActivity();
            this.UpdateAcceptedAndAwaitingCancellationDeclarationStatus = new CusresUpdateDeclarationStatusActivity();
            this.LockLodgedAndAwaitingCancellationDeclaration = new LockOrUnlockDeclarationActivity();
            this.UpdateLodgedAndAwaitingCancellationDeclarationStatus = new CusresUpdateDeclarationStatusActivity();
            this.SetDeclarationDeletedAfterDeletion = new CodeActivity();
            this.DeleteLodgedDeclaration = new DeleteDeclarationActivity();
            this.LockAwaitingDeletionDeclaration = new LockOrUnlockDeclarationActivity();
            this.UpdateAwaitingDeletionDeclarationStatus = new CusresUpdateDeclarationStatusActivity();
            this.LockLodgedAndDetainedDeclaration = new LockOrUnlockDeclarationActivity();
            this.UpdateLodgedAndDetainedDeclarationStatus = new CusresUpdateDeclarationStatusActivity();
            this.UnlockLodgedAndQueriedDeclaration = new LockOrUnlockDeclarationActivity();
            this.UpdateLodgedAndQueriedDeclarationStatus = new CusresUpdateDeclarationStatusActivity();
            this.UnlockLodgedDeclaration = new LockOrUnlockDeclarationActivity();
            this.UpdateLodgedDeclarationStatus = new CusresUpdateDeclarationStatusActivity();
            this.IsDeclarationOle = new IfElseActivity();
            this.LockClearedDeclaration = new LockOrUnlockDeclarationActivity();
            this.UpdateClearedDeclarationStatus = new CusresUpdateDeclarationStatusActivity();
            this.LockDestroyedGoodsDeclaration = new LockOrUnlockDeclarationActivity();
            this.UpdateDestroyedDeclarationStatus = new CusresUpdateDeclarationStatusActivity();
            this.LockSeizedDeclaration = new LockOrUnlockDeclarationActivity();
            this.UpdateSeizedDeclarationStatus = new CusresUpdateDeclarationStatusActivity();
            this.LockFinalisedDeclaration = new LockOrUnlockDeclarationActivity();
            this.UpdateFinalisedDeclarationStatus = new CusresUpdateDeclarationStatusActivity();
            this.LockReleasedToWarehouseDeclaration = new LockOrUnlockDeclarationActivity();
            this.UpdateReleasedDeclarationStatus = new CusresUpdateDeclarationStatusActivity();
            this.SetDeclarationDeletedAfterCancellation = new CodeActivity();
            this.DeleteCancelledDeclaration = new DeleteDeclarationActivity();
            this.LockDepartedDeclaration = new LockOrUnlockDeclarationActivity();
            this.UpdateDepartedDeclarationStatus = new CusresUpdateDeclarationStatusActivity();
            this.UnlockPermittedDeclaration = new LockOrUnlockDeclarationActivity();
            this.UpdatePermittedDeclarationStatus = new CusresUpdateDeclarationStatusActivity();
            this.UnlockQueriedDeclaration = new LockOrUnlockDeclarationActivity();
            this.UpdateQueriedDeclarationStatus = new CusresUpdateDeclarationStatusActivity();
            this.LockDetainedDeclaration = new LockOrUnlockDeclarationActivity();
            this.UpdateDetainedDeclarationStatus = new CusresUpdateDeclarationStatusActivity();
            this.UnlockAcceptedDeclaration = new LockOrUnlockDeclarationActivity();
            this.UpdateAcceptedDeclarationStatus = new CusresUpdateDeclarationStatusActivity();
            this.LockDepartedOleDeclarationOnSoeD = new LockOrUnlockDeclarationActivity();
            this.UpdatedDepartedOleDeclarationStatusOnSoeD = new CusresUpdateDeclarationStatusActivity();
            this.LockDepartedOleDeclarationOnSoe8 = new LockOrUnlockDeclarationActivity();
            this.UpdateDepartedOleDeclarationStatusOnSoe8 = new CusresUpdateDeclarationStatusActivity();
            this.UnlockPermittedOleDeclaration = new LockOrUnlockDeclarationActivity();
            this.UpdatePermittedOleDeclarationStatus = new CusresUpdateDeclarationStatusActivity();
            this.UnknownStatus = new IfElseBranchActivity();
            this.AcceptedAndCancellationRefused = new IfElseBranchActivity();
            this.LodgedAndCancellationRefused = new IfElseBranchActivity();
            this.AcceptedAndAwaitingCancellation = new IfElseBranchActivity();
            this.LodgedAndAwaitingCancellation = new IfElseBranchActivity();
            this.LodgedAndDeleted = new IfElseBranchActivity();
            this.LodgedAndAwaitingDeletion = new IfElseBranchActivity();
            this.LodgeAndDetained = new IfElseBranchActivity();
            this.LodgedAndQueried = new IfElseBranchActivity();
            this.Lodged = new IfElseBranchActivity();
            this.AcceptedAndCleared = new IfElseBranchActivity();
            this.AcceptedAndDestroyed = new IfElseBranchActivity();
            this.AcceptedAndSeized = new IfElseBranchActivity();
            this.AcceptedAndFinalised = new IfElseBranchActivity();
            this.AcceptedAndReleasedToQueensWarehouse = new IfElseBranchActivity();
            this.AcceptedAndCancelled = new IfElseBranchActivity();
            this.AcceptedAndDeparted = new IfElseBranchActivity();
            this.AcceptedAndPermittedToProgress = new IfElseBranchActivity();
            this.AcceptedAndQueried = new IfElseBranchActivity();
            this.AcceptedAndDetained = new IfElseBranchActivity();
            this.Accepted = new IfElseBranchActivity();
            this.OleDeclarationAndSoeD = new IfElseBranchActivity();
            this.OleDeclarationAndSoe8 = new IfElseBranchActivity();
            this.OleDeclarationAndSoe7 = new IfElseBranchActivity();
            this.SetDeclarationStatus = new IfElseActivity();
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
            activitybind2.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind2.Path = "DeclarationSummary.Id";
            this.generateDeclarationClearanceNotificationInternalPayloadActivity1.Name = "generateDeclarationClearanceNotificationInternalPayloadActivity1";
            this.generateDeclarationClearanceNotificationInternalPayloadActivity1.Payload = null;
            this.generateDeclarationClearanceNotificationInternalPayloadActivity1.SetBinding(GenerateDeclarationClearanceNotificationInternalPayloadActivity.DeclarationIdProperty, activitybind2);
            // 
            // DeclarationIsNotOle
            // 
            this.DeclarationIsNotOle.Activities.Add(this.generateDeclarationClearanceNotificationInternalPayloadActivity1);
            this.DeclarationIsNotOle.Activities.Add(this.PublishNotificationActivity);
            codecondition1.Condition += new System.EventHandler<ConditionalEventArgs>(this.CheckDeclarationTypeIsNotOle);
            this.DeclarationIsNotOle.Condition = codecondition1;
            this.DeclarationIsNotOle.Name = "DeclarationIsNotOle";
            // 
            // LogDeclarationStatusCannotBeResolved
            // 
            this.LogDeclarationStatusCannotBeResolved.LogPriority = Priority.Medium;
            this.LogDeclarationStatusCannotBeResolved.Name = "LogDeclarationStatusCannotBeResolved";
            this.LogDeclarationStatusCannotBeResolved.TextToLog = "Declaration status can not be ascertained from the acceptance response";
            // 
            // LockAcceptedAndCancellationRefusedDeclaration
            // 
            activitybind3.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind3.Path = "DeclarationSummary.Id";
            this.LockAcceptedAndCancellationRefusedDeclaration.LockOrUnlock = LockDeclarationEnum.Lock;
            this.LockAcceptedAndCancellationRefusedDeclaration.Name = "LockAcceptedAndCancellationRefusedDeclaration";
            this.LockAcceptedAndCancellationRefusedDeclaration.SetBinding(LockOrUnlockDeclarationActivity.DeclarationIdProperty, activitybind3);
            // 
            // UpdateAcceptedAndCancellationRefusedDeclarationStatus
            // 
            activitybind4.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind4.Path = "DeclarationSummary";
            this.UpdateAcceptedAndCancellationRefusedDeclarationStatus.DeclarationStatus = DeclarationStatusEnum.AcceptedAndCancellationRefused;
            this.UpdateAcceptedAndCancellationRefusedDeclarationStatus.Name = "UpdateAcceptedAndCancellationRefusedDeclarationStatus";
            this.UpdateAcceptedAndCancellationRefusedDeclarationStatus.TerminateWorkflow = false;
            this.UpdateAcceptedAndCancellationRefusedDeclarationStatus.SetBinding(CusresUpdateDeclarationStatusActivity.DeclarationProperty, activitybind4);
            // 
            // LockLodgedAndCancellationRefusedDeclaration
            // 
            activitybind5.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind5.Path = "DeclarationSummary.Id";
            this.LockLodgedAndCancellationRefusedDeclaration.LockOrUnlock = LockDeclarationEnum.Lock;
            this.LockLodgedAndCancellationRefusedDeclaration.Name = "LockLodgedAndCancellationRefusedDeclaration";
            this.LockLodgedAndCancellationRefusedDeclaration.SetBinding(LockOrUnlockDeclarationActivity.DeclarationIdProperty, activitybind5);
            // 
            // UpdateLodgedAndCancellationRefusedDeclarationStatus
            // 
            activitybind6.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind6.Path = "DeclarationSummary";
            this.UpdateLodgedAndCancellationRefusedDeclarationStatus.DeclarationStatus = DeclarationStatusEnum.LodgedAndCancellationRefused;
            this.UpdateLodgedAndCancellationRefusedDeclarationStatus.Name = "UpdateLodgedAndCancellationRefusedDeclarationStatus";
            this.UpdateLodgedAndCancellationRefusedDeclarationStatus.TerminateWorkflow = false;
            this.UpdateLodgedAndCancellationRefusedDeclarationStatus.SetBinding(CusresUpdateDeclarationStatusActivity.DeclarationProperty, activitybind6);
            // 
            // LockAcceptedAndAwaitingCancellationDeclaration
            // 
            activitybind7.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind7.Path = "DeclarationSummary.Id";
            this.LockAcceptedAndAwaitingCancellationDeclaration.LockOrUnlock = LockDeclarationEnum.Lock;
            this.LockAcceptedAndAwaitingCancellationDeclaration.Name = "LockAcceptedAndAwaitingCancellationDeclaration";
            this.LockAcceptedAndAwaitingCancellationDeclaration.SetBinding(LockOrUnlockDeclarationActivity.DeclarationIdProperty, activitybind7);
            // 
            // UpdateAcceptedAndAwaitingCancellationDeclarationStatus
            // 
            activitybind8.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind8.Path = "DeclarationSummary";
            this.UpdateAcceptedAndAwaitingCancellationDeclarationStatus.DeclarationStatus = DeclarationStatusEnum.AcceptedAndAwaitingCancellation;
            this.UpdateAcceptedAndAwaitingCancellationDeclarationStatus.Name = "UpdateAcceptedAndAwaitingCancellationDeclarationStatus";
            this.UpdateAcceptedAndAwaitingCancellationDeclarationStatus.TerminateWorkflow = false;
            this.UpdateAcceptedAndAwaitingCancellationDeclarationStatus.SetBinding(CusresUpdateDeclarationStatusActivity.DeclarationProperty, activitybind8);
            // 
            // LockLodgedAndAwaitingCancellationDeclaration
            // 
            activitybind9.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind9.Path = "DeclarationSummary.Id";
            this.LockLodgedAndAwaitingCancellationDeclaration.LockOrUnlock = LockDeclarationEnum.Lock;
            this.LockLodgedAndAwaitingCancellationDeclaration.Name = "LockLodgedAndAwaitingCancellationDeclaration";
            this.LockLodgedAndAwaitingCancellationDeclaration.SetBinding(LockOrUnlockDeclarationActivity.DeclarationIdProperty, activitybind9);
            // 
            // UpdateLodgedAndAwaitingCancellationDeclarationStatus
            // 
            activitybind10.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind10.Path = "DeclarationSummary";
            this.UpdateLodgedAndAwaitingCancellationDeclarationStatus.DeclarationStatus = DeclarationStatusEnum.LodgedAndAwaitingCancellation;
            this.UpdateLodgedAndAwaitingCancellationDeclarationStatus.Name = "UpdateLodgedAndAwaitingCancellationDeclarationStatus";
            this.UpdateLodgedAndAwaitingCancellationDeclarationStatus.TerminateWorkflow = false;
            this.UpdateLodgedAndAwaitingCancellationDeclarationStatus.SetBinding(CusresUpdateDeclarationStatusActivity.DeclarationProperty, activitybind10);
            // 
            // SetDeclarationDeletedAfterDeletion
            // 
            this.SetDeclarationDeletedAfterDeletion.Name = "SetDeclarationDeletedAfterDeletion";
            this.SetDeclarationDeletedAfterDeletion.ExecuteCode += new System.EventHandler(this.SetDeclarationDeleted);
            // 
            // DeleteLodgedDeclaration
            // 
            activitybind11.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind11.Path = "DeclarationSummary.Id";
            this.DeleteLodgedDeclaration.Name = "DeleteLodgedDeclaration";
            this.DeleteLodgedDeclaration.SetBinding(DeleteDeclarationActivity.DeclarationIdProperty, activitybind11);
            // 
            // LockAwaitingDeletionDeclaration
            // 
            activitybind12.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind12.Path = "DeclarationSummary.Id";
            this.LockAwaitingDeletionDeclaration.LockOrUnlock = LockDeclarationEnum.Lock;
            this.LockAwaitingDeletionDeclaration.Name = "LockAwaitingDeletionDeclaration";
            this.LockAwaitingDeletionDeclaration.SetBinding(LockOrUnlockDeclarationActivity.DeclarationIdProperty, activitybind12);
            // 
            // UpdateAwaitingDeletionDeclarationStatus
            // 
            activitybind13.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind13.Path = "DeclarationSummary";
            this.UpdateAwaitingDeletionDeclarationStatus.DeclarationStatus = DeclarationStatusEnum.LodgedAndAwaitingDeletion;
            this.UpdateAwaitingDeletionDeclarationStatus.Name = "UpdateAwaitingDeletionDeclarationStatus";
            this.UpdateAwaitingDeletionDeclarationStatus.TerminateWorkflow = false;
            this.UpdateAwaitingDeletionDeclarationStatus.SetBinding(CusresUpdateDeclarationStatusActivity.DeclarationProperty, activitybind13);
            // 
            // LockLodgedAndDetainedDeclaration
            // 
            activitybind14.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind14.Path = "DeclarationSummary.Id";
            this.LockLodgedAndDetainedDeclaration.LockOrUnlock = LockDeclarationEnum.Lock;
            this.LockLodgedAndDetainedDeclaration.Name = "LockLodgedAndDetainedDeclaration";
            this.LockLodgedAndDetainedDeclaration.SetBinding(LockOrUnlockDeclarationActivity.DeclarationIdProperty, activitybind14);
            // 
            // UpdateLodgedAndDetainedDeclarationStatus
            // 
            activitybind15.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind15.Path = "DeclarationSummary";
            this.UpdateLodgedAndDetainedDeclarationStatus.DeclarationStatus = DeclarationStatusEnum.LodgedAndDetained;
            this.UpdateLodgedAndDetainedDeclarationStatus.Name = "UpdateLodgedAndDetainedDeclarationStatus";
            this.UpdateLodgedAndDetainedDeclarationStatus.TerminateWorkflow = false;
            this.UpdateLodgedAndDetainedDeclarationStatus.SetBinding(CusresUpdateDeclarationStatusActivity.DeclarationProperty, activitybind15);
            // 
            // UnlockLodgedAndQueriedDeclaration
            // 
            activitybind16.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind16.Path = "DeclarationSummary.Id";
            this.UnlockLodgedAndQueriedDeclaration.LockOrUnlock = LockDeclarationEnum.Unlock;
            this.UnlockLodgedAndQueriedDeclaration.Name = "UnlockLodgedAndQueriedDeclaration";
            this.UnlockLodgedAndQueriedDeclaration.SetBinding(LockOrUnlockDeclarationActivity.DeclarationIdProperty, activitybind16);
            // 
            // UpdateLodgedAndQueriedDeclarationStatus
            // 
            activitybind17.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind17.Path = "DeclarationSummary";
            this.UpdateLodgedAndQueriedDeclarationStatus.DeclarationStatus = DeclarationStatusEnum.LodgedAndQueried;
            this.UpdateLodgedAndQueriedDeclarationStatus.Name = "UpdateLodgedAndQueriedDeclarationStatus";
            this.UpdateLodgedAndQueriedDeclarationStatus.TerminateWorkflow = false;
            this.UpdateLodgedAndQueriedDeclarationStatus.SetBinding(CusresUpdateDeclarationStatusActivity.DeclarationProperty, activitybind17);
            // 
            // UnlockLodgedDeclaration
            // 
            activitybind18.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind18.Path = "DeclarationSummary.Id";
            this.UnlockLodgedDeclaration.LockOrUnlock = LockDeclarationEnum.Unlock;
            this.UnlockLodgedDeclaration.Name = "UnlockLodgedDeclaration";
            this.UnlockLodgedDeclaration.SetBinding(LockOrUnlockDeclarationActivity.DeclarationIdProperty, activitybind18);
            // 
            // UpdateLodgedDeclarationStatus
            // 
            activitybind19.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind19.Path = "DeclarationSummary";
            this.UpdateLodgedDeclarationStatus.DeclarationStatus = DeclarationStatusEnum.Lodged;
            this.UpdateLodgedDeclarationStatus.Name = "UpdateLodgedDeclarationStatus";
            this.UpdateLodgedDeclarationStatus.TerminateWorkflow = false;
            this.UpdateLodgedDeclarationStatus.SetBinding(CusresUpdateDeclarationStatusActivity.DeclarationProperty, activitybind19);
            // 
            // IsDeclarationOle
            // 
            this.IsDeclarationOle.Activities.Add(this.DeclarationIsNotOle);
            this.IsDeclarationOle.Name = "IsDeclarationOle";
            // 
            // LockClearedDeclaration
            // 
            activitybind20.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind20.Path = "DeclarationSummary.Id";
            this.LockClearedDeclaration.LockOrUnlock = LockDeclarationEnum.Lock;
            this.LockClearedDeclaration.Name = "LockClearedDeclaration";
            this.LockClearedDeclaration.SetBinding(LockOrUnlockDeclarationActivity.DeclarationIdProperty, activitybind20);
            // 
            // UpdateClearedDeclarationStatus
            // 
            activitybind21.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind21.Path = "DeclarationSummary";
            this.UpdateClearedDeclarationStatus.DeclarationStatus = DeclarationStatusEnum.AcceptedAndCleared;
            this.UpdateClearedDeclarationStatus.Name = "UpdateClearedDeclarationStatus";
            this.UpdateClearedDeclarationStatus.TerminateWorkflow = false;
            this.UpdateClearedDeclarationStatus.SetBinding(CusresUpdateDeclarationStatusActivity.DeclarationProperty, activitybind21);
            // 
            // LockDestroyedGoodsDeclaration
            // 
            activitybind22.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind22.Path = "DeclarationSummary.Id";
            this.LockDestroyedGoodsDeclaration.LockOrUnlock = LockDeclarationEnum.Lock;
            this.LockDestroyedGoodsDeclaration.Name = "LockDestroyedGoodsDeclaration";
            this.LockDestroyedGoodsDeclaration.SetBinding(LockOrUnlockDeclarationActivity.DeclarationIdProperty, activitybind22);
            // 
            // UpdateDestroyedDeclarationStatus
            // 
            activitybind23.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind23.Path = "DeclarationSummary";
            this.UpdateDestroyedDeclarationStatus.DeclarationStatus = DeclarationStatusEnum.AcceptedAndDestroyed;
            this.UpdateDestroyedDeclarationStatus.Name = "UpdateDestroyedDeclarationStatus";
            this.UpdateDestroyedDeclarationStatus.TerminateWorkflow = false;
            this.UpdateDestroyedDeclarationStatus.SetBinding(CusresUpdateDeclarationStatusActivity.DeclarationProperty, activitybind23);
            // 
            // LockSeizedDeclaration
            // 
            activitybind24.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind24.Path = "DeclarationSummary.Id";
            this.LockSeizedDeclaration.LockOrUnlock = LockDeclarationEnum.Lock;
            this.LockSeizedDeclaration.Name = "LockSeizedDeclaration";
            this.LockSeizedDeclaration.SetBinding(LockOrUnlockDeclarationActivity.DeclarationIdProperty, activitybind24);
            // 
            // UpdateSeizedDeclarationStatus
            // 
            activitybind25.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind25.Path = "DeclarationSummary";
            this.UpdateSeizedDeclarationStatus.DeclarationStatus = DeclarationStatusEnum.AcceptedAndSiezed;
            this.UpdateSeizedDeclarationStatus.Name = "UpdateSeizedDeclarationStatus";
            this.UpdateSeizedDeclarationStatus.TerminateWorkflow = false;
            this.UpdateSeizedDeclarationStatus.SetBinding(CusresUpdateDeclarationStatusActivity.DeclarationProperty, activitybind25);
            // 
            // LockFinalisedDeclaration
            // 
            activitybind26.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind26.Path = "DeclarationSummary.Id";
            this.LockFinalisedDeclaration.LockOrUnlock = LockDeclarationEnum.Lock;
            this.LockFinalisedDeclaration.Name = "LockFinalisedDeclaration";
            this.LockFinalisedDeclaration.SetBinding(LockOrUnlockDeclarationActivity.DeclarationIdProperty, activitybind26);
            // 
            // UpdateFinalisedDeclarationStatus
            // 
            activitybind27.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind27.Path = "DeclarationSummary";
            this.UpdateFinalisedDeclarationStatus.DeclarationStatus = DeclarationStatusEnum.AcceptedAndFinalised;
            this.UpdateFinalisedDeclarationStatus.Name = "UpdateFinalisedDeclarationStatus";
            this.UpdateFinalisedDeclarationStatus.TerminateWorkflow = false;
            this.UpdateFinalisedDeclarationStatus.SetBinding(CusresUpdateDeclarationStatusActivity.DeclarationProperty, activitybind27);
            // 
            // LockReleasedToWarehouseDeclaration
            // 
            activitybind28.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind28.Path = "DeclarationSummary.Id";
            this.LockReleasedToWarehouseDeclaration.LockOrUnlock = LockDeclarationEnum.Lock;
            this.LockReleasedToWarehouseDeclaration.Name = "LockReleasedToWarehouseDeclaration";
            this.LockReleasedToWarehouseDeclaration.SetBinding(LockOrUnlockDeclarationActivity.DeclarationIdProperty, activitybind28);
            // 
            // UpdateReleasedDeclarationStatus
            // 
            activitybind29.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind29.Path = "DeclarationSummary";
            this.UpdateReleasedDeclarationStatus.DeclarationStatus = DeclarationStatusEnum.AcceptedAndReleasedToQueenSWarehouse;
            this.UpdateReleasedDeclarationStatus.Name = "UpdateReleasedDeclarationStatus";
            this.UpdateReleasedDeclarationStatus.TerminateWorkflow = false;
            this.UpdateReleasedDeclarationStatus.SetBinding(CusresUpdateDeclarationStatusActivity.DeclarationProperty, activitybind29);
            // 
            // SetDeclarationDeletedAfterCancellation
            // 
            this.SetDeclarationDeletedAfterCancellation.Name = "SetDeclarationDeletedAfterCancellation";
            this.SetDeclarationDeletedAfterCancellation.ExecuteCode += new System.EventHandler(this.SetDeclarationDeleted);
            // 
            // DeleteCancelledDeclaration
            // 
            activitybind30.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind30.Path = "DeclarationSummary.Id";
            this.DeleteCancelledDeclaration.Name = "DeleteCancelledDeclaration";
            this.DeleteCancelledDeclaration.SetBinding(DeleteDeclarationActivity.DeclarationIdProperty, activitybind30);
            // 
            // LockDepartedDeclaration
            // 
            activitybind31.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind31.Path = "DeclarationSummary.Id";
            this.LockDepartedDeclaration.LockOrUnlock = LockDeclarationEnum.Lock;
            this.LockDepartedDeclaration.Name = "LockDepartedDeclaration";
            this.LockDepartedDeclaration.SetBinding(LockOrUnlockDeclarationActivity.DeclarationIdProperty, activitybind31);
            // 
            // UpdateDepartedDeclarationStatus
            // 
            activitybind32.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind32.Path = "DeclarationSummary";
            this.UpdateDepartedDeclarationStatus.DeclarationStatus = DeclarationStatusEnum.AcceptedAndDeparted;
            this.UpdateDepartedDeclarationStatus.Name = "UpdateDepartedDeclarationStatus";
            this.UpdateDepartedDeclarationStatus.TerminateWorkflow = false;
            this.UpdateDepartedDeclarationStatus.SetBinding(CusresUpdateDeclarationStatusActivity.DeclarationProperty, activitybind32);
            // 
            // UnlockPermittedDeclaration
            // 
            activitybind33.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind33.Path = "DeclarationSummary.Id";
            this.UnlockPermittedDeclaration.LockOrUnlock = LockDeclarationEnum.Unlock;
            this.UnlockPermittedDeclaration.Name = "UnlockPermittedDeclaration";
            this.UnlockPermittedDeclaration.SetBinding(LockOrUnlockDeclarationActivity.DeclarationIdProperty, activitybind33);
            // 
            // UpdatePermittedDeclarationStatus
            // 
            activitybind34.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind34.Path = "DeclarationSummary";
            this.UpdatePermittedDeclarationStatus.DeclarationStatus = DeclarationStatusEnum.AcceptedAndPermittedToProgress;
            this.UpdatePermittedDeclarationStatus.Name = "UpdatePermittedDeclarationStatus";
            this.UpdatePermittedDeclarationStatus.TerminateWorkflow = false;
            this.UpdatePermittedDeclarationStatus.SetBinding(CusresUpdateDeclarationStatusActivity.DeclarationProperty, activitybind34);
            // 
            // UnlockQueriedDeclaration
            // 
            activitybind35.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind35.Path = "DeclarationSummary.Id";
            this.UnlockQueriedDeclaration.LockOrUnlock = LockDeclarationEnum.Unlock;
            this.UnlockQueriedDeclaration.Name = "UnlockQueriedDeclaration";
            this.UnlockQueriedDeclaration.SetBinding(LockOrUnlockDeclarationActivity.DeclarationIdProperty, activitybind35);
            // 
            // UpdateQueriedDeclarationStatus
            // 
            activitybind36.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind36.Path = "DeclarationSummary";
            this.UpdateQueriedDeclarationStatus.DeclarationStatus = DeclarationStatusEnum.AcceptedAndQueried;
            this.UpdateQueriedDeclarationStatus.Name = "UpdateQueriedDeclarationStatus";
            this.UpdateQueriedDeclarationStatus.TerminateWorkflow = false;
            this.UpdateQueriedDeclarationStatus.SetBinding(CusresUpdateDeclarationStatusActivity.DeclarationProperty, activitybind36);
            // 
            // LockDetainedDeclaration
            // 
            activitybind37.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind37.Path = "DeclarationSummary.Id";
            this.LockDetainedDeclaration.LockOrUnlock = LockDeclarationEnum.Lock;
            this.LockDetainedDeclaration.Name = "LockDetainedDeclaration";
            this.LockDetainedDeclaration.SetBinding(LockOrUnlockDeclarationActivity.DeclarationIdProperty, activitybind37);
            // 
            // UpdateDetainedDeclarationStatus
            // 
            activitybind38.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind38.Path = "DeclarationSummary";
            this.UpdateDetainedDeclarationStatus.DeclarationStatus = DeclarationStatusEnum.AcceptedAndDetained;
            this.UpdateDetainedDeclarationStatus.Name = "UpdateDetainedDeclarationStatus";
            this.UpdateDetainedDeclarationStatus.TerminateWorkflow = false;
            this.UpdateDetainedDeclarationStatus.SetBinding(CusresUpdateDeclarationStatusActivity.DeclarationProperty, activitybind38);
            // 
            // UnlockAcceptedDeclaration
            // 
            activitybind39.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind39.Path = "DeclarationSummary.Id";
            this.UnlockAcceptedDeclaration.LockOrUnlock = LockDeclarationEnum.Unlock;
            this.UnlockAcceptedDeclaration.Name = "UnlockAcceptedDeclaration";
            this.UnlockAcceptedDeclaration.SetBinding(LockOrUnlockDeclarationActivity.DeclarationIdProperty, activitybind39);
            // 
            // UpdateAcceptedDeclarationStatus
            // 
            activitybind40.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind40.Path = "DeclarationSummary";
            this.UpdateAcceptedDeclarationStatus.DeclarationStatus = DeclarationStatusEnum.Accepted;
            this.UpdateAcceptedDeclarationStatus.Name = "UpdateAcceptedDeclarationStatus";
            this.UpdateAcceptedDeclarationStatus.TerminateWorkflow = false;
            this.UpdateAcceptedDeclarationStatus.SetBinding(CusresUpdateDeclarationStatusActivity.DeclarationProperty, activitybind40);
            // 
            // LockDepartedOleDeclarationOnSoeD
            // 
            activitybind41.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind41.Path = "DeclarationSummary.Id";
            this.LockDepartedOleDeclarationOnSoeD.LockOrUnlock = LockDeclarationEnum.Lock;
            this.LockDepartedOleDeclarationOnSoeD.Name = "LockDepartedOleDeclarationOnSoeD";
            this.LockDepartedOleDeclarationOnSoeD.SetBinding(LockOrUnlockDeclarationActivity.DeclarationIdProperty, activitybind41);
            // 
            // UpdatedDepartedOleDeclarationStatusOnSoeD
            // 
            activitybind42.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind42.Path = "DeclarationSummary";
            this.UpdatedDepartedOleDeclarationStatusOnSoeD.DeclarationStatus = DeclarationStatusEnum.AcceptedAndDeparted;
            this.UpdatedDepartedOleDeclarationStatusOnSoeD.Name = "UpdatedDepartedOleDeclarationStatusOnSoeD";
            this.UpdatedDepartedOleDeclarationStatusOnSoeD.TerminateWorkflow = false;
            this.UpdatedDepartedOleDeclarationStatusOnSoeD.SetBinding(CusresUpdateDeclarationStatusActivity.DeclarationProperty, activitybind42);
            // 
            // LockDepartedOleDeclarationOnSoe8
            // 
            activitybind43.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind43.Path = "DeclarationSummary.Id";
            this.LockDepartedOleDeclarationOnSoe8.LockOrUnlock = LockDeclarationEnum.Lock;
            this.LockDepartedOleDeclarationOnSoe8.Name = "LockDepartedOleDeclarationOnSoe8";
            this.LockDepartedOleDeclarationOnSoe8.SetBinding(LockOrUnlockDeclarationActivity.DeclarationIdProperty, activitybind43);
            // 
            // UpdateDepartedOleDeclarationStatusOnSoe8
            // 
            activitybind44.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind44.Path = "DeclarationSummary";
            this.UpdateDepartedOleDeclarationStatusOnSoe8.DeclarationStatus = DeclarationStatusEnum.AcceptedAndDeparted;
            this.UpdateDepartedOleDeclarationStatusOnSoe8.Name = "UpdateDepartedOleDeclarationStatusOnSoe8";
            this.UpdateDepartedOleDeclarationStatusOnSoe8.TerminateWorkflow = false;
            this.UpdateDepartedOleDeclarationStatusOnSoe8.SetBinding(CusresUpdateDeclarationStatusActivity.DeclarationProperty, activitybind44);
            // 
            // UnlockPermittedOleDeclaration
            // 
            activitybind45.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind45.Path = "DeclarationSummary.Id";
            this.UnlockPermittedOleDeclaration.LockOrUnlock = LockDeclarationEnum.Unlock;
            this.UnlockPermittedOleDeclaration.Name = "UnlockPermittedOleDeclaration";
            this.UnlockPermittedOleDeclaration.SetBinding(LockOrUnlockDeclarationActivity.DeclarationIdProperty, activitybind45);
            // 
            // UpdatePermittedOleDeclarationStatus
            // 
            activitybind46.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            activitybind46.Path = "DeclarationSummary";
            this.UpdatePermittedOleDeclarationStatus.DeclarationStatus = DeclarationStatusEnum.AcceptedAndPermittedToProgress;
            this.UpdatePermittedOleDeclarationStatus.Name = "UpdatePermittedOleDeclarationStatus";
            this.UpdatePermittedOleDeclarationStatus.TerminateWorkflow = false;
            this.UpdatePermittedOleDeclarationStatus.SetBinding(CusresUpdateDeclarationStatusActivity.DeclarationProperty, activitybind46);
            // 
            // UnknownStatus
            // 
            this.UnknownStatus.Activities.Add(this.LogDeclarationStatusCannotBeResolved);
            this.UnknownStatus.Name = "UnknownStatus";
            // 
            // AcceptedAndCancellationRefused
            // 
            this.AcceptedAndCancellationRefused.Activities.Add(this.UpdateAcceptedAndCancellationRefusedDeclarationStatus);
            this.AcceptedAndCancellationRefused.Activities.Add(this.LockAcceptedAndCancellationRefusedDeclaration);
            ruleconditionreference1.ConditionName = "AcceptedAndCancellationRefusedCondition";
            this.AcceptedAndCancellationRefused.Condition = ruleconditionreference1;
            this.AcceptedAndCancellationRefused.Name = "AcceptedAndCancellationRefused";
            // 
            // LodgedAndCancellationRefused
            // 
            this.LodgedAndCancellationRefused.Activities.Add(this.UpdateLodgedAndCancellationRefusedDeclarationStatus);
            this.LodgedAndCancellationRefused.Activities.Add(this.LockLodgedAndCancellationRefusedDeclaration);
            ruleconditionreference2.ConditionName = "LodgedAndCancellationRefusedCondition";
            this.LodgedAndCancellationRefused.Condition = ruleconditionreference2;
            this.LodgedAndCancellationRefused.Name = "LodgedAndCancellationRefused";
            // 
            // AcceptedAndAwaitingCancellation
            // 
            this.AcceptedAndAwaitingCancellation.Activities.Add(this.UpdateAcceptedAndAwaitingCancellationDeclarationStatus);
            this.AcceptedAndAwaitingCancellation.Activities.Add(this.LockAcceptedAndAwaitingCancellationDeclaration);
            ruleconditionreference3.ConditionName = "AcceptedAndAwaitingCancellationCondition";
            this.AcceptedAndAwaitingCancellation.Condition = ruleconditionreference3;
            this.AcceptedAndAwaitingCancellation.Name = "AcceptedAndAwaitingCancellation";
            // 
            // LodgedAndAwaitingCancellation
            // 
            this.LodgedAndAwaitingCancellation.Activities.Add(this.UpdateLodgedAndAwaitingCancellationDeclarationStatus);
            this.LodgedAndAwaitingCancellation.Activities.Add(this.LockLodgedAndAwaitingCancellationDeclaration);
            ruleconditionreference4.ConditionName = "LodgedAndAwaitingCancellationCondition";
            this.LodgedAndAwaitingCancellation.Condition = ruleconditionreference4;
            this.LodgedAndAwaitingCancellation.Name = "LodgedAndAwaitingCancellation";
            // 
            // LodgedAndDeleted
            // 
            this.LodgedAndDeleted.Activities.Add(this.DeleteLodgedDeclaration);
            this.LodgedAndDeleted.Activities.Add(this.SetDeclarationDeletedAfterDeletion);
            ruleconditionreference5.ConditionName = "LodgedAndDeletedCondition";
            this.LodgedAndDeleted.Condition = ruleconditionreference5;
            this.LodgedAndDeleted.Name = "LodgedAndDeleted";
            // 
            // LodgedAndAwaitingDeletion
            // 
            this.LodgedAndAwaitingDeletion.Activities.Add(this.UpdateAwaitingDeletionDeclarationStatus);
            this.LodgedAndAwaitingDeletion.Activities.Add(this.LockAwaitingDeletionDeclaration);
            ruleconditionreference6.ConditionName = "LodgedAndAwaitingDeletionCondition";
            this.LodgedAndAwaitingDeletion.Condition = ruleconditionreference6;
            this.LodgedAndAwaitingDeletion.Name = "LodgedAndAwaitingDeletion";
            // 
            // LodgeAndDetained
            // 
            this.LodgeAndDetained.Activities.Add(this.UpdateLodgedAndDetainedDeclarationStatus);
            this.LodgeAndDetained.Activities.Add(this.LockLodgedAndDetainedDeclaration);
            ruleconditionreference7.ConditionName = "LodgedAndDetainedCondition";
            this.LodgeAndDetained.Condition = ruleconditionreference7;
            this.LodgeAndDetained.Name = "LodgeAndDetained";
            // 
            // LodgedAndQueried
            // 
            this.LodgedAndQueried.Activities.Add(this.UpdateLodgedAndQueriedDeclarationStatus);
            this.LodgedAndQueried.Activities.Add(this.UnlockLodgedAndQueriedDeclaration);
            ruleconditionreference8.ConditionName = "LodgedAndQueriedCondition";
            this.LodgedAndQueried.Condition = ruleconditionreference8;
            this.LodgedAndQueried.Name = "LodgedAndQueried";
            // 
            // Lodged
            // 
            this.Lodged.Activities.Add(this.UpdateLodgedDeclarationStatus);
            this.Lodged.Activities.Add(this.UnlockLodgedDeclaration);
            ruleconditionreference9.ConditionName = "LodgedCondition";
            this.Lodged.Condition = ruleconditionreference9;
            this.Lodged.Name = "Lodged";
            // 
            // AcceptedAndCleared
            // 
            this.AcceptedAndCleared.Activities.Add(this.UpdateClearedDeclarationStatus);
            this.AcceptedAndCleared.Activities.Add(this.LockClearedDeclaration);
            this.AcceptedAndCleared.Activities.Add(this.IsDeclarationOle);
            ruleconditionreference10.ConditionName = "AcceptedAndClearedCondition";
            this.AcceptedAndCleared.Condition = ruleconditionreference10;
            this.AcceptedAndCleared.Name = "AcceptedAndCleared";
            // 
            // AcceptedAndDestroyed
            // 
            this.AcceptedAndDestroyed.Activities.Add(this.UpdateDestroyedDeclarationStatus);
            this.AcceptedAndDestroyed.Activities.Add(this.LockDestroyedGoodsDeclaration);
            ruleconditionreference11.ConditionName = "AcceptedAndDestroyedCondition";
            this.AcceptedAndDestroyed.Condition = ruleconditionreference11;
            this.AcceptedAndDestroyed.Name = "AcceptedAndDestroyed";
            // 
            // AcceptedAndSeized
            // 
            this.AcceptedAndSeized.Activities.Add(this.UpdateSeizedDeclarationStatus);
            this.AcceptedAndSeized.Activities.Add(this.LockSeizedDeclaration);
            ruleconditionreference12.ConditionName = "AcceptedAndSeizedCondition";
            this.AcceptedAndSeized.Condition = ruleconditionreference12;
            this.AcceptedAndSeized.Name = "AcceptedAndSeized";
            // 
            // AcceptedAndFinalised
            // 
            this.AcceptedAndFinalised.Activities.Add(this.UpdateFinalisedDeclarationStatus);
            this.AcceptedAndFinalised.Activities.Add(this.LockFinalisedDeclaration);
            ruleconditionreference13.ConditionName = "AcceptedAndFinalisedCondition";
            this.AcceptedAndFinalised.Condition = ruleconditionreference13;
            this.AcceptedAndFinalised.Name = "AcceptedAndFinalised";
            // 
            // AcceptedAndReleasedToQueensWarehouse
            // 
            this.AcceptedAndReleasedToQueensWarehouse.Activities.Add(this.UpdateReleasedDeclarationStatus);
            this.AcceptedAndReleasedToQueensWarehouse.Activities.Add(this.LockReleasedToWarehouseDeclaration);
            ruleconditionreference14.ConditionName = "AcceptedAndReleasedToQueensWarehouseCondition";
            this.AcceptedAndReleasedToQueensWarehouse.Condition = ruleconditionreference14;
            this.AcceptedAndReleasedToQueensWarehouse.Name = "AcceptedAndReleasedToQueensWarehouse";
            // 
            // AcceptedAndCancelled
            // 
            this.AcceptedAndCancelled.Activities.Add(this.DeleteCancelledDeclaration);
            this.AcceptedAndCancelled.Activities.Add(this.SetDeclarationDeletedAfterCancellation);
            ruleconditionreference15.ConditionName = "AcceptedAndCancelledCondition";
            this.AcceptedAndCancelled.Condition = ruleconditionreference15;
            this.AcceptedAndCancelled.Name = "AcceptedAndCancelled";
            // 
            // AcceptedAndDeparted
            // 
            this.AcceptedAndDeparted.Activities.Add(this.UpdateDepartedDeclarationStatus);
            this.AcceptedAndDeparted.Activities.Add(this.LockDepartedDeclaration);
            ruleconditionreference16.ConditionName = "AcceptedAndDepartedCondition";
            this.AcceptedAndDeparted.Condition = ruleconditionreference16;
            this.AcceptedAndDeparted.Name = "AcceptedAndDeparted";
            // 
            // AcceptedAndPermittedToProgress
            // 
            this.AcceptedAndPermittedToProgress.Activities.Add(this.UpdatePermittedDeclarationStatus);
            this.AcceptedAndPermittedToProgress.Activities.Add(this.UnlockPermittedDeclaration);
            ruleconditionreference17.ConditionName = "AcceptedAndPermittedToProgressCondition";
            this.AcceptedAndPermittedToProgress.Condition = ruleconditionreference17;
            this.AcceptedAndPermittedToProgress.Name = "AcceptedAndPermittedToProgress";
            // 
            // AcceptedAndQueried
            // 
            this.AcceptedAndQueried.Activities.Add(this.UpdateQueriedDeclarationStatus);
            this.AcceptedAndQueried.Activities.Add(this.UnlockQueriedDeclaration);
            ruleconditionreference18.ConditionName = "AcceptedAndQueriedCondition";
            this.AcceptedAndQueried.Condition = ruleconditionreference18;
            this.AcceptedAndQueried.Name = "AcceptedAndQueried";
            // 
            // AcceptedAndDetained
            // 
            this.AcceptedAndDetained.Activities.Add(this.UpdateDetainedDeclarationStatus);
            this.AcceptedAndDetained.Activities.Add(this.LockDetainedDeclaration);
            ruleconditionreference19.ConditionName = "AcceptedAndDetainedCondition";
            this.AcceptedAndDetained.Condition = ruleconditionreference19;
            this.AcceptedAndDetained.Name = "AcceptedAndDetained";
            // 
            // Accepted
            // 
            this.Accepted.Activities.Add(this.UpdateAcceptedDeclarationStatus);
            this.Accepted.Activities.Add(this.UnlockAcceptedDeclaration);
            ruleconditionreference20.ConditionName = "AcceptedCondition";
            this.Accepted.Condition = ruleconditionreference20;
            this.Accepted.Name = "Accepted";
            // 
            // OleDeclarationAndSoeD
            // 
            this.OleDeclarationAndSoeD.Activities.Add(this.UpdatedDepartedOleDeclarationStatusOnSoeD);
            this.OleDeclarationAndSoeD.Activities.Add(this.LockDepartedOleDeclarationOnSoeD);
            codecondition2.Condition += new System.EventHandler<ConditionalEventArgs>(this.CheckOleAndSoeD);
            this.OleDeclarationAndSoeD.Condition = codecondition2;
            this.OleDeclarationAndSoeD.Name = "OleDeclarationAndSoeD";
            // 
            // OleDeclarationAndSoe8
            // 
            this.OleDeclarationAndSoe8.Activities.Add(this.UpdateDepartedOleDeclarationStatusOnSoe8);
            this.OleDeclarationAndSoe8.Activities.Add(this.LockDepartedOleDeclarationOnSoe8);
            codecondition3.Condition += new System.EventHandler<ConditionalEventArgs>(this.CheckOleAndSoeEight);
            this.OleDeclarationAndSoe8.Condition = codecondition3;
            this.OleDeclarationAndSoe8.Name = "OleDeclarationAndSoe8";
            // 
            // OleDeclarationAndSoe7
            // 
            this.OleDeclarationAndSoe7.Activities.Add(this.UpdatePermittedOleDeclarationStatus);
            this.OleDeclarationAndSoe7.Activities.Add(this.UnlockPermittedOleDeclaration);
            codecondition4.Condition += new System.EventHandler<ConditionalEventArgs>(this.CheckOleAndSoeSeven);
            this.OleDeclarationAndSoe7.Condition = codecondition4;
            this.OleDeclarationAndSoe7.Name = "OleDeclarationAndSoe7";
            // 
            // SetDeclarationStatus
            // 
            this.SetDeclarationStatus.Activities.Add(this.OleDeclarationAndSoe7);
            this.SetDeclarationStatus.Activities.Add(this.OleDeclarationAndSoe8);
            this.SetDeclarationStatus.Activities.Add(this.OleDeclarationAndSoeD);
            this.SetDeclarationStatus.Activities.Add(this.Accepted);
            this.SetDeclarationStatus.Activities.Add(this.AcceptedAndDetained);
            this.SetDeclarationStatus.Activities.Add(this.AcceptedAndQueried);
            this.SetDeclarationStatus.Activities.Add(this.AcceptedAndPermittedToProgress);
            this.SetDeclarationStatus.Activities.Add(this.AcceptedAndDeparted);
            this.SetDeclarationStatus.Activities.Add(this.AcceptedAndCancelled);
            this.SetDeclarationStatus.Activities.Add(this.AcceptedAndReleasedToQueensWarehouse);
            this.SetDeclarationStatus.Activities.Add(this.AcceptedAndFinalised);
            this.SetDeclarationStatus.Activities.Add(this.AcceptedAndSeized);
            this.SetDeclarationStatus.Activities.Add(this.AcceptedAndDestroyed);
            this.SetDeclarationStatus.Activities.Add(this.AcceptedAndCleared);
            this.SetDeclarationStatus.Activities.Add(this.Lodged);
            this.SetDeclarationStatus.Activities.Add(this.LodgedAndQueried);
            this.SetDeclarationStatus.Activities.Add(this.LodgeAndDetained);
            this.SetDeclarationStatus.Activities.Add(this.LodgedAndAwaitingDeletion);
            this.SetDeclarationStatus.Activities.Add(this.LodgedAndDeleted);
            this.SetDeclarationStatus.Activities.Add(this.LodgedAndAwaitingCancellation);
            this.SetDeclarationStatus.Activities.Add(this.AcceptedAndAwaitingCancellation);
            this.SetDeclarationStatus.Activities.Add(this.LodgedAndCancellationRefused);
            this.SetDeclarationStatus.Activities.Add(this.AcceptedAndCancellationRefused);
            this.SetDeclarationStatus.Activities.Add(this.UnknownStatus);
            this.SetDeclarationStatus.Name = "SetDeclarationStatus";
            // 
            // UpdateDeclarationStatusFromIcsCodeActivity
            // 
            this.Activities.Add(this.SetDeclarationStatus);
            this.Name = "UpdateDeclarationStatusFromIcsCodeActivity";
            this.CanModifyActivities = false;
        }
    }
}
