/*
 * A workflow that reacts to a modified consolidation, held in Entity. It publishes
 * consolidationModified and fetches the consolidation's shipment records. For each record, a while
 * loop updates the shipment from the consolidation and publishes two notifications. Last, it
 * publishes consolidationSaved. The loop condition sets CurrentShipmentRecord and advances
 * m_ShipmentRecordIndex, and the loop body reads that record through bindings. Faults are
 * published, logged and rethrown.
 */
using System;
using System.Diagnostics;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Process
{
    /// <summary>
    /// Whenever afterConsolidationModified workflow is called, this workflow is called.
    /// 1. This workflow will then find all shipments associated to consolidation and publish a shipmentLinksModified event for each of these shipments.
    /// 2. For each shipment found, it will look up the shipment's consolidationLinks and the corresponding consolidationSummaries for each link.
    ///    Next, it will determine what information has changed for each linked consolidationSummary by comparing the new consolidationSummary with
    ///    each existing consolidationLink and update each consolidation Link's status and local info if they differ.
    /// </summary>
    public sealed class AfterConsolidationModifiedWorkflow : BaseBusinessObjectWorkflow
    {
        /// <summary>
        /// The loop activities read this property through binding paths such as
        /// "CurrentShipmentRecord.Id", so it must stay public and be set before each iteration
        /// runs.
        /// </summary>
        public BusinessObjectSummary CurrentShipmentRecord { get; private set; }
        private int m_ShipmentRecordIndex;

        private GetShipmentsFromConsolidationActivity GetShipmentsAssociatedToConsolidation;
        private WhileActivity WhileShipmentsRequireUpdating;
        private UpdateShipmentFromConsolidationActivity UpdateShipmentFromConsolidation;
        private SequenceActivity UpdateShipmentAndPublishNotification;
        private PublishGlobalNotificationActivity NotifyConsolidationLinksModified;
        private FaultHandlerActivity FaultHandler;
        private EnterpriseLibraryLogTextActivity LogCancellation;
        private FaultHandlersActivity FaultHandlers;
        private CancellationHandlerActivity CancellationHandler;
        private EnterpriseLibraryLogExceptionActivity LogException;
        private PublishGlobalNotificationActivity PublishErrorNotification;
        private PublishGlobalNotificationActivity PublishConsolidationSaved;
        private ThrowActivity ThrowAfterLogging;
        private PublishGlobalNotificationFromIdActivity PublishShipmentLinksUpdatedEvent;
        private PublishGlobalNotificationActivity NotifyConsolidationModified;

        public AfterConsolidationModifiedWorkflow()
        {
            InitializeComponent();
        }


        /// <summary>
        /// This condition is evaluated before every pass of WhileShipmentsRequireUpdating, and a
        /// true result runs the update-and-notify sequence once.
        /// </summary>
        private void ShipmentRequiresUpdating(object sender, ConditionalEventArgs e)
        {
            e.Result = ProcessNextRecord();
        }


        private bool ProcessNextRecord()
        {
            // ShipmentRecords comes from GetShipmentsAssociatedToConsolidation, which runs before
            // the loop. With an empty array the first check returns false and the body never runs.
            // With two records, index 0 and then index 1 return true, and index 2 equals the
            // length and returns false.
            if (m_ShipmentRecordIndex == GetShipmentsAssociatedToConsolidation.ShipmentRecords.Length)
                return false;

            // The raw record is wrapped as a Shipment summary so that the bound Id path resolves
            // for the update and publish activities.
            CurrentShipmentRecord = BusinessObjectSummary.Create(GetShipmentsAssociatedToConsolidation.ShipmentRecords[m_ShipmentRecordIndex], typeof (Shipment));

            m_ShipmentRecordIndex++;

            return true;
        }

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            CanModifyActivities = true;
            ActivityBind throwFaultBind = new ActivityBind();
            ActivityBind throwFaultTypeBind = new ActivityBind();
            ActivityBind logExceptionBind = new ActivityBind();
            ActivityBind errorContentBind = new ActivityBind();
            ActivityBind linksModifiedContentBind = new ActivityBind();
            ActivityBind shipmentLinksIdBind = new ActivityBind();
            ActivityBind updateConsolidationBind = new ActivityBind();
            ActivityBind updateShipmentIdBind = new ActivityBind();
            ActivityBind consolidationSavedContentBind = new ActivityBind();
            CodeCondition shipmentsRequireUpdatingCondition = new CodeCondition();
            ActivityBind getShipmentsConsolidationBind = new ActivityBind();
            ActivityBind consolidationModifiedContentBind = new ActivityBind();
            ThrowAfterLogging = new ThrowActivity();
            LogException = new EnterpriseLibraryLogExceptionActivity();
            PublishErrorNotification = new PublishGlobalNotificationActivity();
            NotifyConsolidationLinksModified = new PublishGlobalNotificationActivity();
            PublishShipmentLinksUpdatedEvent = new PublishGlobalNotificationFromIdActivity();
            UpdateShipmentFromConsolidation = new UpdateShipmentFromConsolidationActivity();
            FaultHandler = new FaultHandlerActivity();
            LogCancellation = new EnterpriseLibraryLogTextActivity();
            UpdateShipmentAndPublishNotification = new SequenceActivity();
            FaultHandlers = new FaultHandlersActivity();
            CancellationHandler = new CancellationHandlerActivity();
            PublishConsolidationSaved = new PublishGlobalNotificationActivity();
            WhileShipmentsRequireUpdating = new WhileActivity();
            GetShipmentsAssociatedToConsolidation = new GetShipmentsFromConsolidationActivity();
            NotifyConsolidationModified = new PublishGlobalNotificationActivity();

            throwFaultBind.Name = "FaultHandler";
            throwFaultBind.Path = "Fault";
            throwFaultTypeBind.Name = "FaultHandler";
            throwFaultTypeBind.Path = "FaultType";
            ThrowAfterLogging.Name = "ThrowAfterLogging";
            ThrowAfterLogging.SetBinding(ThrowActivity.FaultProperty, throwFaultBind);
            ThrowAfterLogging.SetBinding(ThrowActivity.FaultTypeProperty, throwFaultTypeBind);

            logExceptionBind.Name = "FaultHandler";
            logExceptionBind.Path = "Fault";
            LogException.Name = "LogException";
            LogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, logExceptionBind);

            errorContentBind.Name = "FaultHandler";
            errorContentBind.Path = "Fault";
            PublishErrorNotification.EventName = "afterConsolidationModifiedRaisedException";
            PublishErrorNotification.Name = "PublishErrorNotification";
            PublishErrorNotification.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, errorContentBind);

            linksModifiedContentBind.Name = "AfterConsolidationModifiedWorkflow";
            linksModifiedContentBind.Path = "CurrentShipmentRecord";
            NotifyConsolidationLinksModified.EventName = "consolidationLinksModified";
            NotifyConsolidationLinksModified.Name = "NotifyConsolidationLinksModified";
            NotifyConsolidationLinksModified.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, linksModifiedContentBind);

            shipmentLinksIdBind.Name = "AfterConsolidationModifiedWorkflow";
            shipmentLinksIdBind.Path = "CurrentShipmentRecord.Id";
            PublishShipmentLinksUpdatedEvent.BusinessObjectType = typeof (Shipment);
            PublishShipmentLinksUpdatedEvent.EventName = "shipmentLinksModified";
            PublishShipmentLinksUpdatedEvent.Name = "PublishShipmentLinksUpdatedEvent";
            PublishShipmentLinksUpdatedEvent.SetBinding(PublishGlobalNotificationFromIdActivity.BusinessObjectIdProperty, shipmentLinksIdBind);

            updateConsolidationBind.Name = "AfterConsolidationModifiedWorkflow";
            updateConsolidationBind.Path = "Entity";
            UpdateShipmentFromConsolidation.Name = "UpdateShipmentFromConsolidation";
            updateShipmentIdBind.Name = "AfterConsolidationModifiedWorkflow";
            updateShipmentIdBind.Path = "CurrentShipmentRecord.Id";
            UpdateShipmentFromConsolidation.SetBinding(UpdateShipmentFromConsolidationActivity.ConsolidationSummaryProperty, updateConsolidationBind);
            UpdateShipmentFromConsolidation.SetBinding(UpdateShipmentFromConsolidationActivity.ShipmentIdProperty, updateShipmentIdBind);

            FaultHandler.Activities.Add(PublishErrorNotification);
            FaultHandler.Activities.Add(LogException);
            FaultHandler.Activities.Add(ThrowAfterLogging);
            FaultHandler.FaultType = typeof (Exception);
            FaultHandler.Name = "FaultHandler";

            LogCancellation.LogPriority = Priority.Normal;
            LogCancellation.Name = "LogCancellation";
            LogCancellation.TextToLog = "The AfterConsolidationModified Workflow was cancelled";

            UpdateShipmentAndPublishNotification.Activities.Add(UpdateShipmentFromConsolidation);
            UpdateShipmentAndPublishNotification.Activities.Add(PublishShipmentLinksUpdatedEvent);
            UpdateShipmentAndPublishNotification.Activities.Add(NotifyConsolidationLinksModified);
            UpdateShipmentAndPublishNotification.Name = "UpdateShipmentAndPublishNotification";

            FaultHandlers.Activities.Add(FaultHandler);
            FaultHandlers.Name = "FaultHandlers";

            CancellationHandler.Activities.Add(LogCancellation);
            CancellationHandler.Name = "CancellationHandler";

            consolidationSavedContentBind.Name = "AfterConsolidationModifiedWorkflow";
            consolidationSavedContentBind.Path = "Entity";
            PublishConsolidationSaved.EventName = "consolidationSaved";
            PublishConsolidationSaved.Name = "PublishConsolidationSaved";
            PublishConsolidationSaved.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, consolidationSavedContentBind);

            WhileShipmentsRequireUpdating.Activities.Add(UpdateShipmentAndPublishNotification);
            shipmentsRequireUpdatingCondition.Condition += ShipmentRequiresUpdating;
            WhileShipmentsRequireUpdating.Condition = shipmentsRequireUpdatingCondition;
            WhileShipmentsRequireUpdating.Name = "WhileShipmentsRequireUpdating";

            getShipmentsConsolidationBind.Name = "AfterConsolidationModifiedWorkflow";
            getShipmentsConsolidationBind.Path = "Entity";
            GetShipmentsAssociatedToConsolidation.Name = "GetShipmentsAssociatedToConsolidation";
            GetShipmentsAssociatedToConsolidation.SetBinding(GetShipmentsFromConsolidationActivity.ConsolidationSummaryProperty, getShipmentsConsolidationBind);

            consolidationModifiedContentBind.Name = "AfterConsolidationModifiedWorkflow";
            consolidationModifiedContentBind.Path = "Entity";
            NotifyConsolidationModified.EventName = "consolidationModified";
            NotifyConsolidationModified.Name = "NotifyConsolidationModified";
            NotifyConsolidationModified.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, consolidationModifiedContentBind);

            Activities.Add(NotifyConsolidationModified);
            Activities.Add(GetShipmentsAssociatedToConsolidation);
            Activities.Add(WhileShipmentsRequireUpdating);
            Activities.Add(PublishConsolidationSaved);
            Activities.Add(CancellationHandler);
            Activities.Add(FaultHandlers);
            DestinationProcessUri = null;
            Entity = null;
            Name = "AfterConsolidationModifiedWorkflow";
            RequestingClient = null;
            UserId = Guid.Empty;
            CanModifyActivities = false;
        }
    }
}
