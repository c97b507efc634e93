/*
 * Processes a received UKCTRL response for a job header as a sequential workflow whose activity
 * tree is built in InitializeComponent. Its inputs are dependency properties: JobSummary,
 * MessageToProcess, SourceGateway and MessageLogId. Child activities read these inputs, and each
 * other's outputs, through ActivityBind paths. A run resolves the message log, sets the ACK/NAK
 * flags, and loads the original message type, the user, the badge and the job header data. It then
 * branches on association, closure or disassociation, and publishes association events last. Any
 * exception is logged, recorded on the message log when one exists, broadcast and rethrown.
 */
using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;

using System.Collections.Generic;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Finalisation;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using EdiMessages = CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Printing;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl;
using CYRETIX.Common;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    public sealed class ReceiveUkctrlForJobHeaderHostedWorkflow : SequentialWorkflowActivity
    {
        #region dependency properties
        /// <summary>
        /// Each property is registered under the name GetMemberName takes from a lambda, so the
        /// registered name follows a rename of the CLR property. The string Path values in
        /// InitializeComponent, such as "JobSummary.Id", do not follow a rename and must be edited
        /// with it.
        /// </summary>
        public static readonly DependencyProperty JobSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<ReceiveUkctrlForJobHeaderHostedWorkflow>(x => x.JobSummary), typeof(BusinessObjectSummary), typeof(ReceiveUkctrlForJobHeaderHostedWorkflow));
        public static readonly DependencyProperty MessageToProcessProperty = DependencyProperty.Register(Utilities.GetMemberName<ReceiveUkctrlForJobHeaderHostedWorkflow>(x => x.MessageToProcess), typeof(EdiMessages.IEdiMessage), typeof(ReceiveUkctrlForJobHeaderHostedWorkflow));
        public static readonly DependencyProperty SourceGatewayProperty = DependencyProperty.Register(Utilities.GetMemberName<ReceiveUkctrlForJobHeaderHostedWorkflow>(x => x.SourceGateway), typeof(string), typeof(ReceiveUkctrlForJobHeaderHostedWorkflow));
        public static readonly DependencyProperty MessageLogIdProperty = DependencyProperty.Register(Utilities.GetMemberName<ReceiveUkctrlForJobHeaderHostedWorkflow>(x => x.MessageLogId), typeof(Guid), typeof(ReceiveUkctrlForJobHeaderHostedWorkflow));

        private System.Workflow.Activities.CodeActivity ClearMucrFromCacheCodeActivity;
        private PublishAssociationEventsActivity PublishAssociationEvents;
        private GetBadgeForMucrClosureActivity GetBadgeDetails;
        private PublishEntityIdentiferActivity PublishJobUpdated;
        private ThrowActivity ThrowAfterLogging;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.SendClosureMessageActivity SendMucrCloseOnAck;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.SendClosureMessageActivity SendMucrCloseOnNak;
        private IfElseBranchActivity MessageLogExists;
        private IfElseActivity DoesMessageLogExist;
        private EnterpriseLibraryLogTextActivity LogCancellation;
        /// <summary>
        /// This is the last branch of CheckOriginalMessageType and has no condition and no
        /// activities. An original message type that matches none of the three named conditions
        /// does nothing here, and the run continues to PublishAssociationEvents.
        /// </summary>
        private IfElseBranchActivity UnexpectedOriginalMessageType;
        private SetShipmentMasterUcrCloseDateAndUpdateStatusActivity UpdateShipmentRecord;
        private UpdateStatusForConsolidationActivity UpdateStatusToFinalisationFailedForShipment;
        private InvokeWorkflowActivity InvokePrintAdsFromShipmentWorkflow;
        private SetShipmentMasterUcrCloseDateAndUpdateStatusActivity SetShipmentMasterUcrCloseDateAndUpdateStatus;
        private UpdateStatusForConsolidationActivity UpdateStatusToFinalisationFailed;
        private InvokeWorkflowActivity InvokePrintAdsFromConsolidationWorkflow;
        private UpdateStatusForConsolidationActivity UpdateConsolidationStatus;
        private SetClosureDateActivity SetMucrClosedDateOnConsolidation;
        /// <summary>
        /// Runs UpdateShipmentRecord once for each entry of
        /// GetShipmentsFromConsolidation.ShipmentRecords, one at a time.
        /// UpdateShipmentRecordInitialized turns each entry into CurrentShipmentSummary before that
        /// child runs.
        /// </summary>
        private ReplicatorActivity UpdateShipmentRecords;
        private GetShipmentsFromConsolidationActivity GetShipmentsFromConsolidation;
        private PrintReportActivity PrintClosureUkctrlReport;
        private GetPrintConfigurationFromJobHeaderActivity GetPrintConfigurationFromJobHeaderForClosureUkctrl;
        private UpdatePrintObjectJobReferenceFromEntityActivity UpdateClosureUkctrlPrintObjectJobReference;
        private UpdatePrintObjectUcrDetailsActivity UpdatePrintObjectWithUcrDetailsFromClosureMessage;
        private PopulatePrintObjectFromMessageActivity PopulatePrintObjectFromClosureUkctrlMessage;
        private IfElseBranchActivity MucrCannotBeClosedForShipment;
        private IfElseBranchActivity CanMucrBeClosedForShipment;
        private IfElseBranchActivity MucrCannotBeClosed;
        private IfElseBranchActivity CanMucrBeClosed;
        private IfElseBranchActivity PrintClosureErrorReport;
        private PublishGlobalNotificationActivity PublishShipmentUpdated;
        private ResetMasterUcrCanBeFinalisedActivity ResetMasterUcrCanBeFinalisedOnShipment;
        private IfElseActivity CheckMasterUcrClosureSucceededForShipment;
        private CheckForMasterUcrSetOnShipmentActivity CheckForMasterUcrSetOnShipment;
        private CreateBusinessObjectSummaryFromIdActivity CreateShipmentBusinessObjectSummary;
        private PublishGlobalNotificationActivity PublishConsolidationUpdated;
        private ResetMasterUcrCanBeFinalisedActivity ResetMasterUcrCanBeFinalisedOnConsolidation;
        private IfElseActivity CheckMasterUcrClosureSucceeded;
        private CheckForMasterUcrActivity CheckForMasterUcr;
        private CreateBusinessObjectSummaryFromIdActivity CreateConsolidationBusinessObjectSummary;
        private IfElseActivity ShouldReportBePrintedForClosureMessage;
        private CheckPrintUkctrlErrorReportActivity CheckPrintUkctrlErrorReportForClosureMessage;
        private IfElseBranchActivity JobAssociatedWithShipment;
        private IfElseBranchActivity JobAssociatedWithConsolidation;
        private IfElseBranchActivity ClosureResponseSubTypeIsNak;
        private IfElseActivity CheckJobAssociatedToParent;
        private IfElseActivity CheckUkctrlSubTypeForClosure;
        private IfElseBranchActivity DisassociationMessage;
        private PrintReportActivity PrintUkctrlReportOnDisassociation;
        private GetPrintConfigurationFromJobHeaderActivity GetPrintConfigurationFromJobHeaderOnDisassociation;
        private UpdatePrintObjectJobReferenceFromEntityActivity UpdatePrintObjectJobReferenceForDisassociation;
        private UpdatePrintObjectUcrDetailsActivity UpdatePrintObjectDetailsForDisassociation;
        private PopulatePrintObjectFromMessageActivity PopulatePrintObjectFromDisassociationMessage;
        private IfElseBranchActivity ReportShouldBePrintedOnDisassociation;
        private PublishGlobalNotificationFromIdActivity PublishConsolidationUpdate;
        private IfElseActivity ShouldReportBePrintedOnDisassociation;
        private CheckPrintUkctrlErrorReportActivity CheckPrintUkctrlErrorReportForDisassociation;
        private CheckConsignmentsAndDisassociateShipmentActivity DisassociateFromShipment;
        private IfElseBranchActivity JobIsAssociatedToConsolidation;
        private IfElseBranchActivity DisassociationSubTypeIsNak;
        private IfElseBranchActivity JobIsAssociatedToShipment;
        private IfElseActivity CheckJobIsAssociatedWithConsolidation;
        private IfElseActivity CheckUkctrlSubTypeForDisassociation;
        private IfElseActivity CheckJobAssociatedToShipment;
        private SetIsPendingDisassociationActivity ResetIsPendingDisassociation;
        /// <summary>
        /// Catches System.Exception from the main sequence. It logs the fault, marks the message
        /// log as failed under the CheckIfMessageLogExists branch, and publishes
        /// ukctrlMessageRaisedException with null content. ThrowAfterLogging then rethrows the same
        /// Fault and FaultType, so the workflow still ends faulted.
        /// </summary>
        private FaultHandlerActivity FaultHandler;
        private FaultHandlersActivity FaultHandlers;
        private CancellationHandlerActivity CancellationHandler;
        private PublishGlobalNotificationActivity NotifyWorkflowFailure;
        private UpdateMessageLogWithWorkflowFailureActivity UpdateMessageLogWithWorkflowFailure;
        private EnterpriseLibraryLogExceptionActivity LogException;
        private PrintReportActivity PrintUkctrlReport;
        private GetPrintConfigurationFromJobHeaderActivity GetPrintConfigurationFromJobHeader;
        private UpdatePrintObjectJobReferenceFromEntityActivity UpdatePrintObjectJobReference;
        private UpdatePrintObjectUcrDetailsActivity UpatePrintObjectWithUcrDetailsFromAssociationMessage;
        private PopulatePrintObjectFromMessageActivity PopulatePrintObjectFromUkctrlMessage;
        private IfElseBranchActivity PrintReport;
        private IfElseBranchActivity ErrorDoesNotProhibitClosure;
        private IfElseActivity ShouldReportBePrinted;
        private CheckPrintUkctrlErrorReportActivity CheckPrintUkctrlErrorReport;
        private IfElseActivity CheckErrorProhibitsMucrClosure;
        private CheckFinalisationErrorSuppressedActivity CheckFinalisationErrorSuppression;
        private IfElseBranchActivity MessageIsUkctrlNak;
        private IfElseBranchActivity MessageIsUkctrlAck;
        private IfElseActivity CheckUkctrlSubType;
        private IfElseBranchActivity ClosureMessage;
        private IfElseBranchActivity AssociationMessage;
        private IfElseActivity CheckOriginalMessageType;
        /// <summary>
        /// Runs first and turns MessageLogId into the MessageLogSummary that the fault handler
        /// hands to UpdateMessageLogWithWorkflowFailure.
        /// </summary>
        private ConvertMessageLogToBusinessObjectSummaryActivity ConvertMessageLogToBusinessObjectSummary;
        private System.Workflow.Activities.CodeActivity SetUkctrlSubTypeProperty;
        /// <summary>
        /// Exposes MasterUcr, ConsolidationId, ShipmentId and the declaration UCR fields taken from
        /// JobSummary. It runs at top level before CheckOriginalMessageType because every branch
        /// binds to these values.
        /// </summary>
        private SerializableJobHeaderPropertiesActivity SerializeJobHeader;
        private DetermineUserFromJobHeaderActivity GetUserDetails;
        private GetOriginalMessageTypeActivity LookupOriginalMessageType;
        #endregion

        #region Properties

        // SUMMARIES
        public BusinessObjectSummary JobSummary
        {
            get { return (BusinessObjectSummary)GetValue(JobSummaryProperty); }
            set { SetValue(JobSummaryProperty, value); }
        }

        public EdiMessages.IEdiMessage MessageToProcess
        {
            get { return (EdiMessages.IEdiMessage)GetValue(MessageToProcessProperty); }
            set { SetValue(MessageToProcessProperty, value); }
        }

        public String SourceGateway
        {
            get { return (String)GetValue(SourceGatewayProperty); }
            set { SetValue(SourceGatewayProperty, value); }
        }

        public Guid MessageLogId
        {
            get { return (Guid)GetValue(MessageLogIdProperty); }
            set { SetValue(MessageLogIdProperty, value); }
        }

        /// <summary>
        /// Both flags start false and only SetUkctrlSubType sets them. They stay false when the
        /// subtype is empty or is neither ACK nor NAK.
        /// </summary>
        public bool IsMessageUkctrlAck { get; private set; }

        public bool IsMessageUkctrlNak { get; private set; }

        /// <summary>
        /// Scratch value rewritten for each replicated child and read by UpdateShipmentRecord
        /// through its ShipmentSummary binding. This single shared slot holds up only because the
        /// replicator runs its children in sequence.
        /// </summary>
        public BusinessObjectSummary CurrentShipmentSummary { get; private set; }
        #endregion

        public ReceiveUkctrlForJobHeaderHostedWorkflow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs as the second top-level step, before the message-type branches. The subtype is
        /// upper-cased with the invariant culture, so "nak", "Nak" and "NAK" all set
        /// IsMessageUkctrlNak. A value such as "XYZ" matches neither test and leaves both flags
        /// false.
        /// </summary>
        private void SetUkctrlSubType(object sender, System.EventArgs e)
        {
            if(string.IsNullOrEmpty(MessageToProcess.MessageSubType))
                return;

            if (MessageToProcess.MessageSubType.ToUpper(System.Globalization.CultureInfo.InvariantCulture) == "ACK")
                this.IsMessageUkctrlAck = true;
            else if (MessageToProcess.MessageSubType.ToUpper(System.Globalization.CultureInfo.InvariantCulture) == "NAK")
                this.IsMessageUkctrlNak = true;
        }

        /// <summary>
        /// Handles ChildInitialized for UpdateShipmentRecords. InstanceData is one element of
        /// ShipmentRecords and is cast straight to Guid, so a non-Guid element throws
        /// InvalidCastException into the fault handler.
        /// </summary>
        private void UpdateShipmentRecordInitialized(object sender, ReplicatorChildEventArgs e)
        {
            CurrentShipmentSummary = BusinessObjectSummary.Create((Guid)e.InstanceData, typeof(Shipment));
        }

        /// <summary>
        /// Runs last in the closure branch, after the NAK report and the consolidation or shipment
        /// updates.
        /// </summary>
        private void ClearMucrFromCache(object sender, EventArgs e)
        {
            //since the closure message is now being processed, we need to remove the MUCR from the cache.

            if (string.IsNullOrEmpty(SerializeJobHeader.MasterUcr))
                return;

            // Opens the "FinalisationManager" cache with a 14-day time span and removes only the
            // entry keyed by the job's MasterUcr.
            var dataCache = CYRETIX.Sequoia.Common.CommonCaching.DataCacheFactory.Instance.GetDataCache("FinalisationManager", TimeSpan.FromDays(14));
            dataCache.Remove(SerializeJobHeader.MasterUcr);
            
        }

        #region Designer generated code

        /// <summary>
        /// Builds the tree bottom-up: leaves first, then branches, then the top-level sequence.
        /// Association either sends the closure on ACK, or on NAK runs the suppression check, a
        /// conditional close send and an optional report, and then publishes jobUpdated. Closure
        /// prints on NAK, then takes the consolidation branch or else the shipment branch, since
        /// IfElseActivity runs only the first true branch. Each print chain passes one object from
        /// populate to UCR details to job reference to print, so reordering those steps breaks the
        /// bindings.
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
            ActivityBind activitybind22 = new ActivityBind();
            ActivityBind activitybind23 = new ActivityBind();
            ActivityBind activitybind24 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding1 = new WorkflowParameterBinding();
            ActivityBind activitybind25 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding2 = new WorkflowParameterBinding();
            WorkflowParameterBinding workflowparameterbinding3 = new WorkflowParameterBinding();
            ActivityBind activitybind26 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding4 = new WorkflowParameterBinding();
            ActivityBind activitybind27 = new ActivityBind();
            ActivityBind activitybind28 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding5 = new WorkflowParameterBinding();
            ActivityBind activitybind29 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding6 = new WorkflowParameterBinding();
            WorkflowParameterBinding workflowparameterbinding7 = new WorkflowParameterBinding();
            ActivityBind activitybind30 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding8 = new WorkflowParameterBinding();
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
            ActivityBind activitybind47 = new ActivityBind();
            ActivityBind activitybind48 = new ActivityBind();
            ActivityBind activitybind49 = new ActivityBind();
            ActivityBind activitybind50 = new ActivityBind();
            ActivityBind activitybind51 = new ActivityBind();
            ActivityBind activitybind52 = new ActivityBind();
            ActivityBind activitybind53 = new ActivityBind();
            ActivityBind activitybind54 = new ActivityBind();
            ActivityBind activitybind55 = new ActivityBind();
            ActivityBind activitybind56 = new ActivityBind();
            ActivityBind activitybind57 = new ActivityBind();
            ActivityBind activitybind58 = new ActivityBind();
            ActivityBind activitybind59 = new ActivityBind();
            ActivityBind activitybind60 = new ActivityBind();
            ActivityBind activitybind61 = new ActivityBind();
            ActivityBind activitybind62 = new ActivityBind();
            ActivityBind activitybind63 = new ActivityBind();
            ActivityBind activitybind64 = new ActivityBind();
            ActivityBind activitybind65 = new ActivityBind();
            ActivityBind activitybind66 = new ActivityBind();
            ActivityBind activitybind67 = new ActivityBind();
            ActivityBind activitybind68 = new ActivityBind();
            ActivityBind activitybind69 = new ActivityBind();
            ActivityBind activitybind70 = new ActivityBind();
            ActivityBind activitybind71 = new ActivityBind();
            ActivityBind activitybind72 = new ActivityBind();
            ActivityBind activitybind73 = new ActivityBind();
            ActivityBind activitybind74 = new ActivityBind();
            ActivityBind activitybind75 = new ActivityBind();
            ActivityBind activitybind76 = new ActivityBind();
            ActivityBind activitybind77 = new ActivityBind();
            ActivityBind activitybind78 = new ActivityBind();
            ActivityBind activitybind79 = new ActivityBind();
            ActivityBind activitybind80 = new ActivityBind();
            RuleConditionReference ruleconditionreference1 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference2 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference3 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference4 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference5 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference6 = new RuleConditionReference();
            ActivityBind activitybind81 = new ActivityBind();
            ActivityBind activitybind82 = new ActivityBind();
            ActivityBind activitybind83 = new ActivityBind();
            ActivityBind activitybind84 = new ActivityBind();
            ActivityBind activitybind85 = new ActivityBind();
            ActivityBind activitybind86 = new ActivityBind();
            ActivityBind activitybind87 = new ActivityBind();
            ActivityBind activitybind88 = new ActivityBind();
            ActivityBind activitybind89 = new ActivityBind();
            ActivityBind activitybind90 = new ActivityBind();
            ActivityBind activitybind91 = new ActivityBind();
            ActivityBind activitybind92 = new ActivityBind();
            ActivityBind activitybind93 = new ActivityBind();
            ActivityBind activitybind94 = new ActivityBind();
            ActivityBind activitybind95 = new ActivityBind();
            ActivityBind activitybind96 = new ActivityBind();
            ActivityBind activitybind97 = new ActivityBind();
            RuleConditionReference ruleconditionreference7 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference8 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference9 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference10 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference11 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference12 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference13 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference14 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference15 = new RuleConditionReference();
            ActivityBind activitybind98 = new ActivityBind();
            ActivityBind activitybind99 = new ActivityBind();
            ActivityBind activitybind100 = new ActivityBind();
            ActivityBind activitybind101 = new ActivityBind();
            ActivityBind activitybind102 = new ActivityBind();
            RuleConditionReference ruleconditionreference16 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference17 = new RuleConditionReference();
            RuleConditionReference ruleconditionreference18 = new RuleConditionReference();
            ActivityBind activitybind103 = new ActivityBind();
            ActivityBind activitybind104 = new ActivityBind();
            ActivityBind activitybind105 = new ActivityBind();
            ActivityBind activitybind106 = new ActivityBind();
            ActivityBind activitybind107 = new ActivityBind();
            this.UpdateShipmentRecord = new SetShipmentMasterUcrCloseDateAndUpdateStatusActivity();
            this.PrintUkctrlReportOnDisassociation = new PrintReportActivity();
            this.GetPrintConfigurationFromJobHeaderOnDisassociation = new GetPrintConfigurationFromJobHeaderActivity();
            this.UpdatePrintObjectJobReferenceForDisassociation = new UpdatePrintObjectJobReferenceFromEntityActivity();
            this.UpdatePrintObjectDetailsForDisassociation = new UpdatePrintObjectUcrDetailsActivity();
            this.PopulatePrintObjectFromDisassociationMessage = new PopulatePrintObjectFromMessageActivity();
            this.UpdateStatusToFinalisationFailedForShipment = new UpdateStatusForConsolidationActivity();
            this.InvokePrintAdsFromShipmentWorkflow = new InvokeWorkflowActivity();
            this.SetShipmentMasterUcrCloseDateAndUpdateStatus = new SetShipmentMasterUcrCloseDateAndUpdateStatusActivity();
            this.UpdateStatusToFinalisationFailed = new UpdateStatusForConsolidationActivity();
            this.InvokePrintAdsFromConsolidationWorkflow = new InvokeWorkflowActivity();
            this.UpdateConsolidationStatus = new UpdateStatusForConsolidationActivity();
            this.SetMucrClosedDateOnConsolidation = new SetClosureDateActivity();
            this.UpdateShipmentRecords = new ReplicatorActivity();
            this.GetShipmentsFromConsolidation = new GetShipmentsFromConsolidationActivity();
            this.PrintClosureUkctrlReport = new PrintReportActivity();
            this.GetPrintConfigurationFromJobHeaderForClosureUkctrl = new GetPrintConfigurationFromJobHeaderActivity();
            this.UpdateClosureUkctrlPrintObjectJobReference = new UpdatePrintObjectJobReferenceFromEntityActivity();
            this.UpdatePrintObjectWithUcrDetailsFromClosureMessage = new UpdatePrintObjectUcrDetailsActivity();
            this.PopulatePrintObjectFromClosureUkctrlMessage = new PopulatePrintObjectFromMessageActivity();
            this.PrintUkctrlReport = new PrintReportActivity();
            this.GetPrintConfigurationFromJobHeader = new GetPrintConfigurationFromJobHeaderActivity();
            this.UpdatePrintObjectJobReference = new UpdatePrintObjectJobReferenceFromEntityActivity();
            this.UpatePrintObjectWithUcrDetailsFromAssociationMessage = new UpdatePrintObjectUcrDetailsActivity();
            this.PopulatePrintObjectFromUkctrlMessage = new PopulatePrintObjectFromMessageActivity();
            this.SendMucrCloseOnNak = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.SendClosureMessageActivity();
            this.ReportShouldBePrintedOnDisassociation = new IfElseBranchActivity();
            this.MucrCannotBeClosedForShipment = new IfElseBranchActivity();
            this.CanMucrBeClosedForShipment = new IfElseBranchActivity();
            this.MucrCannotBeClosed = new IfElseBranchActivity();
            this.CanMucrBeClosed = new IfElseBranchActivity();
            this.PrintClosureErrorReport = new IfElseBranchActivity();
            this.PrintReport = new IfElseBranchActivity();
            this.ErrorDoesNotProhibitClosure = new IfElseBranchActivity();
            this.UpdateMessageLogWithWorkflowFailure = new UpdateMessageLogWithWorkflowFailureActivity();
            this.PublishConsolidationUpdate = new PublishGlobalNotificationFromIdActivity();
            this.ShouldReportBePrintedOnDisassociation = new IfElseActivity();
            this.CheckPrintUkctrlErrorReportForDisassociation = new CheckPrintUkctrlErrorReportActivity();
            this.DisassociateFromShipment = new CheckConsignmentsAndDisassociateShipmentActivity();
            this.PublishShipmentUpdated = new PublishGlobalNotificationActivity();
            this.ResetMasterUcrCanBeFinalisedOnShipment = new ResetMasterUcrCanBeFinalisedActivity();
            this.CheckMasterUcrClosureSucceededForShipment = new IfElseActivity();
            this.CheckForMasterUcrSetOnShipment = new CheckForMasterUcrSetOnShipmentActivity();
            this.CreateShipmentBusinessObjectSummary = new CreateBusinessObjectSummaryFromIdActivity();
            this.PublishConsolidationUpdated = new PublishGlobalNotificationActivity();
            this.ResetMasterUcrCanBeFinalisedOnConsolidation = new ResetMasterUcrCanBeFinalisedActivity();
            this.CheckMasterUcrClosureSucceeded = new IfElseActivity();
            this.CheckForMasterUcr = new CheckForMasterUcrActivity();
            this.CreateConsolidationBusinessObjectSummary = new CreateBusinessObjectSummaryFromIdActivity();
            this.ShouldReportBePrintedForClosureMessage = new IfElseActivity();
            this.CheckPrintUkctrlErrorReportForClosureMessage = new CheckPrintUkctrlErrorReportActivity();
            this.ShouldReportBePrinted = new IfElseActivity();
            this.CheckPrintUkctrlErrorReport = new CheckPrintUkctrlErrorReportActivity();
            this.CheckErrorProhibitsMucrClosure = new IfElseActivity();
            this.CheckFinalisationErrorSuppression = new CheckFinalisationErrorSuppressedActivity();
            this.SendMucrCloseOnAck = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.SendClosureMessageActivity();
            this.MessageLogExists = new IfElseBranchActivity();
            this.JobIsAssociatedToConsolidation = new IfElseBranchActivity();
            this.DisassociationSubTypeIsNak = new IfElseBranchActivity();
            this.JobIsAssociatedToShipment = new IfElseBranchActivity();
            this.JobAssociatedWithShipment = new IfElseBranchActivity();
            this.JobAssociatedWithConsolidation = new IfElseBranchActivity();
            this.ClosureResponseSubTypeIsNak = new IfElseBranchActivity();
            this.MessageIsUkctrlNak = new IfElseBranchActivity();
            this.MessageIsUkctrlAck = new IfElseBranchActivity();
            this.ThrowAfterLogging = new ThrowActivity();
            this.NotifyWorkflowFailure = new PublishGlobalNotificationActivity();
            this.DoesMessageLogExist = new IfElseActivity();
            this.LogException = new EnterpriseLibraryLogExceptionActivity();
            this.CheckJobIsAssociatedWithConsolidation = new IfElseActivity();
            this.CheckUkctrlSubTypeForDisassociation = new IfElseActivity();
            this.CheckJobAssociatedToShipment = new IfElseActivity();
            this.ResetIsPendingDisassociation = new SetIsPendingDisassociationActivity();
            this.ClearMucrFromCacheCodeActivity = new System.Workflow.Activities.CodeActivity();
            this.CheckJobAssociatedToParent = new IfElseActivity();
            this.CheckUkctrlSubTypeForClosure = new IfElseActivity();
            this.PublishJobUpdated = new PublishEntityIdentiferActivity();
            this.CheckUkctrlSubType = new IfElseActivity();
            this.FaultHandler = new FaultHandlerActivity();
            this.LogCancellation = new EnterpriseLibraryLogTextActivity();
            this.UnexpectedOriginalMessageType = new IfElseBranchActivity();
            this.DisassociationMessage = new IfElseBranchActivity();
            this.ClosureMessage = new IfElseBranchActivity();
            this.AssociationMessage = new IfElseBranchActivity();
            this.FaultHandlers = new FaultHandlersActivity();
            this.CancellationHandler = new CancellationHandlerActivity();
            this.PublishAssociationEvents = new PublishAssociationEventsActivity();
            this.CheckOriginalMessageType = new IfElseActivity();
            this.SerializeJobHeader = new SerializableJobHeaderPropertiesActivity();
            this.GetBadgeDetails = new GetBadgeForMucrClosureActivity();
            this.GetUserDetails = new DetermineUserFromJobHeaderActivity();
            this.LookupOriginalMessageType = new GetOriginalMessageTypeActivity();
            this.SetUkctrlSubTypeProperty = new System.Workflow.Activities.CodeActivity();
            this.ConvertMessageLogToBusinessObjectSummary = new ConvertMessageLogToBusinessObjectSummaryActivity();
            // 
            // UpdateShipmentRecord
            // 
            this.UpdateShipmentRecord.EventName = "shipmentStatusUpdate";
            this.UpdateShipmentRecord.Name = "UpdateShipmentRecord";
            this.UpdateShipmentRecord.ShipmentStatus = ShipmentStateEnum.Finalised;
            activitybind1.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind1.Path = "CurrentShipmentSummary";
            this.UpdateShipmentRecord.SetBinding(SetShipmentMasterUcrCloseDateAndUpdateStatusActivity.ShipmentSummaryProperty, activitybind1);
            // 
            // PrintUkctrlReportOnDisassociation
            // 
            activitybind2.Name = "PopulatePrintObjectFromDisassociationMessage";
            activitybind2.Path = "Author";
            activitybind3.Name = "GetBadgeDetails";
            activitybind3.Path = "BadgeCode";
            this.PrintUkctrlReportOnDisassociation.Name = "PrintUkctrlReportOnDisassociation";
            activitybind4.Name = "UpdatePrintObjectJobReferenceForDisassociation";
            activitybind4.Path = "UpdatedPrintObject";
            activitybind5.Name = "GetPrintConfigurationFromJobHeaderOnDisassociation";
            activitybind5.Path = "PrintClientName";
            activitybind6.Name = "PopulatePrintObjectFromDisassociationMessage";
            activitybind6.Path = "ReferenceNumber";
            activitybind7.Name = "PopulatePrintObjectFromDisassociationMessage";
            activitybind7.Path = "ReportName";
            activitybind8.Name = "GetPrintConfigurationFromJobHeaderOnDisassociation";
            activitybind8.Path = "UserRole";
            this.PrintUkctrlReportOnDisassociation.SetBinding(PrintReportActivity.ReferenceNumberProperty, activitybind6);
            this.PrintUkctrlReportOnDisassociation.SetBinding(PrintReportActivity.PrintClientNameProperty, activitybind5);
            this.PrintUkctrlReportOnDisassociation.SetBinding(PrintReportActivity.AuthorProperty, activitybind2);
            this.PrintUkctrlReportOnDisassociation.SetBinding(PrintReportActivity.UserRoleProperty, activitybind8);
            this.PrintUkctrlReportOnDisassociation.SetBinding(PrintReportActivity.ReportNameProperty, activitybind7);
            this.PrintUkctrlReportOnDisassociation.SetBinding(PrintReportActivity.BadgeCodeProperty, activitybind3);
            this.PrintUkctrlReportOnDisassociation.SetBinding(PrintReportActivity.ObjectToPrintProperty, activitybind4);
            // 
            // GetPrintConfigurationFromJobHeaderOnDisassociation
            // 
            activitybind9.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind9.Path = "JobSummary";
            this.GetPrintConfigurationFromJobHeaderOnDisassociation.Name = "GetPrintConfigurationFromJobHeaderOnDisassociation";
            activitybind10.Name = "GetUserDetails";
            activitybind10.Path = "UserId";
            this.GetPrintConfigurationFromJobHeaderOnDisassociation.SetBinding(GetPrintConfigurationFromJobHeaderActivity.JobHeaderBusinessObjectSummaryProperty, activitybind9);
            this.GetPrintConfigurationFromJobHeaderOnDisassociation.SetBinding(GetPrintConfigurationFromJobHeaderActivity.UserIdProperty, activitybind10);
            // 
            // UpdatePrintObjectJobReferenceForDisassociation
            // 
            activitybind11.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind11.Path = "JobSummary";
            this.UpdatePrintObjectJobReferenceForDisassociation.Name = "UpdatePrintObjectJobReferenceForDisassociation";
            activitybind12.Name = "UpdatePrintObjectDetailsForDisassociation";
            activitybind12.Path = "UpdatedPrintObject";
            this.UpdatePrintObjectJobReferenceForDisassociation.SetBinding(UpdatePrintObjectJobReferenceFromEntityActivity.BusinessObjectSummaryProperty, activitybind11);
            this.UpdatePrintObjectJobReferenceForDisassociation.SetBinding(UpdatePrintObjectJobReferenceFromEntityActivity.PrintObjectProperty, activitybind12);
            // 
            // UpdatePrintObjectDetailsForDisassociation
            // 
            activitybind13.Name = "SerializeJobHeader";
            activitybind13.Path = "DeclarationUcr";
            activitybind14.Name = "SerializeJobHeader";
            activitybind14.Path = "DeclarationUcrPartNumber";
            activitybind15.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind15.Path = "SourceGateway";
            activitybind16.Name = "SerializeJobHeader";
            activitybind16.Path = "MasterUcr";
            this.UpdatePrintObjectDetailsForDisassociation.Name = "UpdatePrintObjectDetailsForDisassociation";
            this.UpdatePrintObjectDetailsForDisassociation.OriginalMessageType = "UKCINV EAC (UCR Disassociation)";
            activitybind17.Name = "PopulatePrintObjectFromDisassociationMessage";
            activitybind17.Path = "ObjectToPrint";
            this.UpdatePrintObjectDetailsForDisassociation.RecipientCodeType = CodeType.Recipient;
            activitybind18.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind18.Path = "MessageToProcess";
            this.UpdatePrintObjectDetailsForDisassociation.SetBinding(UpdatePrintObjectUcrDetailsActivity.GatewayProperty, activitybind15);
            this.UpdatePrintObjectDetailsForDisassociation.SetBinding(UpdatePrintObjectUcrDetailsActivity.MasterUcrProperty, activitybind16);
            this.UpdatePrintObjectDetailsForDisassociation.SetBinding(UpdatePrintObjectUcrDetailsActivity.UkctrlMessageProperty, activitybind18);
            this.UpdatePrintObjectDetailsForDisassociation.SetBinding(UpdatePrintObjectUcrDetailsActivity.DeclarationUcrProperty, activitybind13);
            this.UpdatePrintObjectDetailsForDisassociation.SetBinding(UpdatePrintObjectUcrDetailsActivity.DeclarationUcrPartNumberProperty, activitybind14);
            this.UpdatePrintObjectDetailsForDisassociation.SetBinding(UpdatePrintObjectUcrDetailsActivity.PrintObjectProperty, activitybind17);
            // 
            // PopulatePrintObjectFromDisassociationMessage
            // 
            activitybind19.Name = "GetBadgeDetails";
            activitybind19.Path = "BadgeCode";
            activitybind20.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind20.Path = "SourceGateway";
            this.PopulatePrintObjectFromDisassociationMessage.Name = "PopulatePrintObjectFromDisassociationMessage";
            activitybind21.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind21.Path = "MessageToProcess";
            activitybind22.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind22.Path = "JobSummary.Id";
            activitybind23.Name = "GetUserDetails";
            activitybind23.Path = "UserId";
            this.PopulatePrintObjectFromDisassociationMessage.SetBinding(PopulatePrintObjectFromMessageActivity.GatewayNameProperty, activitybind20);
            this.PopulatePrintObjectFromDisassociationMessage.SetBinding(PopulatePrintObjectFromMessageActivity.ReportOwnerObjectIdProperty, activitybind22);
            this.PopulatePrintObjectFromDisassociationMessage.SetBinding(PopulatePrintObjectFromMessageActivity.BadgeCodeProperty, activitybind19);
            this.PopulatePrintObjectFromDisassociationMessage.SetBinding(PopulatePrintObjectFromMessageActivity.ReportMessageProperty, activitybind21);
            this.PopulatePrintObjectFromDisassociationMessage.SetBinding(PopulatePrintObjectFromMessageActivity.ReportUserIdProperty, activitybind23);
            // 
            // UpdateStatusToFinalisationFailedForShipment
            // 
            activitybind24.Name = "CreateShipmentBusinessObjectSummary";
            activitybind24.Path = "BusinessObjectSummary.Id";
            this.UpdateStatusToFinalisationFailedForShipment.ConsolidationStatus = ConsolidationStateEnum.FinalisationFailed;
            this.UpdateStatusToFinalisationFailedForShipment.Name = "UpdateStatusToFinalisationFailedForShipment";
            this.UpdateStatusToFinalisationFailedForShipment.SetBinding(UpdateStatusForConsolidationActivity.BusinessObjectIdProperty, activitybind24);
            // 
            // InvokePrintAdsFromShipmentWorkflow
            // 
            this.InvokePrintAdsFromShipmentWorkflow.Name = "InvokePrintAdsFromShipmentWorkflow";
            workflowparameterbinding1.ParameterName = "DestinationProcessUri";
            activitybind25.Name = "CreateShipmentBusinessObjectSummary";
            activitybind25.Path = "BusinessObjectSummary";
            workflowparameterbinding2.ParameterName = "Entity";
            workflowparameterbinding2.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind25);
            workflowparameterbinding3.ParameterName = "RequestingClient";
            activitybind26.Name = "GetUserDetails";
            activitybind26.Path = "UserId";
            workflowparameterbinding4.ParameterName = "UserId";
            workflowparameterbinding4.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind26);
            this.InvokePrintAdsFromShipmentWorkflow.ParameterBindings.Add(workflowparameterbinding1);
            this.InvokePrintAdsFromShipmentWorkflow.ParameterBindings.Add(workflowparameterbinding2);
            this.InvokePrintAdsFromShipmentWorkflow.ParameterBindings.Add(workflowparameterbinding3);
            this.InvokePrintAdsFromShipmentWorkflow.ParameterBindings.Add(workflowparameterbinding4);
            this.InvokePrintAdsFromShipmentWorkflow.TargetWorkflow = typeof(PrintAdsFromShipmentWorkflow);
            // 
            // SetShipmentMasterUcrCloseDateAndUpdateStatus
            // 
            this.SetShipmentMasterUcrCloseDateAndUpdateStatus.EventName = "shipmentStatusUpdate";
            this.SetShipmentMasterUcrCloseDateAndUpdateStatus.Name = "SetShipmentMasterUcrCloseDateAndUpdateStatus";
            this.SetShipmentMasterUcrCloseDateAndUpdateStatus.ShipmentStatus = ShipmentStateEnum.Finalised;
            activitybind27.Name = "CreateShipmentBusinessObjectSummary";
            activitybind27.Path = "BusinessObjectSummary";
            this.SetShipmentMasterUcrCloseDateAndUpdateStatus.SetBinding(SetShipmentMasterUcrCloseDateAndUpdateStatusActivity.ShipmentSummaryProperty, activitybind27);
            // 
            // UpdateStatusToFinalisationFailed
            // 
            activitybind28.Name = "CreateConsolidationBusinessObjectSummary";
            activitybind28.Path = "BusinessObjectSummary.Id";
            this.UpdateStatusToFinalisationFailed.ConsolidationStatus = ConsolidationStateEnum.FinalisationFailed;
            this.UpdateStatusToFinalisationFailed.Name = "UpdateStatusToFinalisationFailed";
            this.UpdateStatusToFinalisationFailed.SetBinding(UpdateStatusForConsolidationActivity.BusinessObjectIdProperty, activitybind28);
            // 
            // InvokePrintAdsFromConsolidationWorkflow
            // 
            this.InvokePrintAdsFromConsolidationWorkflow.Name = "InvokePrintAdsFromConsolidationWorkflow";
            workflowparameterbinding5.ParameterName = "DestinationProcessUri";
            activitybind29.Name = "CreateConsolidationBusinessObjectSummary";
            activitybind29.Path = "BusinessObjectSummary";
            workflowparameterbinding6.ParameterName = "Entity";
            workflowparameterbinding6.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind29);
            workflowparameterbinding7.ParameterName = "RequestingClient";
            activitybind30.Name = "GetUserDetails";
            activitybind30.Path = "UserId";
            workflowparameterbinding8.ParameterName = "UserId";
            workflowparameterbinding8.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind30);
            this.InvokePrintAdsFromConsolidationWorkflow.ParameterBindings.Add(workflowparameterbinding5);
            this.InvokePrintAdsFromConsolidationWorkflow.ParameterBindings.Add(workflowparameterbinding6);
            this.InvokePrintAdsFromConsolidationWorkflow.ParameterBindings.Add(workflowparameterbinding7);
            this.InvokePrintAdsFromConsolidationWorkflow.ParameterBindings.Add(workflowparameterbinding8);
            this.InvokePrintAdsFromConsolidationWorkflow.TargetWorkflow = typeof(PrintAdsFromConsolidationWorkflow);
            // 
            // UpdateConsolidationStatus
            // 
            activitybind31.Name = "CreateConsolidationBusinessObjectSummary";
            activitybind31.Path = "BusinessObjectSummary.Id";
            this.UpdateConsolidationStatus.ConsolidationStatus = ConsolidationStateEnum.Finalised;
            this.UpdateConsolidationStatus.Name = "UpdateConsolidationStatus";
            this.UpdateConsolidationStatus.SetBinding(UpdateStatusForConsolidationActivity.BusinessObjectIdProperty, activitybind31);
            // 
            // SetMucrClosedDateOnConsolidation
            // 
            activitybind32.Name = "CreateConsolidationBusinessObjectSummary";
            activitybind32.Path = "BusinessObjectSummary.Id";
            this.SetMucrClosedDateOnConsolidation.Name = "SetMucrClosedDateOnConsolidation";
            this.SetMucrClosedDateOnConsolidation.SetBinding(SetClosureDateActivity.ConsolidationIdProperty, activitybind32);
            // 
            // UpdateShipmentRecords
            // 
            activitybind33.Name = "GetShipmentsFromConsolidation";
            activitybind33.Path = "ShipmentRecords";
            this.UpdateShipmentRecords.Activities.Add(this.UpdateShipmentRecord);
            this.UpdateShipmentRecords.ExecutionType = ExecutionType.Sequence;
            this.UpdateShipmentRecords.Name = "UpdateShipmentRecords";
            this.UpdateShipmentRecords.ChildInitialized += new EventHandler<ReplicatorChildEventArgs>(this.UpdateShipmentRecordInitialized);
            this.UpdateShipmentRecords.SetBinding(ReplicatorActivity.InitialChildDataProperty, activitybind33);
            // 
            // GetShipmentsFromConsolidation
            // 
            activitybind34.Name = "CreateConsolidationBusinessObjectSummary";
            activitybind34.Path = "BusinessObjectSummary";
            this.GetShipmentsFromConsolidation.Name = "GetShipmentsFromConsolidation";
            this.GetShipmentsFromConsolidation.SetBinding(GetShipmentsFromConsolidationActivity.ConsolidationSummaryProperty, activitybind34);
            // 
            // PrintClosureUkctrlReport
            // 
            activitybind35.Name = "PopulatePrintObjectFromClosureUkctrlMessage";
            activitybind35.Path = "Author";
            activitybind36.Name = "GetBadgeDetails";
            activitybind36.Path = "BadgeCode";
            this.PrintClosureUkctrlReport.Name = "PrintClosureUkctrlReport";
            activitybind37.Name = "UpdateClosureUkctrlPrintObjectJobReference";
            activitybind37.Path = "UpdatedPrintObject";
            activitybind38.Name = "GetPrintConfigurationFromJobHeaderForClosureUkctrl";
            activitybind38.Path = "PrintClientName";
            activitybind39.Name = "PopulatePrintObjectFromClosureUkctrlMessage";
            activitybind39.Path = "ReferenceNumber";
            activitybind40.Name = "PopulatePrintObjectFromClosureUkctrlMessage";
            activitybind40.Path = "ReportName";
            activitybind41.Name = "GetPrintConfigurationFromJobHeaderForClosureUkctrl";
            activitybind41.Path = "UserRole";
            this.PrintClosureUkctrlReport.SetBinding(PrintReportActivity.ReferenceNumberProperty, activitybind39);
            this.PrintClosureUkctrlReport.SetBinding(PrintReportActivity.PrintClientNameProperty, activitybind38);
            this.PrintClosureUkctrlReport.SetBinding(PrintReportActivity.UserRoleProperty, activitybind41);
            this.PrintClosureUkctrlReport.SetBinding(PrintReportActivity.ReportNameProperty, activitybind40);
            this.PrintClosureUkctrlReport.SetBinding(PrintReportActivity.BadgeCodeProperty, activitybind36);
            this.PrintClosureUkctrlReport.SetBinding(PrintReportActivity.AuthorProperty, activitybind35);
            this.PrintClosureUkctrlReport.SetBinding(PrintReportActivity.ObjectToPrintProperty, activitybind37);
            // 
            // GetPrintConfigurationFromJobHeaderForClosureUkctrl
            // 
            activitybind42.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind42.Path = "JobSummary";
            this.GetPrintConfigurationFromJobHeaderForClosureUkctrl.Name = "GetPrintConfigurationFromJobHeaderForClosureUkctrl";
            activitybind43.Name = "GetUserDetails";
            activitybind43.Path = "UserId";
            this.GetPrintConfigurationFromJobHeaderForClosureUkctrl.SetBinding(GetPrintConfigurationFromJobHeaderActivity.JobHeaderBusinessObjectSummaryProperty, activitybind42);
            this.GetPrintConfigurationFromJobHeaderForClosureUkctrl.SetBinding(GetPrintConfigurationFromJobHeaderActivity.UserIdProperty, activitybind43);
            // 
            // UpdateClosureUkctrlPrintObjectJobReference
            // 
            activitybind44.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind44.Path = "JobSummary";
            this.UpdateClosureUkctrlPrintObjectJobReference.Name = "UpdateClosureUkctrlPrintObjectJobReference";
            activitybind45.Name = "UpdatePrintObjectWithUcrDetailsFromClosureMessage";
            activitybind45.Path = "UpdatedPrintObject";
            this.UpdateClosureUkctrlPrintObjectJobReference.SetBinding(UpdatePrintObjectJobReferenceFromEntityActivity.BusinessObjectSummaryProperty, activitybind44);
            this.UpdateClosureUkctrlPrintObjectJobReference.SetBinding(UpdatePrintObjectJobReferenceFromEntityActivity.PrintObjectProperty, activitybind45);
            // 
            // UpdatePrintObjectWithUcrDetailsFromClosureMessage
            // 
            activitybind46.Name = "SerializeJobHeader";
            activitybind46.Path = "DeclarationUcr";
            activitybind47.Name = "SerializeJobHeader";
            activitybind47.Path = "DeclarationUcrPartNumber";
            activitybind48.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind48.Path = "SourceGateway";
            activitybind49.Name = "SerializeJobHeader";
            activitybind49.Path = "MasterUcr";
            this.UpdatePrintObjectWithUcrDetailsFromClosureMessage.Name = "UpdatePrintObjectWithUcrDetailsFromClosureMessage";
            this.UpdatePrintObjectWithUcrDetailsFromClosureMessage.OriginalMessageType = "UKCINV CST (Close MUCR)";
            activitybind50.Name = "PopulatePrintObjectFromClosureUkctrlMessage";
            activitybind50.Path = "ObjectToPrint";
            this.UpdatePrintObjectWithUcrDetailsFromClosureMessage.RecipientCodeType = CodeType.Recipient;
            activitybind51.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind51.Path = "MessageToProcess";
            this.UpdatePrintObjectWithUcrDetailsFromClosureMessage.SetBinding(UpdatePrintObjectUcrDetailsActivity.GatewayProperty, activitybind48);
            this.UpdatePrintObjectWithUcrDetailsFromClosureMessage.SetBinding(UpdatePrintObjectUcrDetailsActivity.MasterUcrProperty, activitybind49);
            this.UpdatePrintObjectWithUcrDetailsFromClosureMessage.SetBinding(UpdatePrintObjectUcrDetailsActivity.UkctrlMessageProperty, activitybind51);
            this.UpdatePrintObjectWithUcrDetailsFromClosureMessage.SetBinding(UpdatePrintObjectUcrDetailsActivity.DeclarationUcrProperty, activitybind46);
            this.UpdatePrintObjectWithUcrDetailsFromClosureMessage.SetBinding(UpdatePrintObjectUcrDetailsActivity.DeclarationUcrPartNumberProperty, activitybind47);
            this.UpdatePrintObjectWithUcrDetailsFromClosureMessage.SetBinding(UpdatePrintObjectUcrDetailsActivity.PrintObjectProperty, activitybind50);
            // 
            // PopulatePrintObjectFromClosureUkctrlMessage
            // 
            activitybind52.Name = "GetBadgeDetails";
            activitybind52.Path = "BadgeCode";
            activitybind53.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind53.Path = "SourceGateway";
            this.PopulatePrintObjectFromClosureUkctrlMessage.Name = "PopulatePrintObjectFromClosureUkctrlMessage";
            activitybind54.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind54.Path = "MessageToProcess";
            activitybind55.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind55.Path = "JobSummary.Id";
            activitybind56.Name = "GetUserDetails";
            activitybind56.Path = "UserId";
            this.PopulatePrintObjectFromClosureUkctrlMessage.SetBinding(PopulatePrintObjectFromMessageActivity.GatewayNameProperty, activitybind53);
            this.PopulatePrintObjectFromClosureUkctrlMessage.SetBinding(PopulatePrintObjectFromMessageActivity.ReportOwnerObjectIdProperty, activitybind55);
            this.PopulatePrintObjectFromClosureUkctrlMessage.SetBinding(PopulatePrintObjectFromMessageActivity.BadgeCodeProperty, activitybind52);
            this.PopulatePrintObjectFromClosureUkctrlMessage.SetBinding(PopulatePrintObjectFromMessageActivity.ReportMessageProperty, activitybind54);
            this.PopulatePrintObjectFromClosureUkctrlMessage.SetBinding(PopulatePrintObjectFromMessageActivity.ReportUserIdProperty, activitybind56);
            // 
            // PrintUkctrlReport
            // 
            activitybind57.Name = "PopulatePrintObjectFromUkctrlMessage";
            activitybind57.Path = "Author";
            activitybind58.Name = "GetBadgeDetails";
            activitybind58.Path = "BadgeCode";
            this.PrintUkctrlReport.Name = "PrintUkctrlReport";
            activitybind59.Name = "UpdatePrintObjectJobReference";
            activitybind59.Path = "UpdatedPrintObject";
            activitybind60.Name = "GetPrintConfigurationFromJobHeader";
            activitybind60.Path = "PrintClientName";
            activitybind61.Name = "PopulatePrintObjectFromUkctrlMessage";
            activitybind61.Path = "ReferenceNumber";
            activitybind62.Name = "PopulatePrintObjectFromUkctrlMessage";
            activitybind62.Path = "ReportName";
            activitybind63.Name = "GetPrintConfigurationFromJobHeader";
            activitybind63.Path = "UserRole";
            this.PrintUkctrlReport.SetBinding(PrintReportActivity.ReferenceNumberProperty, activitybind61);
            this.PrintUkctrlReport.SetBinding(PrintReportActivity.PrintClientNameProperty, activitybind60);
            this.PrintUkctrlReport.SetBinding(PrintReportActivity.AuthorProperty, activitybind57);
            this.PrintUkctrlReport.SetBinding(PrintReportActivity.UserRoleProperty, activitybind63);
            this.PrintUkctrlReport.SetBinding(PrintReportActivity.ReportNameProperty, activitybind62);
            this.PrintUkctrlReport.SetBinding(PrintReportActivity.BadgeCodeProperty, activitybind58);
            this.PrintUkctrlReport.SetBinding(PrintReportActivity.ObjectToPrintProperty, activitybind59);
            // 
            // GetPrintConfigurationFromJobHeader
            // 
            activitybind64.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind64.Path = "JobSummary";
            this.GetPrintConfigurationFromJobHeader.Name = "GetPrintConfigurationFromJobHeader";
            activitybind65.Name = "GetUserDetails";
            activitybind65.Path = "UserId";
            this.GetPrintConfigurationFromJobHeader.SetBinding(GetPrintConfigurationFromJobHeaderActivity.JobHeaderBusinessObjectSummaryProperty, activitybind64);
            this.GetPrintConfigurationFromJobHeader.SetBinding(GetPrintConfigurationFromJobHeaderActivity.UserIdProperty, activitybind65);
            // 
            // UpdatePrintObjectJobReference
            // 
            activitybind66.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind66.Path = "JobSummary";
            this.UpdatePrintObjectJobReference.Name = "UpdatePrintObjectJobReference";
            activitybind67.Name = "UpatePrintObjectWithUcrDetailsFromAssociationMessage";
            activitybind67.Path = "UpdatedPrintObject";
            this.UpdatePrintObjectJobReference.SetBinding(UpdatePrintObjectJobReferenceFromEntityActivity.BusinessObjectSummaryProperty, activitybind66);
            this.UpdatePrintObjectJobReference.SetBinding(UpdatePrintObjectJobReferenceFromEntityActivity.PrintObjectProperty, activitybind67);
            // 
            // UpatePrintObjectWithUcrDetailsFromAssociationMessage
            // 
            activitybind68.Name = "SerializeJobHeader";
            activitybind68.Path = "DeclarationUcr";
            activitybind69.Name = "SerializeJobHeader";
            activitybind69.Path = "DeclarationUcrPartNumber";
            activitybind70.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind70.Path = "SourceGateway";
            activitybind71.Name = "SerializeJobHeader";
            activitybind71.Path = "MasterUcr";
            this.UpatePrintObjectWithUcrDetailsFromAssociationMessage.Name = "UpatePrintObjectWithUcrDetailsFromAssociationMessage";
            this.UpatePrintObjectWithUcrDetailsFromAssociationMessage.OriginalMessageType = "UKCINV EAC (UCR Association)";
            activitybind72.Name = "PopulatePrintObjectFromUkctrlMessage";
            activitybind72.Path = "ObjectToPrint";
            this.UpatePrintObjectWithUcrDetailsFromAssociationMessage.RecipientCodeType = CodeType.Recipient;
            activitybind73.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind73.Path = "MessageToProcess";
            this.UpatePrintObjectWithUcrDetailsFromAssociationMessage.SetBinding(UpdatePrintObjectUcrDetailsActivity.GatewayProperty, activitybind70);
            this.UpatePrintObjectWithUcrDetailsFromAssociationMessage.SetBinding(UpdatePrintObjectUcrDetailsActivity.MasterUcrProperty, activitybind71);
            this.UpatePrintObjectWithUcrDetailsFromAssociationMessage.SetBinding(UpdatePrintObjectUcrDetailsActivity.UkctrlMessageProperty, activitybind73);
            this.UpatePrintObjectWithUcrDetailsFromAssociationMessage.SetBinding(UpdatePrintObjectUcrDetailsActivity.DeclarationUcrProperty, activitybind68);
            this.UpatePrintObjectWithUcrDetailsFromAssociationMessage.SetBinding(UpdatePrintObjectUcrDetailsActivity.DeclarationUcrPartNumberProperty, activitybind69);
            this.UpatePrintObjectWithUcrDetailsFromAssociationMessage.SetBinding(UpdatePrintObjectUcrDetailsActivity.PrintObjectProperty, activitybind72);
            // 
            // PopulatePrintObjectFromUkctrlMessage
            // 
            activitybind74.Name = "GetBadgeDetails";
            activitybind74.Path = "BadgeCode";
            activitybind75.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind75.Path = "SourceGateway";
            this.PopulatePrintObjectFromUkctrlMessage.Name = "PopulatePrintObjectFromUkctrlMessage";
            activitybind76.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind76.Path = "MessageToProcess";
            activitybind77.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind77.Path = "JobSummary.Id";
            activitybind78.Name = "GetUserDetails";
            activitybind78.Path = "UserId";
            this.PopulatePrintObjectFromUkctrlMessage.SetBinding(PopulatePrintObjectFromMessageActivity.GatewayNameProperty, activitybind75);
            this.PopulatePrintObjectFromUkctrlMessage.SetBinding(PopulatePrintObjectFromMessageActivity.ReportOwnerObjectIdProperty, activitybind77);
            this.PopulatePrintObjectFromUkctrlMessage.SetBinding(PopulatePrintObjectFromMessageActivity.BadgeCodeProperty, activitybind74);
            this.PopulatePrintObjectFromUkctrlMessage.SetBinding(PopulatePrintObjectFromMessageActivity.ReportMessageProperty, activitybind76);
            this.PopulatePrintObjectFromUkctrlMessage.SetBinding(PopulatePrintObjectFromMessageActivity.ReportUserIdProperty, activitybind78);
            // 
            // SendMucrCloseOnNak
            // 
            activitybind79.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind79.Path = "JobSummary";
            this.SendMucrCloseOnNak.Name = "SendMucrCloseOnNak";
            activitybind80.Name = "GetUserDetails";
            activitybind80.Path = "UserId";
            this.SendMucrCloseOnNak.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.SendClosureMessageActivity.JobSummaryProperty, activitybind79);
            this.SendMucrCloseOnNak.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.SendClosureMessageActivity.UserIdProperty, activitybind80);
            // 
            // ReportShouldBePrintedOnDisassociation
            // 
            this.ReportShouldBePrintedOnDisassociation.Activities.Add(this.PopulatePrintObjectFromDisassociationMessage);
            this.ReportShouldBePrintedOnDisassociation.Activities.Add(this.UpdatePrintObjectDetailsForDisassociation);
            this.ReportShouldBePrintedOnDisassociation.Activities.Add(this.UpdatePrintObjectJobReferenceForDisassociation);
            this.ReportShouldBePrintedOnDisassociation.Activities.Add(this.GetPrintConfigurationFromJobHeaderOnDisassociation);
            this.ReportShouldBePrintedOnDisassociation.Activities.Add(this.PrintUkctrlReportOnDisassociation);
            ruleconditionreference1.ConditionName = "ShouldPrintErrorReportForDisassociation";
            this.ReportShouldBePrintedOnDisassociation.Condition = ruleconditionreference1;
            this.ReportShouldBePrintedOnDisassociation.Name = "ReportShouldBePrintedOnDisassociation";
            // 
            // MucrCannotBeClosedForShipment
            // 
            this.MucrCannotBeClosedForShipment.Activities.Add(this.UpdateStatusToFinalisationFailedForShipment);
            this.MucrCannotBeClosedForShipment.Name = "MucrCannotBeClosedForShipment";
            // 
            // CanMucrBeClosedForShipment
            // 
            this.CanMucrBeClosedForShipment.Activities.Add(this.SetShipmentMasterUcrCloseDateAndUpdateStatus);
            this.CanMucrBeClosedForShipment.Activities.Add(this.InvokePrintAdsFromShipmentWorkflow);
            ruleconditionreference2.ConditionName = "CanCloseMasterUcrForShipment";
            this.CanMucrBeClosedForShipment.Condition = ruleconditionreference2;
            this.CanMucrBeClosedForShipment.Name = "CanMucrBeClosedForShipment";
            // 
            // MucrCannotBeClosed
            // 
            this.MucrCannotBeClosed.Activities.Add(this.UpdateStatusToFinalisationFailed);
            this.MucrCannotBeClosed.Name = "MucrCannotBeClosed";
            // 
            // CanMucrBeClosed
            // 
            this.CanMucrBeClosed.Activities.Add(this.GetShipmentsFromConsolidation);
            this.CanMucrBeClosed.Activities.Add(this.UpdateShipmentRecords);
            this.CanMucrBeClosed.Activities.Add(this.SetMucrClosedDateOnConsolidation);
            this.CanMucrBeClosed.Activities.Add(this.UpdateConsolidationStatus);
            this.CanMucrBeClosed.Activities.Add(this.InvokePrintAdsFromConsolidationWorkflow);
            ruleconditionreference3.ConditionName = "CanCloseMasterUcr";
            this.CanMucrBeClosed.Condition = ruleconditionreference3;
            this.CanMucrBeClosed.Name = "CanMucrBeClosed";
            // 
            // PrintClosureErrorReport
            // 
            this.PrintClosureErrorReport.Activities.Add(this.PopulatePrintObjectFromClosureUkctrlMessage);
            this.PrintClosureErrorReport.Activities.Add(this.UpdatePrintObjectWithUcrDetailsFromClosureMessage);
            this.PrintClosureErrorReport.Activities.Add(this.UpdateClosureUkctrlPrintObjectJobReference);
            this.PrintClosureErrorReport.Activities.Add(this.GetPrintConfigurationFromJobHeaderForClosureUkctrl);
            this.PrintClosureErrorReport.Activities.Add(this.PrintClosureUkctrlReport);
            ruleconditionreference4.ConditionName = "ShouldPrintErrorReportForClosure";
            this.PrintClosureErrorReport.Condition = ruleconditionreference4;
            this.PrintClosureErrorReport.Name = "PrintClosureErrorReport";
            // 
            // PrintReport
            // 
            this.PrintReport.Activities.Add(this.PopulatePrintObjectFromUkctrlMessage);
            this.PrintReport.Activities.Add(this.UpatePrintObjectWithUcrDetailsFromAssociationMessage);
            this.PrintReport.Activities.Add(this.UpdatePrintObjectJobReference);
            this.PrintReport.Activities.Add(this.GetPrintConfigurationFromJobHeader);
            this.PrintReport.Activities.Add(this.PrintUkctrlReport);
            ruleconditionreference5.ConditionName = "ShouldPrintReport";
            this.PrintReport.Condition = ruleconditionreference5;
            this.PrintReport.Name = "PrintReport";
            // 
            // ErrorDoesNotProhibitClosure
            // 
            this.ErrorDoesNotProhibitClosure.Activities.Add(this.SendMucrCloseOnNak);
            ruleconditionreference6.ConditionName = "DoesNakProhibitClosure";
            this.ErrorDoesNotProhibitClosure.Condition = ruleconditionreference6;
            this.ErrorDoesNotProhibitClosure.Name = "ErrorDoesNotProhibitClosure";
            // 
            // UpdateMessageLogWithWorkflowFailure
            // 
            activitybind81.Name = "ConvertMessageLogToBusinessObjectSummary";
            activitybind81.Path = "MessageLogSummary";
            this.UpdateMessageLogWithWorkflowFailure.Name = "UpdateMessageLogWithWorkflowFailure";
            this.UpdateMessageLogWithWorkflowFailure.SetBinding(UpdateMessageLogWithWorkflowFailureActivity.MessageLogSummaryProperty, activitybind81);
            // 
            // PublishConsolidationUpdate
            // 
            activitybind82.Name = "SerializeJobHeader";
            activitybind82.Path = "ConsolidationId";
            this.PublishConsolidationUpdate.BusinessObjectType = typeof(Consolidation);
            this.PublishConsolidationUpdate.EventName = "consolidationStatusUpdate";
            this.PublishConsolidationUpdate.Name = "PublishConsolidationUpdate";
            this.PublishConsolidationUpdate.SetBinding(PublishGlobalNotificationFromIdActivity.BusinessObjectIdProperty, activitybind82);
            // 
            // ShouldReportBePrintedOnDisassociation
            // 
            this.ShouldReportBePrintedOnDisassociation.Activities.Add(this.ReportShouldBePrintedOnDisassociation);
            this.ShouldReportBePrintedOnDisassociation.Name = "ShouldReportBePrintedOnDisassociation";
            // 
            // CheckPrintUkctrlErrorReportForDisassociation
            // 
            this.CheckPrintUkctrlErrorReportForDisassociation.Name = "CheckPrintUkctrlErrorReportForDisassociation";
            activitybind83.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind83.Path = "MessageToProcess";
            this.CheckPrintUkctrlErrorReportForDisassociation.SetBinding(CheckPrintUkctrlErrorReportActivity.UkCtrlMessageProperty, activitybind83);
            // 
            // DisassociateFromShipment
            // 
            activitybind84.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind84.Path = "JobSummary";
            this.DisassociateFromShipment.Name = "DisassociateFromShipment";
            this.DisassociateFromShipment.SetBinding(CheckConsignmentsAndDisassociateShipmentActivity.JobSummaryProperty, activitybind84);
            // 
            // PublishShipmentUpdated
            // 
            activitybind85.Name = "CreateShipmentBusinessObjectSummary";
            activitybind85.Path = "BusinessObjectSummary";
            this.PublishShipmentUpdated.EventName = "shipmentStatusUpdate";
            this.PublishShipmentUpdated.Name = "PublishShipmentUpdated";
            this.PublishShipmentUpdated.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind85);
            // 
            // ResetMasterUcrCanBeFinalisedOnShipment
            // 
            activitybind86.Name = "CreateShipmentBusinessObjectSummary";
            activitybind86.Path = "BusinessObjectSummary";
            this.ResetMasterUcrCanBeFinalisedOnShipment.Name = "ResetMasterUcrCanBeFinalisedOnShipment";
            this.ResetMasterUcrCanBeFinalisedOnShipment.SetBinding(ResetMasterUcrCanBeFinalisedActivity.EntityProperty, activitybind86);
            // 
            // CheckMasterUcrClosureSucceededForShipment
            // 
            this.CheckMasterUcrClosureSucceededForShipment.Activities.Add(this.CanMucrBeClosedForShipment);
            this.CheckMasterUcrClosureSucceededForShipment.Activities.Add(this.MucrCannotBeClosedForShipment);
            this.CheckMasterUcrClosureSucceededForShipment.Name = "CheckMasterUcrClosureSucceededForShipment";
            // 
            // CheckForMasterUcrSetOnShipment
            // 
            this.CheckForMasterUcrSetOnShipment.Name = "CheckForMasterUcrSetOnShipment";
            activitybind87.Name = "CreateShipmentBusinessObjectSummary";
            activitybind87.Path = "BusinessObjectSummary";
            this.CheckForMasterUcrSetOnShipment.SetBinding(CheckForMasterUcrSetOnShipmentActivity.ShipmentSummaryProperty, activitybind87);
            // 
            // CreateShipmentBusinessObjectSummary
            // 
            activitybind88.Name = "SerializeJobHeader";
            activitybind88.Path = "ShipmentId";
            this.CreateShipmentBusinessObjectSummary.BusinessObjectType = typeof(Shipment);
            this.CreateShipmentBusinessObjectSummary.Name = "CreateShipmentBusinessObjectSummary";
            this.CreateShipmentBusinessObjectSummary.SetBinding(CreateBusinessObjectSummaryFromIdActivity.BusinessObjectIdProperty, activitybind88);
            // 
            // PublishConsolidationUpdated
            // 
            activitybind89.Name = "CreateConsolidationBusinessObjectSummary";
            activitybind89.Path = "BusinessObjectSummary";
            this.PublishConsolidationUpdated.EventName = "consolidationStatusUpdate";
            this.PublishConsolidationUpdated.Name = "PublishConsolidationUpdated";
            this.PublishConsolidationUpdated.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind89);
            // 
            // ResetMasterUcrCanBeFinalisedOnConsolidation
            // 
            activitybind90.Name = "CreateConsolidationBusinessObjectSummary";
            activitybind90.Path = "BusinessObjectSummary";
            this.ResetMasterUcrCanBeFinalisedOnConsolidation.Name = "ResetMasterUcrCanBeFinalisedOnConsolidation";
            this.ResetMasterUcrCanBeFinalisedOnConsolidation.SetBinding(ResetMasterUcrCanBeFinalisedActivity.EntityProperty, activitybind90);
            // 
            // CheckMasterUcrClosureSucceeded
            // 
            this.CheckMasterUcrClosureSucceeded.Activities.Add(this.CanMucrBeClosed);
            this.CheckMasterUcrClosureSucceeded.Activities.Add(this.MucrCannotBeClosed);
            this.CheckMasterUcrClosureSucceeded.Name = "CheckMasterUcrClosureSucceeded";
            // 
            // CheckForMasterUcr
            // 
            activitybind91.Name = "CreateConsolidationBusinessObjectSummary";
            activitybind91.Path = "BusinessObjectSummary";
            this.CheckForMasterUcr.Name = "CheckForMasterUcr";
            this.CheckForMasterUcr.SetBinding(CheckForMasterUcrActivity.ConsolidationBusinessObjectSummaryProperty, activitybind91);
            // 
            // CreateConsolidationBusinessObjectSummary
            // 
            activitybind92.Name = "SerializeJobHeader";
            activitybind92.Path = "ConsolidationId";
            this.CreateConsolidationBusinessObjectSummary.BusinessObjectType = typeof(Consolidation);
            this.CreateConsolidationBusinessObjectSummary.Name = "CreateConsolidationBusinessObjectSummary";
            this.CreateConsolidationBusinessObjectSummary.SetBinding(CreateBusinessObjectSummaryFromIdActivity.BusinessObjectIdProperty, activitybind92);
            // 
            // ShouldReportBePrintedForClosureMessage
            // 
            this.ShouldReportBePrintedForClosureMessage.Activities.Add(this.PrintClosureErrorReport);
            this.ShouldReportBePrintedForClosureMessage.Name = "ShouldReportBePrintedForClosureMessage";
            // 
            // CheckPrintUkctrlErrorReportForClosureMessage
            // 
            this.CheckPrintUkctrlErrorReportForClosureMessage.Name = "CheckPrintUkctrlErrorReportForClosureMessage";
            activitybind93.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind93.Path = "MessageToProcess";
            this.CheckPrintUkctrlErrorReportForClosureMessage.SetBinding(CheckPrintUkctrlErrorReportActivity.UkCtrlMessageProperty, activitybind93);
            // 
            // ShouldReportBePrinted
            // 
            this.ShouldReportBePrinted.Activities.Add(this.PrintReport);
            this.ShouldReportBePrinted.Name = "ShouldReportBePrinted";
            // 
            // CheckPrintUkctrlErrorReport
            // 
            this.CheckPrintUkctrlErrorReport.Name = "CheckPrintUkctrlErrorReport";
            activitybind94.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind94.Path = "MessageToProcess";
            this.CheckPrintUkctrlErrorReport.SetBinding(CheckPrintUkctrlErrorReportActivity.UkCtrlMessageProperty, activitybind94);
            // 
            // CheckErrorProhibitsMucrClosure
            // 
            this.CheckErrorProhibitsMucrClosure.Activities.Add(this.ErrorDoesNotProhibitClosure);
            this.CheckErrorProhibitsMucrClosure.Name = "CheckErrorProhibitsMucrClosure";
            // 
            // CheckFinalisationErrorSuppression
            // 
            this.CheckFinalisationErrorSuppression.Name = "CheckFinalisationErrorSuppression";
            activitybind95.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind95.Path = "MessageToProcess";
            this.CheckFinalisationErrorSuppression.SetBinding(CheckFinalisationErrorSuppressedActivity.UkCtrlMessageProperty, activitybind95);
            // 
            // SendMucrCloseOnAck
            // 
            activitybind96.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind96.Path = "JobSummary";
            this.SendMucrCloseOnAck.Name = "SendMucrCloseOnAck";
            activitybind97.Name = "GetUserDetails";
            activitybind97.Path = "UserId";
            this.SendMucrCloseOnAck.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.SendClosureMessageActivity.JobSummaryProperty, activitybind96);
            this.SendMucrCloseOnAck.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.SendClosureMessageActivity.UserIdProperty, activitybind97);
            // 
            // MessageLogExists
            // 
            this.MessageLogExists.Activities.Add(this.UpdateMessageLogWithWorkflowFailure);
            ruleconditionreference7.ConditionName = "CheckIfMessageLogExists";
            this.MessageLogExists.Condition = ruleconditionreference7;
            this.MessageLogExists.Name = "MessageLogExists";
            // 
            // JobIsAssociatedToConsolidation
            // 
            this.JobIsAssociatedToConsolidation.Activities.Add(this.PublishConsolidationUpdate);
            ruleconditionreference8.ConditionName = "IsJobPartOfConsolidation";
            this.JobIsAssociatedToConsolidation.Condition = ruleconditionreference8;
            this.JobIsAssociatedToConsolidation.Name = "JobIsAssociatedToConsolidation";
            // 
            // DisassociationSubTypeIsNak
            // 
            this.DisassociationSubTypeIsNak.Activities.Add(this.CheckPrintUkctrlErrorReportForDisassociation);
            this.DisassociationSubTypeIsNak.Activities.Add(this.ShouldReportBePrintedOnDisassociation);
            ruleconditionreference9.ConditionName = "IsMessageUkctrlNak";
            this.DisassociationSubTypeIsNak.Condition = ruleconditionreference9;
            this.DisassociationSubTypeIsNak.Name = "DisassociationSubTypeIsNak";
            // 
            // JobIsAssociatedToShipment
            // 
            this.JobIsAssociatedToShipment.Activities.Add(this.DisassociateFromShipment);
            ruleconditionreference10.ConditionName = "IsJobAssociatedWithShipment";
            this.JobIsAssociatedToShipment.Condition = ruleconditionreference10;
            this.JobIsAssociatedToShipment.Name = "JobIsAssociatedToShipment";
            // 
            // JobAssociatedWithShipment
            // 
            this.JobAssociatedWithShipment.Activities.Add(this.CreateShipmentBusinessObjectSummary);
            this.JobAssociatedWithShipment.Activities.Add(this.CheckForMasterUcrSetOnShipment);
            this.JobAssociatedWithShipment.Activities.Add(this.CheckMasterUcrClosureSucceededForShipment);
            this.JobAssociatedWithShipment.Activities.Add(this.ResetMasterUcrCanBeFinalisedOnShipment);
            this.JobAssociatedWithShipment.Activities.Add(this.PublishShipmentUpdated);
            ruleconditionreference11.ConditionName = "IsJobAssociatedWithShipment";
            this.JobAssociatedWithShipment.Condition = ruleconditionreference11;
            this.JobAssociatedWithShipment.Name = "JobAssociatedWithShipment";
            // 
            // JobAssociatedWithConsolidation
            // 
            this.JobAssociatedWithConsolidation.Activities.Add(this.CreateConsolidationBusinessObjectSummary);
            this.JobAssociatedWithConsolidation.Activities.Add(this.CheckForMasterUcr);
            this.JobAssociatedWithConsolidation.Activities.Add(this.CheckMasterUcrClosureSucceeded);
            this.JobAssociatedWithConsolidation.Activities.Add(this.ResetMasterUcrCanBeFinalisedOnConsolidation);
            this.JobAssociatedWithConsolidation.Activities.Add(this.PublishConsolidationUpdated);
            ruleconditionreference12.ConditionName = "IsJobPartOfConsolidation";
            this.JobAssociatedWithConsolidation.Condition = ruleconditionreference12;
            this.JobAssociatedWithConsolidation.Name = "JobAssociatedWithConsolidation";
            // 
            // ClosureResponseSubTypeIsNak
            // 
            this.ClosureResponseSubTypeIsNak.Activities.Add(this.CheckPrintUkctrlErrorReportForClosureMessage);
            this.ClosureResponseSubTypeIsNak.Activities.Add(this.ShouldReportBePrintedForClosureMessage);
            ruleconditionreference13.ConditionName = "IsMessageUkctrlNak";
            this.ClosureResponseSubTypeIsNak.Condition = ruleconditionreference13;
            this.ClosureResponseSubTypeIsNak.Name = "ClosureResponseSubTypeIsNak";
            // 
            // MessageIsUkctrlNak
            // 
            this.MessageIsUkctrlNak.Activities.Add(this.CheckFinalisationErrorSuppression);
            this.MessageIsUkctrlNak.Activities.Add(this.CheckErrorProhibitsMucrClosure);
            this.MessageIsUkctrlNak.Activities.Add(this.CheckPrintUkctrlErrorReport);
            this.MessageIsUkctrlNak.Activities.Add(this.ShouldReportBePrinted);
            ruleconditionreference14.ConditionName = "IsMessageUkctrlNak";
            this.MessageIsUkctrlNak.Condition = ruleconditionreference14;
            this.MessageIsUkctrlNak.Name = "MessageIsUkctrlNak";
            // 
            // MessageIsUkctrlAck
            // 
            this.MessageIsUkctrlAck.Activities.Add(this.SendMucrCloseOnAck);
            ruleconditionreference15.ConditionName = "IsMessageUkctrlAck";
            this.MessageIsUkctrlAck.Condition = ruleconditionreference15;
            this.MessageIsUkctrlAck.Name = "MessageIsUkctrlAck";
            // 
            // ThrowAfterLogging
            // 
            activitybind98.Name = "FaultHandler";
            activitybind98.Path = "Fault";
            activitybind99.Name = "FaultHandler";
            activitybind99.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultProperty, activitybind98);
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultTypeProperty, activitybind99);
            // 
            // NotifyWorkflowFailure
            // 
            this.NotifyWorkflowFailure.ContentToSend = null;
            this.NotifyWorkflowFailure.EventName = "ukctrlMessageRaisedException";
            this.NotifyWorkflowFailure.Name = "NotifyWorkflowFailure";
            // 
            // DoesMessageLogExist
            // 
            this.DoesMessageLogExist.Activities.Add(this.MessageLogExists);
            this.DoesMessageLogExist.Name = "DoesMessageLogExist";
            // 
            // LogException
            // 
            activitybind100.Name = "FaultHandler";
            activitybind100.Path = "Fault";
            this.LogException.Name = "LogException";
            this.LogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, activitybind100);
            // 
            // CheckJobIsAssociatedWithConsolidation
            // 
            this.CheckJobIsAssociatedWithConsolidation.Activities.Add(this.JobIsAssociatedToConsolidation);
            this.CheckJobIsAssociatedWithConsolidation.Name = "CheckJobIsAssociatedWithConsolidation";
            // 
            // CheckUkctrlSubTypeForDisassociation
            // 
            this.CheckUkctrlSubTypeForDisassociation.Activities.Add(this.DisassociationSubTypeIsNak);
            this.CheckUkctrlSubTypeForDisassociation.Name = "CheckUkctrlSubTypeForDisassociation";
            // 
            // CheckJobAssociatedToShipment
            // 
            this.CheckJobAssociatedToShipment.Activities.Add(this.JobIsAssociatedToShipment);
            this.CheckJobAssociatedToShipment.Name = "CheckJobAssociatedToShipment";
            // 
            // ResetIsPendingDisassociation
            // 
            this.ResetIsPendingDisassociation.IsPendingDisassociation = false;
            activitybind101.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind101.Path = "JobSummary.Id";
            this.ResetIsPendingDisassociation.Name = "ResetIsPendingDisassociation";
            this.ResetIsPendingDisassociation.SetBinding(SetIsPendingDisassociationActivity.JobHeaderPrimaryKeyProperty, activitybind101);
            // 
            // ClearMucrFromCacheCodeActivity
            // 
            this.ClearMucrFromCacheCodeActivity.Name = "ClearMucrFromCacheCodeActivity";
            this.ClearMucrFromCacheCodeActivity.ExecuteCode += new EventHandler(this.ClearMucrFromCache);
            // 
            // CheckJobAssociatedToParent
            // 
            this.CheckJobAssociatedToParent.Activities.Add(this.JobAssociatedWithConsolidation);
            this.CheckJobAssociatedToParent.Activities.Add(this.JobAssociatedWithShipment);
            this.CheckJobAssociatedToParent.Name = "CheckJobAssociatedToParent";
            // 
            // CheckUkctrlSubTypeForClosure
            // 
            this.CheckUkctrlSubTypeForClosure.Activities.Add(this.ClosureResponseSubTypeIsNak);
            this.CheckUkctrlSubTypeForClosure.Name = "CheckUkctrlSubTypeForClosure";
            // 
            // PublishJobUpdated
            // 
            activitybind102.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind102.Path = "JobSummary";
            this.PublishJobUpdated.EventName = "jobUpdated";
            this.PublishJobUpdated.Name = "PublishJobUpdated";
            this.PublishJobUpdated.SetBinding(PublishEntityIdentiferActivity.ContentToSendProperty, activitybind102);
            // 
            // CheckUkctrlSubType
            // 
            this.CheckUkctrlSubType.Activities.Add(this.MessageIsUkctrlAck);
            this.CheckUkctrlSubType.Activities.Add(this.MessageIsUkctrlNak);
            this.CheckUkctrlSubType.Name = "CheckUkctrlSubType";
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.LogException);
            this.FaultHandler.Activities.Add(this.DoesMessageLogExist);
            this.FaultHandler.Activities.Add(this.NotifyWorkflowFailure);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = Priority.Low;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "ReceiveUkctrlForJobHeaderHostedWorkflow cancelled";
            // 
            // UnexpectedOriginalMessageType
            // 
            this.UnexpectedOriginalMessageType.Name = "UnexpectedOriginalMessageType";
            // 
            // DisassociationMessage
            // 
            this.DisassociationMessage.Activities.Add(this.ResetIsPendingDisassociation);
            this.DisassociationMessage.Activities.Add(this.CheckJobAssociatedToShipment);
            this.DisassociationMessage.Activities.Add(this.CheckUkctrlSubTypeForDisassociation);
            this.DisassociationMessage.Activities.Add(this.CheckJobIsAssociatedWithConsolidation);
            ruleconditionreference16.ConditionName = "IsDisassociationMessage";
            this.DisassociationMessage.Condition = ruleconditionreference16;
            this.DisassociationMessage.Name = "DisassociationMessage";
            // 
            // ClosureMessage
            // 
            this.ClosureMessage.Activities.Add(this.CheckUkctrlSubTypeForClosure);
            this.ClosureMessage.Activities.Add(this.CheckJobAssociatedToParent);
            this.ClosureMessage.Activities.Add(this.ClearMucrFromCacheCodeActivity);
            ruleconditionreference17.ConditionName = "IsClosureMessage";
            this.ClosureMessage.Condition = ruleconditionreference17;
            this.ClosureMessage.Name = "ClosureMessage";
            // 
            // AssociationMessage
            // 
            this.AssociationMessage.Activities.Add(this.CheckUkctrlSubType);
            this.AssociationMessage.Activities.Add(this.PublishJobUpdated);
            ruleconditionreference18.ConditionName = "IsAssociationMessage";
            this.AssociationMessage.Condition = ruleconditionreference18;
            this.AssociationMessage.Name = "AssociationMessage";
            // 
            // FaultHandlers
            // 
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            // 
            // CancellationHandler
            // 
            this.CancellationHandler.Activities.Add(this.LogCancellation);
            this.CancellationHandler.Name = "CancellationHandler";
            // 
            // PublishAssociationEvents
            // 
            activitybind103.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind103.Path = "MessageToProcess";
            this.PublishAssociationEvents.Name = "PublishAssociationEvents";
            this.PublishAssociationEvents.SetBinding(PublishAssociationEventsActivity.MessageToProcessProperty, activitybind103);
            // 
            // CheckOriginalMessageType
            // 
            this.CheckOriginalMessageType.Activities.Add(this.AssociationMessage);
            this.CheckOriginalMessageType.Activities.Add(this.ClosureMessage);
            this.CheckOriginalMessageType.Activities.Add(this.DisassociationMessage);
            this.CheckOriginalMessageType.Activities.Add(this.UnexpectedOriginalMessageType);
            this.CheckOriginalMessageType.Name = "CheckOriginalMessageType";
            // 
            // SerializeJobHeader
            // 
            activitybind104.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind104.Path = "JobSummary";
            this.SerializeJobHeader.Name = "SerializeJobHeader";
            this.SerializeJobHeader.SetBinding(SerializableJobHeaderPropertiesActivity.JobSummaryProperty, activitybind104);
            // 
            // GetBadgeDetails
            // 
            this.GetBadgeDetails.Name = "GetBadgeDetails";
            // 
            // GetUserDetails
            // 
            activitybind105.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind105.Path = "JobSummary";
            this.GetUserDetails.Name = "GetUserDetails";
            this.GetUserDetails.SetBinding(DetermineUserFromJobHeaderActivity.JobHeaderSummaryProperty, activitybind105);
            // 
            // LookupOriginalMessageType
            // 
            this.LookupOriginalMessageType.Name = "LookupOriginalMessageType";
            activitybind106.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind106.Path = "MessageToProcess";
            this.LookupOriginalMessageType.SetBinding(GetOriginalMessageTypeActivity.ReceivedMessageProperty, activitybind106);
            // 
            // SetUkctrlSubTypeProperty
            // 
            this.SetUkctrlSubTypeProperty.Name = "SetUkctrlSubTypeProperty";
            this.SetUkctrlSubTypeProperty.ExecuteCode += new EventHandler(this.SetUkctrlSubType);
            // 
            // ConvertMessageLogToBusinessObjectSummary
            // 
            activitybind107.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            activitybind107.Path = "MessageLogId";
            this.ConvertMessageLogToBusinessObjectSummary.Name = "ConvertMessageLogToBusinessObjectSummary";
            this.ConvertMessageLogToBusinessObjectSummary.SetBinding(ConvertMessageLogToBusinessObjectSummaryActivity.MessageLogIdProperty, activitybind107);
            // 
            // ReceiveUkctrlForJobHeaderHostedWorkflow
            // 
            this.Activities.Add(this.ConvertMessageLogToBusinessObjectSummary);
            this.Activities.Add(this.SetUkctrlSubTypeProperty);
            this.Activities.Add(this.LookupOriginalMessageType);
            this.Activities.Add(this.GetUserDetails);
            this.Activities.Add(this.GetBadgeDetails);
            this.Activities.Add(this.SerializeJobHeader);
            this.Activities.Add(this.CheckOriginalMessageType);
            this.Activities.Add(this.PublishAssociationEvents);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.Name = "ReceiveUkctrlForJobHeaderHostedWorkflow";
            this.CanModifyActivities = false;
        }

        #endregion
    }
}
