/*
 * Processes an incoming CimFsn EDI message as a Windows Workflow sequence:
 * FindErtsInventoryFromMessage looks up an ERTS inventory record from MessageToProcess, and most
 * working activities are bound to that activity's ErtsInventorySummary or its Id. When the record
 * is found, its customs status is read, and unless rule ClearedCustomsStatusesCcCtCw holds, the
 * message is translated into the record and UpdateByStatus applies one status change. When it is
 * not found, the miss is logged and ShouldWorkflowFinish is set. PublishETFSFsnStatusContent runs
 * in both cases, and a final cimFsnReceived notification goes out only when rule
 * WorkflowShouldNotFinish holds.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn {
    using System;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Diagnostics;
    using System.Linq.Expressions;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Runtime;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.DirectDataAccess;
    using CYRETIX.Sequoia.OrchestrationEngine.Common;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;
    using Sequoia.EdiMessages;
    using Omu.ValueInjecter;
    using BusinessObjectModel;

    public class ProcessErtsFsnActivity: SequenceActivity {
        /// <summary>
        /// Top-level step placed after WasRecordFound, so it runs whether or not the record was
        /// found, with whatever summary the lookup left.
        /// </summary>
        private PublishETFSFsnStatusContentActivity PublishETFSFsnStatusContent;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.DeliverGoodsActivity DeliverGoods;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.SetFinalisedOnErtsInventoryActivity SetFinalisedOnErtsInventory;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.PrintAutomaticReleaseNoteForErtsInventoryActivity PrintAutomaticReleaseNoteForErtsInventory;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.TranslateEdiMessageAndPopulateRecordActivity TranslateEdiMessageAndPopulateRecord;
        /// <summary>
        /// Writes the GoodsDelivered status; it is the else branch reached when rule
        /// NprGreaterThanNpd is false.
        /// </summary>
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity GoodsPartiallyDelivered;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.PublishGlobalNotificationFromIdActivity PublishGlobalNotificationFromId;
        private System.Workflow.Activities.IfElseBranchActivity WorkflowNotSetToFinish;
        /// <summary>
        /// Has a single conditioned branch and no else, so when WorkflowShouldNotFinish is false
        /// nothing runs and the sequence ends.
        /// </summary>
        private System.Workflow.Activities.IfElseActivity IsWorkflowSetToFinishHere;
        /// <summary>
        /// Runs first and is the binding source for nearly every child, so it must stay ahead of
        /// every activity that reads ErtsInventorySummary.
        /// </summary>
        private FindErtsInventoryFromMessageActivity FindErtsInventoryFromMessage;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity ConsignmentReleased;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity ReleasedAndAwaitingPartDelivery;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity PartiallyDeliveredAndAwaitingFutherDelivery;
        private System.Workflow.Activities.IfElseBranchActivity NprIsZero;
        private System.Workflow.Activities.IfElseBranchActivity NprGreaterThanZero;
        private System.Workflow.Activities.IfElseBranchActivity NprNotGreaterThanNpd;
        private System.Workflow.Activities.IfElseBranchActivity NprGreaterThanNpd;
        /// <summary>
        /// Inside the Status1NotSet path: rule NprGreaterThanZero gives
        /// ConsignmentReleasedAndAwaitingDelivery, otherwise ConsignmentReleased.
        /// </summary>
        private System.Workflow.Activities.IfElseActivity HavePiecesBeenReceived;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity GoodsDiscrepency;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity ReleaseAndAwaitingDelivery;
        private System.Workflow.Activities.IfElseActivity CheckForPartDelivery;
        private System.Workflow.Activities.IfElseBranchActivity NprLessThanNpx;
        private System.Workflow.Activities.IfElseBranchActivity NprGreaterThanNpx;
        private System.Workflow.Activities.IfElseBranchActivity ZeroPiecesDelivered;
        private System.Workflow.Activities.IfElseBranchActivity PiecesHaveBeenDelivered;
        /// <summary>
        /// Rule NprGreaterThanNpx sends the record to GoodsDiscrepancy; otherwise
        /// HavePiecesBeenReceived decides between the two release statuses.
        /// </summary>
        private System.Workflow.Activities.IfElseActivity CheckPiecesReceived;
        /// <summary>
        /// Runs after the automatic release note is printed: rule PiecesHaveBeenDelivered leads to
        /// CheckForPartDelivery, otherwise the status becomes
        /// ConsignmentReleasedAndAwaitingDelivery.
        /// </summary>
        private System.Workflow.Activities.IfElseActivity HavePiecesBeenDelivered;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity UpdateAwaitingReleaseStatusForErtsInventory;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.PublishGlobalNotificationFromIdActivity publishGlobalNotificationFromIdActivity2;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity UpdateAwaitingInspectionStatusForErtsInventory;
        private System.Workflow.Activities.IfElseBranchActivity Status1NotSet;
        private System.Workflow.Activities.IfElseBranchActivity Status1IsSet;
        private System.Workflow.Activities.IfElseBranchActivity RecordIsNotRoute2;
        private System.Workflow.Activities.IfElseBranchActivity RecordIsRoute2;
        private EnterpriseLibraryLogTextActivity LogUnexpectedStatusReceived;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity ConsignmentQueriedOrDetained;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity ConsignmentSeizedDestroyedOrRetained;
        private System.Workflow.Activities.IfElseActivity CheckForStatus1;
        private DeleteErtsReleaseNoteRecordsActivity DeleteErtsReleaseNotes;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity UpdateConsignmentCreatedStatusForErtsInventory;
        private System.Workflow.Activities.IfElseActivity IsRecordRoute2;
        private System.Workflow.Activities.IfElseBranchActivity UnknownStatus;
        private System.Workflow.Activities.IfElseBranchActivity StatusIsCr;
        private System.Workflow.Activities.IfElseBranchActivity StatusIsCs;
        private System.Workflow.Activities.IfElseBranchActivity StatusIsCleared;
        private System.Workflow.Activities.IfElseBranchActivity StatusIsCx;
        private System.Workflow.Activities.IfElseBranchActivity StatusIsCa;
        /// <summary>
        /// Branches are tested in order Ca, Cx, cleared statuses, Cs, Cr, and only the first whose
        /// rule holds runs. UnknownStatus has no condition, so it acts as the else and only logs.
        /// Reordering changes the outcome if two rules overlap.
        /// </summary>
        private System.Workflow.Activities.IfElseActivity UpdateByStatus;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.PublishGlobalNotificationFromIdActivity PublishGlobalNotificationFromIdForCustomsClearedRecord;
        private EnterpriseLibraryLogTextActivity LogRecordAlreadyCleared;
        private System.Workflow.Activities.IfElseBranchActivity NotCustomsCleared;
        private System.Workflow.Activities.IfElseBranchActivity CustomsCleared;
        /// <summary>
        /// Only on the NotCustomsCleared branch is the EDI message translated into the record; the
        /// cleared branch logs and publishes cimFsnReceivedAlreadyCleared without touching the
        /// record.
        /// </summary>
        private System.Workflow.Activities.IfElseActivity CheckForCustomsClearedConsignment;
        private GetCustomsStatusForErtsInventoryRecordActivity GetDetailsForRecord;
        private System.Workflow.Activities.CodeActivity SetWorkflowToFinish;
        private EnterpriseLibraryLogTextActivity LogErtsRecordNotFound;
        private System.Workflow.Activities.SequenceActivity ProcessCimfsnForErtsInventory;
        private System.Workflow.Activities.IfElseBranchActivity RecordNotFound;
        private System.Workflow.Activities.IfElseBranchActivity RecordWasFound;
        /// <summary>
        /// RecordNotFound has no condition, so any message failing rule ErtsInventoryRecordFound is
        /// logged and marks the workflow to finish.
        /// </summary>
        private System.Workflow.Activities.IfElseActivity WasRecordFound;

        public ProcessErtsFsnActivity() {
            InitializeComponent();
        }

        /// <summary>
        /// Code handler for the SetWorkflowToFinish activity; it is attached only inside the
        /// RecordNotFound branch.
        /// </summary>
        private void SetWorkflowToFinish_ExecuteCode(object sender, EventArgs e) {
            ShouldWorkflowFinish = true;
        }

        /// <summary>
        /// Builds the whole activity tree: it creates every child, sets each status update's target
        /// ErtsInventoryStatusEnum value, and binds Id or summary paths to
        /// FindErtsInventoryFromMessage. It attaches named rule conditions and adds the four
        /// top-level steps. CanModifyActivities is switched on first and back off last, because the
        /// workflow runtime rejects changes to the activity collection outside that window.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent() {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference3 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference4 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference5 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference6 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind15 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference7 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference8 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference9 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference10 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference11 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind16 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind17 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind18 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind19 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference12 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind20 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind21 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference13 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference14 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind22 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind23 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind24 = new System.Workflow.ComponentModel.ActivityBind();
            this.ConsignmentReleased = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity();
            this.ReleasedAndAwaitingPartDelivery = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity();
            this.GoodsPartiallyDelivered = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity();
            this.PartiallyDeliveredAndAwaitingFutherDelivery = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity();
            this.NprIsZero = new System.Workflow.Activities.IfElseBranchActivity();
            this.NprGreaterThanZero = new System.Workflow.Activities.IfElseBranchActivity();
            this.NprNotGreaterThanNpd = new System.Workflow.Activities.IfElseBranchActivity();
            this.NprGreaterThanNpd = new System.Workflow.Activities.IfElseBranchActivity();
            this.HavePiecesBeenReceived = new System.Workflow.Activities.IfElseActivity();
            this.GoodsDiscrepency = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity();
            this.ReleaseAndAwaitingDelivery = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity();
            this.CheckForPartDelivery = new System.Workflow.Activities.IfElseActivity();
            this.NprLessThanNpx = new System.Workflow.Activities.IfElseBranchActivity();
            this.NprGreaterThanNpx = new System.Workflow.Activities.IfElseBranchActivity();
            this.ZeroPiecesDelivered = new System.Workflow.Activities.IfElseBranchActivity();
            this.PiecesHaveBeenDelivered = new System.Workflow.Activities.IfElseBranchActivity();
            this.CheckPiecesReceived = new System.Workflow.Activities.IfElseActivity();
            this.HavePiecesBeenDelivered = new System.Workflow.Activities.IfElseActivity();
            this.PrintAutomaticReleaseNoteForErtsInventory = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.PrintAutomaticReleaseNoteForErtsInventoryActivity();
            this.UpdateAwaitingReleaseStatusForErtsInventory = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity();
            this.publishGlobalNotificationFromIdActivity2 = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.PublishGlobalNotificationFromIdActivity();
            this.UpdateAwaitingInspectionStatusForErtsInventory = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity();
            this.Status1NotSet = new System.Workflow.Activities.IfElseBranchActivity();
            this.Status1IsSet = new System.Workflow.Activities.IfElseBranchActivity();
            this.RecordIsNotRoute2 = new System.Workflow.Activities.IfElseBranchActivity();
            this.RecordIsRoute2 = new System.Workflow.Activities.IfElseBranchActivity();
            this.LogUnexpectedStatusReceived = new EnterpriseLibraryLogTextActivity();
            this.ConsignmentQueriedOrDetained = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity();
            this.ConsignmentSeizedDestroyedOrRetained = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity();
            this.DeliverGoods = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.DeliverGoodsActivity();
            this.SetFinalisedOnErtsInventory = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.SetFinalisedOnErtsInventoryActivity();
            this.CheckForStatus1 = new System.Workflow.Activities.IfElseActivity();
            this.DeleteErtsReleaseNotes = new DeleteErtsReleaseNoteRecordsActivity();
            this.UpdateConsignmentCreatedStatusForErtsInventory = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity();
            this.IsRecordRoute2 = new System.Workflow.Activities.IfElseActivity();
            this.UnknownStatus = new System.Workflow.Activities.IfElseBranchActivity();
            this.StatusIsCr = new System.Workflow.Activities.IfElseBranchActivity();
            this.StatusIsCs = new System.Workflow.Activities.IfElseBranchActivity();
            this.StatusIsCleared = new System.Workflow.Activities.IfElseBranchActivity();
            this.StatusIsCx = new System.Workflow.Activities.IfElseBranchActivity();
            this.StatusIsCa = new System.Workflow.Activities.IfElseBranchActivity();
            this.UpdateByStatus = new System.Workflow.Activities.IfElseActivity();
            this.TranslateEdiMessageAndPopulateRecord = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.TranslateEdiMessageAndPopulateRecordActivity();
            this.PublishGlobalNotificationFromIdForCustomsClearedRecord = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.PublishGlobalNotificationFromIdActivity();
            this.LogRecordAlreadyCleared = new EnterpriseLibraryLogTextActivity();
            this.NotCustomsCleared = new System.Workflow.Activities.IfElseBranchActivity();
            this.CustomsCleared = new System.Workflow.Activities.IfElseBranchActivity();
            this.CheckForCustomsClearedConsignment = new System.Workflow.Activities.IfElseActivity();
            this.GetDetailsForRecord = new GetCustomsStatusForErtsInventoryRecordActivity();
            this.PublishGlobalNotificationFromId = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.PublishGlobalNotificationFromIdActivity();
            this.SetWorkflowToFinish = new System.Workflow.Activities.CodeActivity();
            this.LogErtsRecordNotFound = new EnterpriseLibraryLogTextActivity();
            this.ProcessCimfsnForErtsInventory = new System.Workflow.Activities.SequenceActivity();
            this.WorkflowNotSetToFinish = new System.Workflow.Activities.IfElseBranchActivity();
            this.RecordNotFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.RecordWasFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.IsWorkflowSetToFinishHere = new System.Workflow.Activities.IfElseActivity();
            this.PublishETFSFsnStatusContent = new PublishETFSFsnStatusContentActivity();
            this.WasRecordFound = new System.Workflow.Activities.IfElseActivity();
            this.FindErtsInventoryFromMessage = new FindErtsInventoryFromMessageActivity();
            // 
            // ConsignmentReleased
            // 
            activitybind1.Name = "FindErtsInventoryFromMessage";
            activitybind1.Path = "ErtsInventorySummary.Id";
            this.ConsignmentReleased.ErtsInventoryStatus = CYRETIX.Sequoia.DirectDataAccess.ErtsInventoryStatusEnum.ConsignmentReleased;
            this.ConsignmentReleased.Name = "ConsignmentReleased";
            this.ConsignmentReleased.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            // 
            // ReleasedAndAwaitingPartDelivery
            // 
            activitybind2.Name = "FindErtsInventoryFromMessage";
            activitybind2.Path = "ErtsInventorySummary.Id";
            this.ReleasedAndAwaitingPartDelivery.ErtsInventoryStatus = CYRETIX.Sequoia.DirectDataAccess.ErtsInventoryStatusEnum.ConsignmentReleasedAndAwaitingDelivery;
            this.ReleasedAndAwaitingPartDelivery.Name = "ReleasedAndAwaitingPartDelivery";
            this.ReleasedAndAwaitingPartDelivery.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            // 
            // GoodsPartiallyDelivered
            // 
            activitybind3.Name = "FindErtsInventoryFromMessage";
            activitybind3.Path = "ErtsInventorySummary.Id";
            this.GoodsPartiallyDelivered.ErtsInventoryStatus = CYRETIX.Sequoia.DirectDataAccess.ErtsInventoryStatusEnum.GoodsDelivered;
            this.GoodsPartiallyDelivered.Name = "GoodsPartiallyDelivered";
            this.GoodsPartiallyDelivered.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            // 
            // PartiallyDeliveredAndAwaitingFutherDelivery
            // 
            activitybind4.Name = "FindErtsInventoryFromMessage";
            activitybind4.Path = "ErtsInventorySummary.Id";
            this.PartiallyDeliveredAndAwaitingFutherDelivery.ErtsInventoryStatus = CYRETIX.Sequoia.DirectDataAccess.ErtsInventoryStatusEnum.GoodsPartiallyDeliveredAwaitingFurtherDelivery;
            this.PartiallyDeliveredAndAwaitingFutherDelivery.Name = "PartiallyDeliveredAndAwaitingFutherDelivery";
            this.PartiallyDeliveredAndAwaitingFutherDelivery.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            // 
            // NprIsZero
            // 
            this.NprIsZero.Activities.Add(this.ConsignmentReleased);
            this.NprIsZero.Name = "NprIsZero";
            // 
            // NprGreaterThanZero
            // 
            this.NprGreaterThanZero.Activities.Add(this.ReleasedAndAwaitingPartDelivery);
            ruleconditionreference1.ConditionName = "NprGreaterThanZero";
            this.NprGreaterThanZero.Condition = ruleconditionreference1;
            this.NprGreaterThanZero.Name = "NprGreaterThanZero";
            // 
            // NprNotGreaterThanNpd
            // 
            this.NprNotGreaterThanNpd.Activities.Add(this.GoodsPartiallyDelivered);
            this.NprNotGreaterThanNpd.Name = "NprNotGreaterThanNpd";
            // 
            // NprGreaterThanNpd
            // 
            this.NprGreaterThanNpd.Activities.Add(this.PartiallyDeliveredAndAwaitingFutherDelivery);
            ruleconditionreference2.ConditionName = "NprGreaterThanNpd";
            this.NprGreaterThanNpd.Condition = ruleconditionreference2;
            this.NprGreaterThanNpd.Name = "NprGreaterThanNpd";
            // 
            // HavePiecesBeenReceived
            // 
            this.HavePiecesBeenReceived.Activities.Add(this.NprGreaterThanZero);
            this.HavePiecesBeenReceived.Activities.Add(this.NprIsZero);
            this.HavePiecesBeenReceived.Name = "HavePiecesBeenReceived";
            // 
            // GoodsDiscrepency
            // 
            activitybind5.Name = "FindErtsInventoryFromMessage";
            activitybind5.Path = "ErtsInventorySummary.Id";
            this.GoodsDiscrepency.ErtsInventoryStatus = CYRETIX.Sequoia.DirectDataAccess.ErtsInventoryStatusEnum.GoodsDiscrepancy;
            this.GoodsDiscrepency.Name = "GoodsDiscrepency";
            this.GoodsDiscrepency.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // ReleaseAndAwaitingDelivery
            // 
            activitybind6.Name = "FindErtsInventoryFromMessage";
            activitybind6.Path = "ErtsInventorySummary.Id";
            this.ReleaseAndAwaitingDelivery.ErtsInventoryStatus = CYRETIX.Sequoia.DirectDataAccess.ErtsInventoryStatusEnum.ConsignmentReleasedAndAwaitingDelivery;
            this.ReleaseAndAwaitingDelivery.Name = "ReleaseAndAwaitingDelivery";
            this.ReleaseAndAwaitingDelivery.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            // 
            // CheckForPartDelivery
            // 
            this.CheckForPartDelivery.Activities.Add(this.NprGreaterThanNpd);
            this.CheckForPartDelivery.Activities.Add(this.NprNotGreaterThanNpd);
            this.CheckForPartDelivery.Name = "CheckForPartDelivery";
            // 
            // NprLessThanNpx
            // 
            this.NprLessThanNpx.Activities.Add(this.HavePiecesBeenReceived);
            this.NprLessThanNpx.Name = "NprLessThanNpx";
            // 
            // NprGreaterThanNpx
            // 
            this.NprGreaterThanNpx.Activities.Add(this.GoodsDiscrepency);
            ruleconditionreference3.ConditionName = "NprGreaterThanNpx";
            this.NprGreaterThanNpx.Condition = ruleconditionreference3;
            this.NprGreaterThanNpx.Name = "NprGreaterThanNpx";
            // 
            // ZeroPiecesDelivered
            // 
            this.ZeroPiecesDelivered.Activities.Add(this.ReleaseAndAwaitingDelivery);
            this.ZeroPiecesDelivered.Name = "ZeroPiecesDelivered";
            // 
            // PiecesHaveBeenDelivered
            // 
            this.PiecesHaveBeenDelivered.Activities.Add(this.CheckForPartDelivery);
            ruleconditionreference4.ConditionName = "PiecesHaveBeenDelivered";
            this.PiecesHaveBeenDelivered.Condition = ruleconditionreference4;
            this.PiecesHaveBeenDelivered.Name = "PiecesHaveBeenDelivered";
            // 
            // CheckPiecesReceived
            // 
            this.CheckPiecesReceived.Activities.Add(this.NprGreaterThanNpx);
            this.CheckPiecesReceived.Activities.Add(this.NprLessThanNpx);
            this.CheckPiecesReceived.Name = "CheckPiecesReceived";
            // 
            // HavePiecesBeenDelivered
            // 
            this.HavePiecesBeenDelivered.Activities.Add(this.PiecesHaveBeenDelivered);
            this.HavePiecesBeenDelivered.Activities.Add(this.ZeroPiecesDelivered);
            this.HavePiecesBeenDelivered.Name = "HavePiecesBeenDelivered";
            // 
            // PrintAutomaticReleaseNoteForErtsInventory
            // 
            activitybind7.Name = "FindErtsInventoryFromMessage";
            activitybind7.Path = "ErtsInventorySummary";
            this.PrintAutomaticReleaseNoteForErtsInventory.Name = "PrintAutomaticReleaseNoteForErtsInventory";
            this.PrintAutomaticReleaseNoteForErtsInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.PrintAutomaticReleaseNoteForErtsInventoryActivity.BusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            // 
            // UpdateAwaitingReleaseStatusForErtsInventory
            // 
            activitybind8.Name = "FindErtsInventoryFromMessage";
            activitybind8.Path = "ErtsInventorySummary.Id";
            this.UpdateAwaitingReleaseStatusForErtsInventory.ErtsInventoryStatus = CYRETIX.Sequoia.DirectDataAccess.ErtsInventoryStatusEnum.ConsignmentAwaitingRelease;
            this.UpdateAwaitingReleaseStatusForErtsInventory.Name = "UpdateAwaitingReleaseStatusForErtsInventory";
            this.UpdateAwaitingReleaseStatusForErtsInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            // 
            // publishGlobalNotificationFromIdActivity2
            // 
            activitybind9.Name = "FindErtsInventoryFromMessage";
            activitybind9.Path = "ErtsInventorySummary.Id";
            this.publishGlobalNotificationFromIdActivity2.BusinessObjectType = typeof(ErtsInventory);
            this.publishGlobalNotificationFromIdActivity2.EventName = "cimFsnReceivedAwaitingInspection";
            this.publishGlobalNotificationFromIdActivity2.Name = "publishGlobalNotificationFromIdActivity2";
            this.publishGlobalNotificationFromIdActivity2.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.PublishGlobalNotificationFromIdActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            // 
            // UpdateAwaitingInspectionStatusForErtsInventory
            // 
            activitybind10.Name = "FindErtsInventoryFromMessage";
            activitybind10.Path = "ErtsInventorySummary.Id";
            this.UpdateAwaitingInspectionStatusForErtsInventory.ErtsInventoryStatus = CYRETIX.Sequoia.DirectDataAccess.ErtsInventoryStatusEnum.ConsignmentAwaitingGoodsInspection;
            this.UpdateAwaitingInspectionStatusForErtsInventory.Name = "UpdateAwaitingInspectionStatusForErtsInventory";
            this.UpdateAwaitingInspectionStatusForErtsInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            // 
            // Status1NotSet
            // 
            this.Status1NotSet.Activities.Add(this.CheckPiecesReceived);
            this.Status1NotSet.Name = "Status1NotSet";
            // 
            // Status1IsSet
            // 
            this.Status1IsSet.Activities.Add(this.PrintAutomaticReleaseNoteForErtsInventory);
            this.Status1IsSet.Activities.Add(this.HavePiecesBeenDelivered);
            ruleconditionreference5.ConditionName = "Status1Set";
            this.Status1IsSet.Condition = ruleconditionreference5;
            this.Status1IsSet.Name = "Status1IsSet";
            // 
            // RecordIsNotRoute2
            // 
            this.RecordIsNotRoute2.Activities.Add(this.UpdateAwaitingReleaseStatusForErtsInventory);
            this.RecordIsNotRoute2.Name = "RecordIsNotRoute2";
            // 
            // RecordIsRoute2
            // 
            this.RecordIsRoute2.Activities.Add(this.UpdateAwaitingInspectionStatusForErtsInventory);
            this.RecordIsRoute2.Activities.Add(this.publishGlobalNotificationFromIdActivity2);
            ruleconditionreference6.ConditionName = "MessageContainsRoute2";
            this.RecordIsRoute2.Condition = ruleconditionreference6;
            this.RecordIsRoute2.Name = "RecordIsRoute2";
            // 
            // LogUnexpectedStatusReceived
            // 
            this.LogUnexpectedStatusReceived.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.High;
            this.LogUnexpectedStatusReceived.Name = "LogUnexpectedStatusReceived";
            this.LogUnexpectedStatusReceived.TextToLog = "The CimFsn message contained an unexpected status";
            // 
            // ConsignmentQueriedOrDetained
            // 
            activitybind11.Name = "FindErtsInventoryFromMessage";
            activitybind11.Path = "ErtsInventorySummary.Id";
            this.ConsignmentQueriedOrDetained.ErtsInventoryStatus = CYRETIX.Sequoia.DirectDataAccess.ErtsInventoryStatusEnum.ConsignmentQueriedDetained;
            this.ConsignmentQueriedOrDetained.Name = "ConsignmentQueriedOrDetained";
            this.ConsignmentQueriedOrDetained.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            // 
            // ConsignmentSeizedDestroyedOrRetained
            // 
            activitybind12.Name = "FindErtsInventoryFromMessage";
            activitybind12.Path = "ErtsInventorySummary.Id";
            this.ConsignmentSeizedDestroyedOrRetained.ErtsInventoryStatus = CYRETIX.Sequoia.DirectDataAccess.ErtsInventoryStatusEnum.ConsignmentSeizedDestroyedOrRetainedByCustoms;
            this.ConsignmentSeizedDestroyedOrRetained.Name = "ConsignmentSeizedDestroyedOrRetained";
            this.ConsignmentSeizedDestroyedOrRetained.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            // 
            // DeliverGoods
            // 
            activitybind13.Name = "FindErtsInventoryFromMessage";
            activitybind13.Path = "ErtsInventorySummary";
            this.DeliverGoods.Name = "DeliverGoods";
            this.DeliverGoods.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.DeliverGoodsActivity.BusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            // 
            // SetFinalisedOnErtsInventory
            // 
            activitybind14.Name = "FindErtsInventoryFromMessage";
            activitybind14.Path = "ErtsInventorySummary";
            this.SetFinalisedOnErtsInventory.Name = "SetFinalisedOnErtsInventory";
            this.SetFinalisedOnErtsInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.SetFinalisedOnErtsInventoryActivity.BusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            // 
            // CheckForStatus1
            // 
            this.CheckForStatus1.Activities.Add(this.Status1IsSet);
            this.CheckForStatus1.Activities.Add(this.Status1NotSet);
            this.CheckForStatus1.Name = "CheckForStatus1";
            // 
            // DeleteErtsReleaseNotes
            // 
            activitybind15.Name = "FindErtsInventoryFromMessage";
            activitybind15.Path = "ErtsInventorySummary";
            this.DeleteErtsReleaseNotes.Name = "DeleteErtsReleaseNotes";
            this.DeleteErtsReleaseNotes.SetBinding(DeleteErtsReleaseNoteRecordsActivity.ErtsInventorySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            // 
            // UpdateConsignmentCreatedStatusForErtsInventory
            // 
            activitybind24.Name = "FindErtsInventoryFromMessage";
            activitybind24.Path = "ErtsInventorySummary.Id";
            this.UpdateConsignmentCreatedStatusForErtsInventory.ErtsInventoryStatus = CYRETIX.Sequoia.DirectDataAccess.ErtsInventoryStatusEnum.ConsignmentCreated;
            this.UpdateConsignmentCreatedStatusForErtsInventory.Name = "UpdateConsignmentCreatedStatusForErtsInventory";
            this.UpdateConsignmentCreatedStatusForErtsInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind24)));
            // 
            // IsRecordRoute2
            // 
            this.IsRecordRoute2.Activities.Add(this.RecordIsRoute2);
            this.IsRecordRoute2.Activities.Add(this.RecordIsNotRoute2);
            this.IsRecordRoute2.Name = "IsRecordRoute2";
            // 
            // UnknownStatus
            // 
            this.UnknownStatus.Activities.Add(this.LogUnexpectedStatusReceived);
            this.UnknownStatus.Name = "UnknownStatus";
            // 
            // StatusIsCr
            // 
            this.StatusIsCr.Activities.Add(this.ConsignmentQueriedOrDetained);
            ruleconditionreference7.ConditionName = "CrStatus";
            this.StatusIsCr.Condition = ruleconditionreference7;
            this.StatusIsCr.Name = "StatusIsCr";
            // 
            // StatusIsCs
            // 
            this.StatusIsCs.Activities.Add(this.SetFinalisedOnErtsInventory);
            this.StatusIsCs.Activities.Add(this.DeliverGoods);
            this.StatusIsCs.Activities.Add(this.ConsignmentSeizedDestroyedOrRetained);
            ruleconditionreference8.ConditionName = "CsStatus";
            this.StatusIsCs.Condition = ruleconditionreference8;
            this.StatusIsCs.Name = "StatusIsCs";
            // 
            // StatusIsCleared
            // 
            this.StatusIsCleared.Activities.Add(this.CheckForStatus1);
            ruleconditionreference9.ConditionName = "FsnCustomsClearedStatuses";
            this.StatusIsCleared.Condition = ruleconditionreference9;
            this.StatusIsCleared.Name = "StatusIsCleared";
            // 
            // StatusIsCx
            // 
            this.StatusIsCx.Activities.Add(this.UpdateConsignmentCreatedStatusForErtsInventory);
            this.StatusIsCx.Activities.Add(this.DeleteErtsReleaseNotes);
            ruleconditionreference10.ConditionName = "CxStatus";
            this.StatusIsCx.Condition = ruleconditionreference10;
            this.StatusIsCx.Name = "StatusIsCx";
            // 
            // StatusIsCa
            // 
            this.StatusIsCa.Activities.Add(this.IsRecordRoute2);
            ruleconditionreference11.ConditionName = "CaStatus";
            this.StatusIsCa.Condition = ruleconditionreference11;
            this.StatusIsCa.Name = "StatusIsCa";
            // 
            // UpdateByStatus
            // 
            this.UpdateByStatus.Activities.Add(this.StatusIsCa);
            this.UpdateByStatus.Activities.Add(this.StatusIsCx);
            this.UpdateByStatus.Activities.Add(this.StatusIsCleared);
            this.UpdateByStatus.Activities.Add(this.StatusIsCs);
            this.UpdateByStatus.Activities.Add(this.StatusIsCr);
            this.UpdateByStatus.Activities.Add(this.UnknownStatus);
            this.UpdateByStatus.Name = "UpdateByStatus";
            // 
            // TranslateEdiMessageAndPopulateRecord
            // 
            activitybind16.Name = "FindErtsInventoryFromMessage";
            activitybind16.Path = "ErtsInventorySummary";
            activitybind17.Name = "ProcessErtsFsnActivity";
            activitybind17.Path = "Gateway";
            this.TranslateEdiMessageAndPopulateRecord.Name = "TranslateEdiMessageAndPopulateRecord";
            activitybind18.Name = "ProcessErtsFsnActivity";
            activitybind18.Path = "MessageToProcess";
            this.TranslateEdiMessageAndPopulateRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.TranslateEdiMessageAndPopulateRecordActivity.BusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            this.TranslateEdiMessageAndPopulateRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.TranslateEdiMessageAndPopulateRecordActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
            this.TranslateEdiMessageAndPopulateRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.TranslateEdiMessageAndPopulateRecordActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
            // 
            // PublishGlobalNotificationFromIdForCustomsClearedRecord
            // 
            activitybind19.Name = "FindErtsInventoryFromMessage";
            activitybind19.Path = "ErtsInventorySummary.Id";
            this.PublishGlobalNotificationFromIdForCustomsClearedRecord.BusinessObjectType = typeof(ErtsInventory);
            this.PublishGlobalNotificationFromIdForCustomsClearedRecord.EventName = "cimFsnReceivedAlreadyCleared";
            this.PublishGlobalNotificationFromIdForCustomsClearedRecord.Name = "PublishGlobalNotificationFromIdForCustomsClearedRecord";
            this.PublishGlobalNotificationFromIdForCustomsClearedRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.PublishGlobalNotificationFromIdActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
            // 
            // LogRecordAlreadyCleared
            // 
            this.LogRecordAlreadyCleared.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.High;
            this.LogRecordAlreadyCleared.Name = "LogRecordAlreadyCleared";
            this.LogRecordAlreadyCleared.TextToLog = "The consignment has already cleared customs, can not process CimFsn";
            // 
            // NotCustomsCleared
            // 
            this.NotCustomsCleared.Activities.Add(this.TranslateEdiMessageAndPopulateRecord);
            this.NotCustomsCleared.Activities.Add(this.UpdateByStatus);
            this.NotCustomsCleared.Name = "NotCustomsCleared";
            // 
            // CustomsCleared
            // 
            this.CustomsCleared.Activities.Add(this.LogRecordAlreadyCleared);
            this.CustomsCleared.Activities.Add(this.PublishGlobalNotificationFromIdForCustomsClearedRecord);
            ruleconditionreference12.ConditionName = "ClearedCustomsStatusesCcCtCw";
            this.CustomsCleared.Condition = ruleconditionreference12;
            this.CustomsCleared.Name = "CustomsCleared";
            // 
            // CheckForCustomsClearedConsignment
            // 
            this.CheckForCustomsClearedConsignment.Activities.Add(this.CustomsCleared);
            this.CheckForCustomsClearedConsignment.Activities.Add(this.NotCustomsCleared);
            this.CheckForCustomsClearedConsignment.Name = "CheckForCustomsClearedConsignment";
            // 
            // GetDetailsForRecord
            // 
            activitybind20.Name = "FindErtsInventoryFromMessage";
            activitybind20.Path = "ErtsInventorySummary.Id";
            this.GetDetailsForRecord.Name = "GetDetailsForRecord";
            this.GetDetailsForRecord.SetBinding(GetCustomsStatusForErtsInventoryRecordActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind20)));
            // 
            // PublishGlobalNotificationFromId
            // 
            activitybind21.Name = "FindErtsInventoryFromMessage";
            activitybind21.Path = "ErtsInventorySummary.Id";
            this.PublishGlobalNotificationFromId.BusinessObjectType = typeof(ErtsInventory);
            this.PublishGlobalNotificationFromId.EventName = "cimFsnReceived";
            this.PublishGlobalNotificationFromId.Name = "PublishGlobalNotificationFromId";
            this.PublishGlobalNotificationFromId.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.PublishGlobalNotificationFromIdActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
            // 
            // SetWorkflowToFinish
            // 
            this.SetWorkflowToFinish.Name = "SetWorkflowToFinish";
            this.SetWorkflowToFinish.ExecuteCode += new System.EventHandler(this.SetWorkflowToFinish_ExecuteCode);
            // 
            // LogErtsRecordNotFound
            // 
            this.LogErtsRecordNotFound.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.High;
            this.LogErtsRecordNotFound.Name = "LogErtsRecordNotFound";
            this.LogErtsRecordNotFound.TextToLog = "QUANEBEX record was not retrieved correctly when Fsn message recieved";
            // 
            // ProcessCimfsnForErtsInventory
            // 
            this.ProcessCimfsnForErtsInventory.Activities.Add(this.GetDetailsForRecord);
            this.ProcessCimfsnForErtsInventory.Activities.Add(this.CheckForCustomsClearedConsignment);
            this.ProcessCimfsnForErtsInventory.Name = "ProcessCimfsnForErtsInventory";
            // 
            // WorkflowNotSetToFinish
            // 
            this.WorkflowNotSetToFinish.Activities.Add(this.PublishGlobalNotificationFromId);
            ruleconditionreference13.ConditionName = "WorkflowShouldNotFinish";
            this.WorkflowNotSetToFinish.Condition = ruleconditionreference13;
            this.WorkflowNotSetToFinish.Name = "WorkflowNotSetToFinish";
            // 
            // RecordNotFound
            // 
            this.RecordNotFound.Activities.Add(this.LogErtsRecordNotFound);
            this.RecordNotFound.Activities.Add(this.SetWorkflowToFinish);
            this.RecordNotFound.Name = "RecordNotFound";
            // 
            // RecordWasFound
            // 
            this.RecordWasFound.Activities.Add(this.ProcessCimfsnForErtsInventory);
            ruleconditionreference14.ConditionName = "ErtsInventoryRecordFound";
            this.RecordWasFound.Condition = ruleconditionreference14;
            this.RecordWasFound.Name = "RecordWasFound";
            // 
            // IsWorkflowSetToFinishHere
            // 
            this.IsWorkflowSetToFinishHere.Activities.Add(this.WorkflowNotSetToFinish);
            this.IsWorkflowSetToFinishHere.Name = "IsWorkflowSetToFinishHere";
            // 
            // PublishETFSFsnStatusContent
            // 
            activitybind22.Name = "FindErtsInventoryFromMessage";
            activitybind22.Path = "ErtsInventorySummary";
            this.PublishETFSFsnStatusContent.Name = "PublishETFSFsnStatusContent";
            this.PublishETFSFsnStatusContent.SetBinding(PublishETFSFsnStatusContentActivity.ErtsInventorySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind22)));
            // 
            // WasRecordFound
            // 
            this.WasRecordFound.Activities.Add(this.RecordWasFound);
            this.WasRecordFound.Activities.Add(this.RecordNotFound);
            this.WasRecordFound.Name = "WasRecordFound";
            // 
            // FindErtsInventoryFromMessage
            // 
            activitybind23.Name = "ProcessErtsFsnActivity";
            activitybind23.Path = "MessageToProcess";
            this.FindErtsInventoryFromMessage.Name = "FindErtsInventoryFromMessage";
            this.FindErtsInventoryFromMessage.SetBinding(FindErtsInventoryFromMessageActivity.CimfsnMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind23)));
            // 
            // ProcessErtsFsnActivity
            // 
            this.Activities.Add(this.FindErtsInventoryFromMessage);
            this.Activities.Add(this.WasRecordFound);
            this.Activities.Add(this.PublishETFSFsnStatusContent);
            this.Activities.Add(this.IsWorkflowSetToFinishHere);
            this.Name = "ProcessErtsFsnActivity";
            this.CanModifyActivities = false;

        }

        #region properties

        /// <summary>
        /// Plain auto-property, not a dependency property. Within this class it starts false and is
        /// set true only by SetWorkflowToFinish_ExecuteCode when the record lookup fails.
        /// </summary>
        public bool ShouldWorkflowFinish { get; set; }

        #endregion

        /// <summary>
        /// Bindings in InitializeComponent reach this value through the path MessageToProcess, so
        /// the registered name and those paths must stay matched. FindErtsInventoryFromMessage and
        /// TranslateEdiMessageAndPopulateRecord read it.
        /// </summary>
        public static DependencyProperty MessageToProcessProperty = DependencyProperty.Register(
            Utilities.GetMemberName<ProcessErtsFsnActivity>(activity => activity.MessageToProcess), typeof (IEdiMessage), typeof (ProcessErtsFsnActivity));

        [Description("MessageToProcess for this Activity")]
        [Category("MessageToProcess Category")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public IEdiMessage MessageToProcess {
            get {
                return (IEdiMessage) GetValue(MessageToProcessProperty);
            }
            set {
                SetValue(MessageToProcessProperty, value);
            }
        }

        /// <summary>
        /// Bound by path Gateway into TranslateEdiMessageAndPopulateRecord's GatewayName; no other
        /// child reads it.
        /// </summary>
        public static DependencyProperty GatewayProperty = DependencyProperty.Register(
            Utilities.GetMemberName<ProcessErtsFsnActivity>(activity => activity.Gateway), typeof (string), typeof (ProcessErtsFsnActivity));

        [Description("Gateway")]
        [Category("Gateway Category")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Gateway {
            get {
                return (string) GetValue(GatewayProperty);
            }
            set {
                SetValue(GatewayProperty, value);
            }
        }

        /// <summary>
        /// Despite the name, it returns the whole summary held by FindErtsInventoryFromMessage, not
        /// an Id. It reflects whatever that activity last stored, which may be unset before the
        /// lookup runs.
        /// </summary>
        public BusinessObjectSummary BusinessObjectId {
            get { return FindErtsInventoryFromMessage.ErtsInventorySummary; }
        }
    }
}

#pragma warning restore 1591
