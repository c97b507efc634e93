namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Process
{
    using System;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations;
    

    public sealed class DisassociateShipmentsFromConsolidationWorkflow : BaseBusinessObjectWorkflow
    {
        private int m_ShipmentIndex;
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private System.Workflow.ComponentModel.CancellationHandlerActivity CancellationHandler;
        private PublishGlobalNotificationActivity PublishGlobalNotification;
        private EnterpriseLibraryLogExceptionActivity LogException;
        private GetShipmentsToDisassociateActivity GetListOfShipmentsToDisassociate;
        private System.Workflow.Activities.WhileActivity WhileShipmentsRequireProcessing;
        private DisassociateShipmentAndSendMessagesActivity DisassociateShipmentAndSendMessages;
        private EnterpriseLibraryLogTextActivity LogCancellation;
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;

        public DisassociateShipmentsFromConsolidationWorkflow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The reference to the shipment record we are currently processing.
        /// </summary>
        public BusinessObjectSummary CurrentShipmentRecord { get; private set; }

        private void ShipmentRequiresProcessing(object sender, System.Workflow.Activities.ConditionalEventArgs e)
        {
            // If there are no shipments to process, exit shipment WhileActivity.
            e.Result = ProcessNextShipment();
        }

        /// <summary>
        /// Check if the shipments have all been processed. If not, set the CurrentShipmentRecord property to the next shipment record and return true, otherwise return false.
        /// </summary>
        /// <returns>
        /// True if the CurrentShipmentRecord property has been set to the next shipment record. False if all shipments have been processed.
        /// </returns>
        private bool ProcessNextShipment()
        {
            if (m_ShipmentIndex == GetListOfShipmentsToDisassociate.ShipmentRecordPrimaryKeys.Length)
                return false;

            CurrentShipmentRecord = BusinessObjectSummary.Create(
                GetListOfShipmentsToDisassociate.ShipmentRecordPrimaryKeys[m_ShipmentIndex], typeof(Shipment));

            m_ShipmentIndex++;
            return true;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind throwFaultBind = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind throwFaultTypeBind = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind errorNotificationContentBind = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind exceptionToLogBind = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind requestingClientBind = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind shipmentSummaryBind = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind userIdBind = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.CodeCondition shipmentsCondition = new System.Workflow.Activities.CodeCondition();
            System.Workflow.ComponentModel.ActivityBind consolidationSummaryBind = new System.Workflow.ComponentModel.ActivityBind();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.PublishGlobalNotification = new PublishGlobalNotificationActivity();
            this.LogException = new EnterpriseLibraryLogExceptionActivity();
            this.LogCancellation = new EnterpriseLibraryLogTextActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.DisassociateShipmentAndSendMessages = new DisassociateShipmentAndSendMessagesActivity();
            this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.WhileShipmentsRequireProcessing = new System.Workflow.Activities.WhileActivity();
            this.GetListOfShipmentsToDisassociate = new GetShipmentsToDisassociateActivity();
            // 
            // ThrowAfterLogging
            // 
            throwFaultBind.Name = "FaultHandler";
            throwFaultBind.Path = "Fault";
            throwFaultTypeBind.Name = "FaultHandler";
            throwFaultTypeBind.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, throwFaultBind);
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, throwFaultTypeBind);
            // 
            // PublishGlobalNotification
            // 
            errorNotificationContentBind.Name = "FaultHandler";
            errorNotificationContentBind.Path = "Fault";
            this.PublishGlobalNotification.EventName = "disassociateShipmentFromConsolidationRaisedException";
            this.PublishGlobalNotification.Name = "PublishGlobalNotification";
            this.PublishGlobalNotification.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, errorNotificationContentBind);
            // 
            // LogException
            // 
            exceptionToLogBind.Name = "FaultHandler";
            exceptionToLogBind.Path = "Fault";
            this.LogException.Name = "LogException";
            this.LogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, exceptionToLogBind);
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Low;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "The DisassociateShipmentsFromConsolidation Workflow was cancelled";
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.LogException);
            this.FaultHandler.Activities.Add(this.PublishGlobalNotification);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // DisassociateShipmentAndSendMessages
            // 
            this.DisassociateShipmentAndSendMessages.Name = "DisassociateShipmentAndSendMessages";
            requestingClientBind.Name = "DisassociateShipmentsFromConsolidationWorkflow";
            requestingClientBind.Path = "RequestingClient";
            shipmentSummaryBind.Name = "DisassociateShipmentsFromConsolidationWorkflow";
            shipmentSummaryBind.Path = "CurrentShipmentRecord";
            userIdBind.Name = "DisassociateShipmentsFromConsolidationWorkflow";
            userIdBind.Path = "UserId";
            this.DisassociateShipmentAndSendMessages.SetBinding(DisassociateShipmentAndSendMessagesActivity.RequestingClientProperty, requestingClientBind);
            this.DisassociateShipmentAndSendMessages.SetBinding(DisassociateShipmentAndSendMessagesActivity.ShipmentSummaryProperty, shipmentSummaryBind);
            this.DisassociateShipmentAndSendMessages.SetBinding(DisassociateShipmentAndSendMessagesActivity.UserIdProperty, userIdBind);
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
            // WhileShipmentsRequireProcessing
            // 
            this.WhileShipmentsRequireProcessing.Activities.Add(this.DisassociateShipmentAndSendMessages);
            shipmentsCondition.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.ShipmentRequiresProcessing);
            this.WhileShipmentsRequireProcessing.Condition = shipmentsCondition;
            this.WhileShipmentsRequireProcessing.Name = "WhileShipmentsRequireProcessing";
            // 
            // GetListOfShipmentsToDisassociate
            // 
            consolidationSummaryBind.Name = "DisassociateShipmentsFromConsolidationWorkflow";
            consolidationSummaryBind.Path = "Entity";
            this.GetListOfShipmentsToDisassociate.Name = "GetListOfShipmentsToDisassociate";
            this.GetListOfShipmentsToDisassociate.SetBinding(GetShipmentsToDisassociateActivity.ConsolidationSummaryProperty, consolidationSummaryBind);
            // 
            // DisassociateShipmentsFromConsolidationWorkflow
            // 
            this.Activities.Add(this.GetListOfShipmentsToDisassociate);
            this.Activities.Add(this.WhileShipmentsRequireProcessing);
            this.Activities.Add(this.FaultHandlers);
            this.Activities.Add(this.CancellationHandler);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "DisassociateShipmentsFromConsolidationWorkflow";
            this.RequestingClient = null;
            this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;
        }
    }
}
