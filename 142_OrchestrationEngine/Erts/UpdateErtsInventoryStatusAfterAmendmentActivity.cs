/*
 * After an ERTS inventory record is amended, a Windows Workflow sequence chooses and writes its
 * new inventory status. The ErtsInventory child loads the record's properties from
 * BusinessObjectSummary. Every status update, the release note and the notification bind to
 * ErtsInventory, so ErtsInventory must run before CheckCustonsStatus. Named rule conditions then
 * pick a path, and each leaf sets one ErtsInventoryStatusEnum value.
 */
using System;
using System.ComponentModel;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
    /// <summary>
    /// The nested validator accepts BusinessObjectSummary as either a value or a binding.
    /// </summary>
    [ActivityValidator(typeof (UpdateErtsInventoryStatusAfterAmendmentActivity.UpdateErtsInventoryStatusAfterAmendmentValidator))]
    public class UpdateErtsInventoryStatusAfterAmendmentActivity : SequenceActivity
    {
        private IfElseBranchActivity CustomsStatusCS;
        private IfElseBranchActivity CustomsClearedOrEcConsignment;
        /// <summary>
        /// Branches are tested top to bottom and only the first whose condition holds runs.
        /// CustomsStatusNotSet has no condition, so it is the fallback, and reordering the branches
        /// changes which status wins.
        /// </summary>
        private IfElseActivity CheckCustonsStatus;
        /// <summary>
        /// Must stay the first child, because every later activity reads BusinessObjectSummary or
        /// BusinessObjectSummary.Id through it.
        /// </summary>
        private SerializableErtsInventoryPropertiesActivity ErtsInventory;
        private IfElseBranchActivity CustomsStatusNotSet;
        private IfElseBranchActivity CustomsStatusCX;
        private IfElseBranchActivity CustomsStatusCA;
        private IfElseBranchActivity CustomsStatusCR;
        private SequenceActivity SetStatusAndPrintReleaseNoteIfRequired;
        private IfElseBranchActivity Status1NotSet;
        /// <summary>
        /// When IsStatus1Set holds, the release note is printed before IsNpdZero sets the delivery
        /// status, whatever that status turns out to be.
        /// </summary>
        private IfElseBranchActivity Status1IsSet;
        private PrintAutomaticReleaseNoteForErtsInventoryActivity PrintAutomaticReleaseNoteForErtsInventoryActivity1;
        private UpdateStatusForErtsInventoryActivity SetConsignmentReleasedAndAwaitingDelivery;
        private IfElseBranchActivity NprIsNotGreaterThanNpd;
        private IfElseBranchActivity NprIsGreaterThanNpd;
        private IfElseBranchActivity NprDoesNotEqualNpx;
        private IfElseBranchActivity NprDoesEqualNpx;
        private IfElseActivity CheckIsNprGreaterThanNpd;
        private IfElseActivity CheckForNprEqualNpx;
        private IfElseBranchActivity NpdIsNotZero;
        private IfElseBranchActivity NpdIsZero;
        /// <summary>
        /// If IsPiecesDeliveredEqualToZero holds, DoPiecesExpectedEqualPiecesReceived chooses
        /// between awaiting delivery and awaiting part delivery. Otherwise
        /// ArePiecesReceivedGreaterThanPiecesDelivered gives awaiting further delivery,
        /// NprSameAsNpd gives GoodsDelivered, and anything else gives GoodsPartiallyDelivered.
        /// </summary>
        private IfElseActivity IsNpdZero;
        private UpdateStatusForErtsInventoryActivity GoodsPartiallyDelivered;
        private UpdateStatusForErtsInventoryActivity GoodsPartiallyDeliveredAndAwaitingFurtherDelivery;
        private UpdateStatusForErtsInventoryActivity SetConsignmentReleasedAndAwaitingPartDelivery;
        private UpdateStatusForErtsInventoryActivity ConsignmentReleasedAndAwaitingPartDelivery;
        private UpdateStatusForErtsInventoryActivity ConsignmentReleasedAndAwaitingDelivery;
        private IfElseBranchActivity NprNotEqualNpx;
        private IfElseBranchActivity NprIsEqualNpx;
        private UpdateStatusForErtsInventoryActivity ConsignmentReleased;
        private IfElseActivity NprEqualsNpx;
        private IfElseBranchActivity PiecesReceivedLessThanOrEqualToZero;
        private IfElseBranchActivity NprGreaterThanZero;
        private IfElseActivity CheckPiecesReceivedGreaterThanZero;
        private UpdateStatusForErtsInventoryActivity GoodsDiscrepancy;
        private IfElseBranchActivity ThereAreNotMoreGoodsInThanExpected;
        private IfElseBranchActivity ThereAreMoreGoodsInThanExpected;
        /// <summary>
        /// Used when Status1 is not set. ArePiecesReceivedGreaterThanPiecesExpected gives
        /// GoodsDiscrepancy. Otherwise ArePiecesReceivedGreaterThanZero leads to the
        /// released-awaiting checks, and failing that the status becomes ConsignmentReleased.
        /// </summary>
        private IfElseActivity CheckMoreGoodsInThanExpected;
        private IfElseBranchActivity StatusIsAwaitingCreationOrAwaitingRenom;
        /// <summary>
        /// Has a single conditioned branch and no else, so a record not matching
        /// IsErtsInventoryAwaitingCreationOrRenom keeps its status.
        /// </summary>
        private IfElseActivity IsStatusAwaitingCreationOrAwaitingRenomination;
        private UpdateStatusForErtsInventoryActivity ConsignmentCreatedAfterStatusCX;
        private UpdateStatusForErtsInventoryActivity ConsignmentQueriedDetained;
        private UpdateStatusForErtsInventoryActivity ConsignmentSeizedDestroyedOrRetainedByCustoms;
        private UpdateStatusForErtsInventoryActivity SetStatusToConsignmentCreated;
        private UpdateStatusForErtsInventoryActivity ConsignmentAwaitingRelease;
        private UpdateStatusForErtsInventoryActivity ConsignmentAwaitingGoodsInspection;
        private PublishGlobalNotificationActivity PublishAwaitingInspection;
        private IfElseBranchActivity IsNotRoute2;
        private IfElseBranchActivity IsRoute2;
        /// <summary>
        /// On Route 2 the awaiting-inspection notification is published before the status becomes
        /// ConsignmentAwaitingGoodsInspection; otherwise the status becomes
        /// ConsignmentAwaitingRelease.
        /// </summary>
        private IfElseActivity CheckIsRoute2;
        private UpdateStatusForErtsInventoryActivity SetToGoodsDiscrepancyOnCxStatus;
        private IfElseBranchActivity DefaultOnCxStatus;
        private IfElseBranchActivity ConsgnmentIsNprOnly;
        private IfElseActivity IsNprOnly;
        private UpdateStatusForErtsInventoryActivity NprOnlyConsignmentSettoGoodsDiscrepancy;
        private IfElseBranchActivity DefaultOnConsignmentNotNprOnly;
        private IfElseBranchActivity NprOnlyConsignmentOrNprGreaterThanNpx;
        private IfElseActivity IsConsignmentNprOnlyOrGoodsDiscrepancy;
        private IfElseBranchActivity NprEqualsNpd;
        private UpdateStatusForErtsInventoryActivity GoodsDelivered;
        /// <summary>
        /// Holds no activities, so a pre-arrival record leaves the tree with its status unchanged,
        /// ahead of every customs check.
        /// </summary>
        private IfElseBranchActivity RecordIsPreArrival;
        private IfElseActivity IsStatus1Set;

        /// <summary>
        /// Registered as a dependency property so a parent workflow can bind the summary instead of
        /// assigning it.
        /// </summary>
        public static DependencyProperty BusinessObjectSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<UpdateErtsInventoryStatusAfterAmendmentActivity>(x => x.BusinessObjectSummary),
                                        typeof (BusinessObjectSummary), typeof (UpdateErtsInventoryStatusAfterAmendmentActivity));

        public UpdateErtsInventoryStatusAfterAmendmentActivity()
        {
            InitializeComponent();
        }

        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary BusinessObjectSummary
        {
            get { return (BusinessObjectSummary) GetValue(BusinessObjectSummaryProperty); }
            set { SetValue(BusinessObjectSummaryProperty, value); }
        }

        /// <summary>
        /// Builds the tree leaves first. CanModifyActivities is true while children are added and
        /// is set back to false at the end.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            CanModifyActivities = true;
            var activitybind1 = new ActivityBind();
            var activitybind2 = new ActivityBind();
            var ruleconditionreference1 = new RuleConditionReference();
            var activitybind3 = new ActivityBind();
            var activitybind4 = new ActivityBind();
            var activitybind5 = new ActivityBind();
            var activitybind6 = new ActivityBind();
            var activitybind7 = new ActivityBind();
            var activitybind8 = new ActivityBind();
            var ruleconditionreference2 = new RuleConditionReference();
            var ruleconditionreference3 = new RuleConditionReference();
            var ruleconditionreference4 = new RuleConditionReference();
            var ruleconditionreference5 = new RuleConditionReference();
            var activitybind9 = new ActivityBind();
            var activitybind10 = new ActivityBind();
            var ruleconditionreference6 = new RuleConditionReference();
            var ruleconditionreference7 = new RuleConditionReference();
            var ruleconditionreference8 = new RuleConditionReference();
            var activitybind11 = new ActivityBind();
            var activitybind12 = new ActivityBind();
            var activitybind13 = new ActivityBind();
            var activitybind14 = new ActivityBind();
            var activitybind15 = new ActivityBind();
            var activitybind16 = new ActivityBind();
            var activitybind17 = new ActivityBind();
            var ruleconditionreference9 = new RuleConditionReference();
            var ruleconditionreference10 = new RuleConditionReference();
            var ruleconditionreference11 = new RuleConditionReference();
            var ruleconditionreference12 = new RuleConditionReference();
            var activitybind18 = new ActivityBind();
            var activitybind19 = new ActivityBind();
            var ruleconditionreference13 = new RuleConditionReference();
            var ruleconditionreference14 = new RuleConditionReference();
            var ruleconditionreference15 = new RuleConditionReference();
            var ruleconditionreference16 = new RuleConditionReference();
            var ruleconditionreference17 = new RuleConditionReference();
            var ruleconditionreference18 = new RuleConditionReference();
            var activitybind20 = new ActivityBind();
            ConsignmentReleasedAndAwaitingPartDelivery = new UpdateStatusForErtsInventoryActivity();
            ConsignmentReleasedAndAwaitingDelivery = new UpdateStatusForErtsInventoryActivity();
            NprNotEqualNpx = new IfElseBranchActivity();
            NprIsEqualNpx = new IfElseBranchActivity();
            ConsignmentReleased = new UpdateStatusForErtsInventoryActivity();
            NprEqualsNpx = new IfElseActivity();
            GoodsPartiallyDelivered = new UpdateStatusForErtsInventoryActivity();
            GoodsDelivered = new UpdateStatusForErtsInventoryActivity();
            GoodsPartiallyDeliveredAndAwaitingFurtherDelivery = new UpdateStatusForErtsInventoryActivity();
            SetConsignmentReleasedAndAwaitingPartDelivery = new UpdateStatusForErtsInventoryActivity();
            SetConsignmentReleasedAndAwaitingDelivery = new UpdateStatusForErtsInventoryActivity();
            PiecesReceivedLessThanOrEqualToZero = new IfElseBranchActivity();
            NprGreaterThanZero = new IfElseBranchActivity();
            NprIsNotGreaterThanNpd = new IfElseBranchActivity();
            NprEqualsNpd = new IfElseBranchActivity();
            NprIsGreaterThanNpd = new IfElseBranchActivity();
            NprDoesNotEqualNpx = new IfElseBranchActivity();
            NprDoesEqualNpx = new IfElseBranchActivity();
            SetStatusToConsignmentCreated = new UpdateStatusForErtsInventoryActivity();
            CheckPiecesReceivedGreaterThanZero = new IfElseActivity();
            GoodsDiscrepancy = new UpdateStatusForErtsInventoryActivity();
            CheckIsNprGreaterThanNpd = new IfElseActivity();
            CheckForNprEqualNpx = new IfElseActivity();
            StatusIsAwaitingCreationOrAwaitingRenom = new IfElseBranchActivity();
            ThereAreNotMoreGoodsInThanExpected = new IfElseBranchActivity();
            ThereAreMoreGoodsInThanExpected = new IfElseBranchActivity();
            NpdIsNotZero = new IfElseBranchActivity();
            NpdIsZero = new IfElseBranchActivity();
            PrintAutomaticReleaseNoteForErtsInventoryActivity1 = new PrintAutomaticReleaseNoteForErtsInventoryActivity();
            IsStatusAwaitingCreationOrAwaitingRenomination = new IfElseActivity();
            NprOnlyConsignmentSettoGoodsDiscrepancy = new UpdateStatusForErtsInventoryActivity();
            ConsignmentCreatedAfterStatusCX = new UpdateStatusForErtsInventoryActivity();
            SetToGoodsDiscrepancyOnCxStatus = new UpdateStatusForErtsInventoryActivity();
            ConsignmentAwaitingRelease = new UpdateStatusForErtsInventoryActivity();
            ConsignmentAwaitingGoodsInspection = new UpdateStatusForErtsInventoryActivity();
            PublishAwaitingInspection = new PublishGlobalNotificationActivity();
            CheckMoreGoodsInThanExpected = new IfElseActivity();
            IsNpdZero = new IfElseActivity();
            SetStatusAndPrintReleaseNoteIfRequired = new SequenceActivity();
            DefaultOnConsignmentNotNprOnly = new IfElseBranchActivity();
            NprOnlyConsignmentOrNprGreaterThanNpx = new IfElseBranchActivity();
            DefaultOnCxStatus = new IfElseBranchActivity();
            ConsgnmentIsNprOnly = new IfElseBranchActivity();
            IsNotRoute2 = new IfElseBranchActivity();
            IsRoute2 = new IfElseBranchActivity();
            Status1NotSet = new IfElseBranchActivity();
            Status1IsSet = new IfElseBranchActivity();
            IsConsignmentNprOnlyOrGoodsDiscrepancy = new IfElseActivity();
            IsNprOnly = new IfElseActivity();
            CheckIsRoute2 = new IfElseActivity();
            ConsignmentQueriedDetained = new UpdateStatusForErtsInventoryActivity();
            ConsignmentSeizedDestroyedOrRetainedByCustoms = new UpdateStatusForErtsInventoryActivity();
            IsStatus1Set = new IfElseActivity();
            CustomsStatusNotSet = new IfElseBranchActivity();
            CustomsStatusCX = new IfElseBranchActivity();
            CustomsStatusCA = new IfElseBranchActivity();
            CustomsStatusCR = new IfElseBranchActivity();
            CustomsStatusCS = new IfElseBranchActivity();
            CustomsClearedOrEcConsignment = new IfElseBranchActivity();
            RecordIsPreArrival = new IfElseBranchActivity();
            CheckCustonsStatus = new IfElseActivity();
            ErtsInventory = new SerializableErtsInventoryPropertiesActivity();
            //
            // ConsignmentReleasedAndAwaitingPartDelivery
            //
            activitybind1.Name = "ErtsInventory";
            activitybind1.Path = "BusinessObjectSummary.Id";
            ConsignmentReleasedAndAwaitingPartDelivery.ErtsInventoryStatus = ErtsInventoryStatusEnum.ConsignmentReleaseAndAwaitingPartDelivery;
            ConsignmentReleasedAndAwaitingPartDelivery.Name = "ConsignmentReleasedAndAwaitingPartDelivery";
            ConsignmentReleasedAndAwaitingPartDelivery.SetBinding(UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, activitybind1);
            //
            // ConsignmentReleasedAndAwaitingDelivery
            //
            activitybind2.Name = "ErtsInventory";
            activitybind2.Path = "BusinessObjectSummary.Id";
            ConsignmentReleasedAndAwaitingDelivery.ErtsInventoryStatus = ErtsInventoryStatusEnum.ConsignmentReleasedAndAwaitingDelivery;
            ConsignmentReleasedAndAwaitingDelivery.Name = "ConsignmentReleasedAndAwaitingDelivery";
            ConsignmentReleasedAndAwaitingDelivery.SetBinding(UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, activitybind2);
            //
            // NprNotEqualNpx
            //
            NprNotEqualNpx.Activities.Add(ConsignmentReleasedAndAwaitingPartDelivery);
            NprNotEqualNpx.Name = "NprNotEqualNpx";
            //
            // NprIsEqualNpx
            //
            NprIsEqualNpx.Activities.Add(ConsignmentReleasedAndAwaitingDelivery);
            ruleconditionreference1.ConditionName = "DoPiecesExpectedEqualPiecesReceived";
            NprIsEqualNpx.Condition = ruleconditionreference1;
            NprIsEqualNpx.Name = "NprIsEqualNpx";
            //
            // ConsignmentReleased
            //
            activitybind3.Name = "ErtsInventory";
            activitybind3.Path = "BusinessObjectSummary.Id";
            ConsignmentReleased.ErtsInventoryStatus = ErtsInventoryStatusEnum.ConsignmentReleased;
            ConsignmentReleased.Name = "ConsignmentReleased";
            ConsignmentReleased.SetBinding(UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, activitybind3);
            //
            // NprEqualsNpx
            //
            NprEqualsNpx.Activities.Add(NprIsEqualNpx);
            NprEqualsNpx.Activities.Add(NprNotEqualNpx);
            NprEqualsNpx.Name = "NprEqualsNpx";
            //
            // GoodsPartiallyDelivered
            //
            activitybind4.Name = "ErtsInventory";
            activitybind4.Path = "BusinessObjectSummary.Id";
            GoodsPartiallyDelivered.ErtsInventoryStatus = ErtsInventoryStatusEnum.GoodsPartiallyDelivered;
            GoodsPartiallyDelivered.Name = "GoodsPartiallyDelivered";
            GoodsPartiallyDelivered.SetBinding(UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, activitybind4);
            //
            // GoodsDelivered
            //
            activitybind5.Name = "ErtsInventory";
            activitybind5.Path = "BusinessObjectSummary.Id";
            GoodsDelivered.ErtsInventoryStatus = ErtsInventoryStatusEnum.GoodsDelivered;
            GoodsDelivered.Name = "GoodsDelivered";
            GoodsDelivered.SetBinding(UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, activitybind5);
            //
            // GoodsPartiallyDeliveredAndAwaitingFurtherDelivery
            //
            activitybind6.Name = "ErtsInventory";
            activitybind6.Path = "BusinessObjectSummary.Id";
            GoodsPartiallyDeliveredAndAwaitingFurtherDelivery.ErtsInventoryStatus = ErtsInventoryStatusEnum.GoodsPartiallyDeliveredAwaitingFurtherDelivery;
            GoodsPartiallyDeliveredAndAwaitingFurtherDelivery.Name = "GoodsPartiallyDeliveredAndAwaitingFurtherDelivery";
            GoodsPartiallyDeliveredAndAwaitingFurtherDelivery.SetBinding(UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, activitybind6);
            //
            // SetConsignmentReleasedAndAwaitingPartDelivery
            //
            activitybind7.Name = "ErtsInventory";
            activitybind7.Path = "BusinessObjectSummary.Id";
            SetConsignmentReleasedAndAwaitingPartDelivery.ErtsInventoryStatus = ErtsInventoryStatusEnum.ConsignmentReleaseAndAwaitingPartDelivery;
            SetConsignmentReleasedAndAwaitingPartDelivery.Name = "SetConsignmentReleasedAndAwaitingPartDelivery";
            SetConsignmentReleasedAndAwaitingPartDelivery.SetBinding(UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, activitybind7);
            //
            // SetConsignmentReleasedAndAwaitingDelivery
            //
            activitybind8.Name = "ErtsInventory";
            activitybind8.Path = "BusinessObjectSummary.Id";
            SetConsignmentReleasedAndAwaitingDelivery.ErtsInventoryStatus = ErtsInventoryStatusEnum.ConsignmentReleasedAndAwaitingDelivery;
            SetConsignmentReleasedAndAwaitingDelivery.Name = "SetConsignmentReleasedAndAwaitingDelivery";
            SetConsignmentReleasedAndAwaitingDelivery.SetBinding(UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, activitybind8);
            //
            // PiecesReceivedLessThanOrEqualToZero
            //
            PiecesReceivedLessThanOrEqualToZero.Activities.Add(ConsignmentReleased);
            PiecesReceivedLessThanOrEqualToZero.Name = "PiecesReceivedLessThanOrEqualToZero";
            //
            // NprGreaterThanZero
            //
            NprGreaterThanZero.Activities.Add(NprEqualsNpx);
            ruleconditionreference2.ConditionName = "ArePiecesReceivedGreaterThanZero";
            NprGreaterThanZero.Condition = ruleconditionreference2;
            NprGreaterThanZero.Name = "NprGreaterThanZero";
            //
            // NprIsNotGreaterThanNpd
            //
            NprIsNotGreaterThanNpd.Activities.Add(GoodsPartiallyDelivered);
            NprIsNotGreaterThanNpd.Name = "NprIsNotGreaterThanNpd";
            //
            // NprEqualsNpd
            //
            NprEqualsNpd.Activities.Add(GoodsDelivered);
            ruleconditionreference3.ConditionName = "NprSameAsNpd";
            NprEqualsNpd.Condition = ruleconditionreference3;
            NprEqualsNpd.Name = "NprEqualsNpd";
            //
            // NprIsGreaterThanNpd
            //
            NprIsGreaterThanNpd.Activities.Add(GoodsPartiallyDeliveredAndAwaitingFurtherDelivery);
            ruleconditionreference4.ConditionName = "ArePiecesReceivedGreaterThanPiecesDelivered";
            NprIsGreaterThanNpd.Condition = ruleconditionreference4;
            NprIsGreaterThanNpd.Name = "NprIsGreaterThanNpd";
            //
            // NprDoesNotEqualNpx
            //
            NprDoesNotEqualNpx.Activities.Add(SetConsignmentReleasedAndAwaitingPartDelivery);
            NprDoesNotEqualNpx.Name = "NprDoesNotEqualNpx";
            //
            // NprDoesEqualNpx
            //
            NprDoesEqualNpx.Activities.Add(SetConsignmentReleasedAndAwaitingDelivery);
            ruleconditionreference5.ConditionName = "DoPiecesExpectedEqualPiecesReceived";
            NprDoesEqualNpx.Condition = ruleconditionreference5;
            NprDoesEqualNpx.Name = "NprDoesEqualNpx";
            //
            // SetStatusToConsignmentCreated
            //
            activitybind9.Name = "ErtsInventory";
            activitybind9.Path = "BusinessObjectSummary.Id";
            SetStatusToConsignmentCreated.ErtsInventoryStatus = ErtsInventoryStatusEnum.ConsignmentCreated;
            SetStatusToConsignmentCreated.Name = "SetStatusToConsignmentCreated";
            SetStatusToConsignmentCreated.SetBinding(UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, activitybind9);
            //
            // CheckPiecesReceivedGreaterThanZero
            //
            CheckPiecesReceivedGreaterThanZero.Activities.Add(NprGreaterThanZero);
            CheckPiecesReceivedGreaterThanZero.Activities.Add(PiecesReceivedLessThanOrEqualToZero);
            CheckPiecesReceivedGreaterThanZero.Name = "CheckPiecesReceivedGreaterThanZero";
            //
            // GoodsDiscrepancy
            //
            activitybind10.Name = "ErtsInventory";
            activitybind10.Path = "BusinessObjectSummary.Id";
            GoodsDiscrepancy.ErtsInventoryStatus = ErtsInventoryStatusEnum.GoodsDiscrepancy;
            GoodsDiscrepancy.Name = "GoodsDiscrepancy";
            GoodsDiscrepancy.SetBinding(UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, activitybind10);
            //
            // CheckIsNprGreaterThanNpd
            //
            CheckIsNprGreaterThanNpd.Activities.Add(NprIsGreaterThanNpd);
            CheckIsNprGreaterThanNpd.Activities.Add(NprEqualsNpd);
            CheckIsNprGreaterThanNpd.Activities.Add(NprIsNotGreaterThanNpd);
            CheckIsNprGreaterThanNpd.Name = "CheckIsNprGreaterThanNpd";
            //
            // CheckForNprEqualNpx
            //
            CheckForNprEqualNpx.Activities.Add(NprDoesEqualNpx);
            CheckForNprEqualNpx.Activities.Add(NprDoesNotEqualNpx);
            CheckForNprEqualNpx.Name = "CheckForNprEqualNpx";
            //
            // StatusIsAwaitingCreationOrAwaitingRenom
            //
            StatusIsAwaitingCreationOrAwaitingRenom.Activities.Add(SetStatusToConsignmentCreated);
            ruleconditionreference6.ConditionName = "IsErtsInventoryAwaitingCreationOrRenom";
            StatusIsAwaitingCreationOrAwaitingRenom.Condition = ruleconditionreference6;
            StatusIsAwaitingCreationOrAwaitingRenom.Name = "StatusIsAwaitingCreationOrAwaitingRenom";
            //
            // ThereAreNotMoreGoodsInThanExpected
            //
            ThereAreNotMoreGoodsInThanExpected.Activities.Add(CheckPiecesReceivedGreaterThanZero);
            ThereAreNotMoreGoodsInThanExpected.Name = "ThereAreNotMoreGoodsInThanExpected";
            //
            // ThereAreMoreGoodsInThanExpected
            //
            ThereAreMoreGoodsInThanExpected.Activities.Add(GoodsDiscrepancy);
            ruleconditionreference7.ConditionName = "ArePiecesReceivedGreaterThanPiecesExpected";
            ThereAreMoreGoodsInThanExpected.Condition = ruleconditionreference7;
            ThereAreMoreGoodsInThanExpected.Name = "ThereAreMoreGoodsInThanExpected";
            //
            // NpdIsNotZero
            //
            NpdIsNotZero.Activities.Add(CheckIsNprGreaterThanNpd);
            NpdIsNotZero.Name = "NpdIsNotZero";
            //
            // NpdIsZero
            //
            NpdIsZero.Activities.Add(CheckForNprEqualNpx);
            ruleconditionreference8.ConditionName = "IsPiecesDeliveredEqualToZero";
            NpdIsZero.Condition = ruleconditionreference8;
            NpdIsZero.Name = "NpdIsZero";
            //
            // PrintAutomaticReleaseNoteForErtsInventoryActivity1
            //
            activitybind11.Name = "ErtsInventory";
            activitybind11.Path = "BusinessObjectSummary";
            PrintAutomaticReleaseNoteForErtsInventoryActivity1.Name = "PrintAutomaticReleaseNoteForErtsInventoryActivity1";
            PrintAutomaticReleaseNoteForErtsInventoryActivity1.SetBinding(PrintAutomaticReleaseNoteForErtsInventoryActivity.BusinessObjectSummaryProperty, activitybind11);
            //
            // IsStatusAwaitingCreationOrAwaitingRenomination
            //
            IsStatusAwaitingCreationOrAwaitingRenomination.Activities.Add(StatusIsAwaitingCreationOrAwaitingRenom);
            IsStatusAwaitingCreationOrAwaitingRenomination.Name = "IsStatusAwaitingCreationOrAwaitingRenomination";
            //
            // NprOnlyConsignmentSettoGoodsDiscrepancy
            //
            activitybind12.Name = "ErtsInventory";
            activitybind12.Path = "BusinessObjectSummary.Id";
            NprOnlyConsignmentSettoGoodsDiscrepancy.ErtsInventoryStatus = ErtsInventoryStatusEnum.GoodsDiscrepancy;
            NprOnlyConsignmentSettoGoodsDiscrepancy.Name = "NprOnlyConsignmentSettoGoodsDiscrepancy";
            NprOnlyConsignmentSettoGoodsDiscrepancy.SetBinding(UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, activitybind12);
            //
            // ConsignmentCreatedAfterStatusCX
            //
            activitybind13.Name = "ErtsInventory";
            activitybind13.Path = "BusinessObjectSummary.Id";
            ConsignmentCreatedAfterStatusCX.ErtsInventoryStatus = ErtsInventoryStatusEnum.ConsignmentCreated;
            ConsignmentCreatedAfterStatusCX.Name = "ConsignmentCreatedAfterStatusCX";
            ConsignmentCreatedAfterStatusCX.SetBinding(UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, activitybind13);
            //
            // SetToGoodsDiscrepancyOnCxStatus
            //
            activitybind14.Name = "ErtsInventory";
            activitybind14.Path = "BusinessObjectSummary.Id";
            SetToGoodsDiscrepancyOnCxStatus.ErtsInventoryStatus = ErtsInventoryStatusEnum.GoodsDiscrepancy;
            SetToGoodsDiscrepancyOnCxStatus.Name = "SetToGoodsDiscrepancyOnCxStatus";
            SetToGoodsDiscrepancyOnCxStatus.SetBinding(UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, activitybind14);
            //
            // ConsignmentAwaitingRelease
            //
            activitybind15.Name = "ErtsInventory";
            activitybind15.Path = "BusinessObjectSummary.Id";
            ConsignmentAwaitingRelease.ErtsInventoryStatus = ErtsInventoryStatusEnum.ConsignmentAwaitingRelease;
            ConsignmentAwaitingRelease.Name = "ConsignmentAwaitingRelease";
            ConsignmentAwaitingRelease.SetBinding(UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, activitybind15);
            //
            // ConsignmentAwaitingGoodsInspection
            //
            activitybind16.Name = "ErtsInventory";
            activitybind16.Path = "BusinessObjectSummary.Id";
            ConsignmentAwaitingGoodsInspection.ErtsInventoryStatus = ErtsInventoryStatusEnum.ConsignmentAwaitingGoodsInspection;
            ConsignmentAwaitingGoodsInspection.Name = "ConsignmentAwaitingGoodsInspection";
            ConsignmentAwaitingGoodsInspection.SetBinding(UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, activitybind16);
            //
            // PublishAwaitingInspection
            //
            activitybind17.Name = "ErtsInventory";
            activitybind17.Path = "BusinessObjectSummary";
            PublishAwaitingInspection.EventName = "cimFsnReceivedAwaitingInspection";
            PublishAwaitingInspection.Name = "PublishAwaitingInspection";
            PublishAwaitingInspection.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind17);
            //
            // CheckMoreGoodsInThanExpected
            //
            CheckMoreGoodsInThanExpected.Activities.Add(ThereAreMoreGoodsInThanExpected);
            CheckMoreGoodsInThanExpected.Activities.Add(ThereAreNotMoreGoodsInThanExpected);
            CheckMoreGoodsInThanExpected.Name = "CheckMoreGoodsInThanExpected";
            //
            // IsNpdZero
            //
            IsNpdZero.Activities.Add(NpdIsZero);
            IsNpdZero.Activities.Add(NpdIsNotZero);
            IsNpdZero.Name = "IsNpdZero";
            //
            // SetStatusAndPrintReleaseNoteIfRequired
            //
            SetStatusAndPrintReleaseNoteIfRequired.Activities.Add(PrintAutomaticReleaseNoteForErtsInventoryActivity1);
            SetStatusAndPrintReleaseNoteIfRequired.Name = "SetStatusAndPrintReleaseNoteIfRequired";
            //
            // DefaultOnConsignmentNotNprOnly
            //
            DefaultOnConsignmentNotNprOnly.Activities.Add(IsStatusAwaitingCreationOrAwaitingRenomination);
            DefaultOnConsignmentNotNprOnly.Name = "DefaultOnConsignmentNotNprOnly";
            //
            // NprOnlyConsignmentOrNprGreaterThanNpx
            //
            NprOnlyConsignmentOrNprGreaterThanNpx.Activities.Add(NprOnlyConsignmentSettoGoodsDiscrepancy);
            ruleconditionreference9.ConditionName = "IsNprOnlyConsignment";
            NprOnlyConsignmentOrNprGreaterThanNpx.Condition = ruleconditionreference9;
            NprOnlyConsignmentOrNprGreaterThanNpx.Name = "NprOnlyConsignmentOrNprGreaterThanNpx";
            //
            // DefaultOnCxStatus
            //
            DefaultOnCxStatus.Activities.Add(ConsignmentCreatedAfterStatusCX);
            DefaultOnCxStatus.Name = "DefaultOnCxStatus";
            //
            // ConsgnmentIsNprOnly
            //
            ConsgnmentIsNprOnly.Activities.Add(SetToGoodsDiscrepancyOnCxStatus);
            ruleconditionreference10.ConditionName = "IsNprOnlyConsignment";
            ConsgnmentIsNprOnly.Condition = ruleconditionreference10;
            ConsgnmentIsNprOnly.Name = "ConsgnmentIsNprOnly";
            //
            // IsNotRoute2
            //
            IsNotRoute2.Activities.Add(ConsignmentAwaitingRelease);
            IsNotRoute2.Name = "IsNotRoute2";
            //
            // IsRoute2
            //
            IsRoute2.Activities.Add(PublishAwaitingInspection);
            IsRoute2.Activities.Add(ConsignmentAwaitingGoodsInspection);
            ruleconditionreference11.ConditionName = "IsErtsInventoryRoute2";
            IsRoute2.Condition = ruleconditionreference11;
            IsRoute2.Name = "IsRoute2";
            //
            // Status1NotSet
            //
            Status1NotSet.Activities.Add(CheckMoreGoodsInThanExpected);
            Status1NotSet.Name = "Status1NotSet";
            //
            // Status1IsSet
            //
            Status1IsSet.Activities.Add(SetStatusAndPrintReleaseNoteIfRequired);
            Status1IsSet.Activities.Add(IsNpdZero);
            ruleconditionreference12.ConditionName = "IsStatus1Set";
            Status1IsSet.Condition = ruleconditionreference12;
            Status1IsSet.Name = "Status1IsSet";
            //
            // IsConsignmentNprOnlyOrGoodsDiscrepancy
            //
            IsConsignmentNprOnlyOrGoodsDiscrepancy.Activities.Add(NprOnlyConsignmentOrNprGreaterThanNpx);
            IsConsignmentNprOnlyOrGoodsDiscrepancy.Activities.Add(DefaultOnConsignmentNotNprOnly);
            IsConsignmentNprOnlyOrGoodsDiscrepancy.Name = "IsConsignmentNprOnlyOrGoodsDiscrepancy";
            //
            // IsNprOnly
            //
            IsNprOnly.Activities.Add(ConsgnmentIsNprOnly);
            IsNprOnly.Activities.Add(DefaultOnCxStatus);
            IsNprOnly.Name = "IsNprOnly";
            //
            // CheckIsRoute2
            //
            CheckIsRoute2.Activities.Add(IsRoute2);
            CheckIsRoute2.Activities.Add(IsNotRoute2);
            CheckIsRoute2.Name = "CheckIsRoute2";
            //
            // ConsignmentQueriedDetained
            //
            activitybind18.Name = "ErtsInventory";
            activitybind18.Path = "BusinessObjectSummary.Id";
            ConsignmentQueriedDetained.ErtsInventoryStatus = ErtsInventoryStatusEnum.ConsignmentQueriedDetained;
            ConsignmentQueriedDetained.Name = "ConsignmentQueriedDetained";
            ConsignmentQueriedDetained.SetBinding(UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, activitybind18);
            //
            // ConsignmentSeizedDestroyedOrRetainedByCustoms
            //
            activitybind19.Name = "ErtsInventory";
            activitybind19.Path = "BusinessObjectSummary.Id";
            ConsignmentSeizedDestroyedOrRetainedByCustoms.ErtsInventoryStatus = ErtsInventoryStatusEnum.ConsignmentSeizedDestroyedOrRetainedByCustoms;
            ConsignmentSeizedDestroyedOrRetainedByCustoms.Name = "ConsignmentSeizedDestroyedOrRetainedByCustoms";
            ConsignmentSeizedDestroyedOrRetainedByCustoms.SetBinding(UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, activitybind19);
            //
            // IsStatus1Set
            //
            IsStatus1Set.Activities.Add(Status1IsSet);
            IsStatus1Set.Activities.Add(Status1NotSet);
            IsStatus1Set.Name = "IsStatus1Set";
            //
            // CustomsStatusNotSet
            //
            CustomsStatusNotSet.Activities.Add(IsConsignmentNprOnlyOrGoodsDiscrepancy);
            CustomsStatusNotSet.Name = "CustomsStatusNotSet";
            //
            // CustomsStatusCX
            //
            CustomsStatusCX.Activities.Add(IsNprOnly);
            ruleconditionreference13.ConditionName = "IsErtsInventoryCancelled";
            CustomsStatusCX.Condition = ruleconditionreference13;
            CustomsStatusCX.Name = "CustomsStatusCX";
            //
            // CustomsStatusCA
            //
            CustomsStatusCA.Activities.Add(CheckIsRoute2);
            ruleconditionreference14.ConditionName = "IsErtsInventoryAwaitingAction";
            CustomsStatusCA.Condition = ruleconditionreference14;
            CustomsStatusCA.Name = "CustomsStatusCA";
            //
            // CustomsStatusCR
            //
            CustomsStatusCR.Activities.Add(ConsignmentQueriedDetained);
            ruleconditionreference15.ConditionName = "IsErtsInventoryQueriedOrDetained";
            CustomsStatusCR.Condition = ruleconditionreference15;
            CustomsStatusCR.Name = "CustomsStatusCR";
            //
            // CustomsStatusCS
            //
            CustomsStatusCS.Activities.Add(ConsignmentSeizedDestroyedOrRetainedByCustoms);
            ruleconditionreference16.ConditionName = "IsErtsInventorySeizedOrDestroyed";
            CustomsStatusCS.Condition = ruleconditionreference16;
            CustomsStatusCS.Name = "CustomsStatusCS";
            //
            // CustomsClearedOrEcConsignment
            //
            CustomsClearedOrEcConsignment.Activities.Add(IsStatus1Set);
            ruleconditionreference17.ConditionName = "IsErtsInventoryClearedOrAnEcConsignment";
            CustomsClearedOrEcConsignment.Condition = ruleconditionreference17;
            CustomsClearedOrEcConsignment.Name = "CustomsClearedOrEcConsignment";
            //
            // RecordIsPreArrival
            //
            ruleconditionreference18.ConditionName = "IsErtsInventoryPreArrivalConsignment";
            RecordIsPreArrival.Condition = ruleconditionreference18;
            RecordIsPreArrival.Name = "RecordIsPreArrival";
            //
            // CheckCustonsStatus
            //
            CheckCustonsStatus.Activities.Add(RecordIsPreArrival);
            CheckCustonsStatus.Activities.Add(CustomsClearedOrEcConsignment);
            CheckCustonsStatus.Activities.Add(CustomsStatusCS);
            CheckCustonsStatus.Activities.Add(CustomsStatusCR);
            CheckCustonsStatus.Activities.Add(CustomsStatusCA);
            CheckCustonsStatus.Activities.Add(CustomsStatusCX);
            CheckCustonsStatus.Activities.Add(CustomsStatusNotSet);
            CheckCustonsStatus.Name = "CheckCustonsStatus";
            //
            // ErtsInventory
            //
            activitybind20.Name = "UpdateErtsInventoryStatusAfterAmendmentActivity";
            activitybind20.Path = "BusinessObjectSummary";
            ErtsInventory.Description = "Gets properties of the ErtsInventory record being updated";
            ErtsInventory.Name = "ErtsInventory";
            ErtsInventory.SetBinding(SerializableErtsInventoryPropertiesActivity.BusinessObjectSummaryProperty, activitybind20);
            //
            // UpdateErtsInventoryStatusAfterAmendmentActivity
            //
            Activities.Add(ErtsInventory);
            Activities.Add(CheckCustonsStatus);
            Name = "UpdateErtsInventoryStatusAfterAmendmentActivity";
            CanModifyActivities = false;
        }

        // This is required because the Validate Property of the Activity Designer was not firing for this workflow when using a custom type
        // The Solution suggested in the problem was later not working with other activities so this class was added
        private class UpdateErtsInventoryStatusAfterAmendmentValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as UpdateErtsInventoryStatusAfterAmendmentActivity;
                if (activity == null) throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof (UpdateErtsInventoryStatusAfterAmendmentActivity)));
                var result = base.ValidateProperties(manager, obj);

                // Skipped for a root activity with no parent, so only a hosted instance must
                // supply the summary.
                if (activity.Parent != null) CheckBusinessObjectSummary(activity, result);

                return result;
            }

            private static void CheckBusinessObjectSummary(UpdateErtsInventoryStatusAfterAmendmentActivity activity, ValidationErrorCollection errors)
            {
                // A binding alone passes, since its value resolves only at run time.
                if (activity.BusinessObjectSummary == null && activity.GetBinding(UpdateErtsInventoryStatusAfterAmendmentActivity.BusinessObjectSummaryProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.BusinessObjectSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }
    }
}
