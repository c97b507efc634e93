namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Process
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.EdiMessages;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;
    

    public sealed class AfterShipmentModifiedWorkflow : BaseBusinessObjectWorkflow
    {
        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlersActivity;
        private PublishGlobalNotificationActivity PublishErrorNotification;
        private EnterpriseLibraryLogExceptionActivity LogException;
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private EnterpriseLibraryLogTextActivity LogCancellation;
        private System.Workflow.ComponentModel.CancellationHandlerActivity CancellationHandler;
        private System.Workflow.ComponentModel.FaultHandlersActivity faultHandlersActivity1;
        private System.Workflow.Activities.CodeActivity GetConsolidationBusinessObjectSummaryFromShipment;
        private System.Workflow.Activities.IfElseBranchActivity ShipmentIsConsolidated;
        private System.Workflow.Activities.IfElseActivity SendConsolidationUpdateIfShipmentOnConsolidation;
        private PublishGlobalNotificationActivity PublishConsolidationUpdate;
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        private GetDeclarationsLinkedToShipmentActivity GetDeclarationsLinkedToShipment;
        private NotifyDataWarehouseOfUpdatedDeclarationsActivity NotifyDataWarehouseOfUpdatedDeclarations;
        private PublishGlobalNotificationActivity NotifyShipmentModified;

        public AfterShipmentModifiedWorkflow()
        {
            InitializeComponent();
        }

        public BusinessObjectSummary ConsolidationBusinessObjectSummary { get; private set; }

        /// <summary>
        /// Define an event-handler for the CodeActivity.ExecuteCode event of the activity named GetConsolidationBusinessObjectSummaryFromShipment.
        /// Signature needs to match delegate type CodeActivity. EventHandler.
        /// </summary>
        private void GetConsolidationBusinessObjectSummary(object sender, System.EventArgs e)
        {
            // Dereference the reference to get a CYRETIXBusinessObject.
            var factory = new PersistenceManagerFactory();
            var persistenceManager = factory.CreatePersistenceManager();
            var shipment = Entity.GetBusinessObject(persistenceManager) as Shipment;

            // If shipment is empty or shipment.Consolidation is empty, there's nothing to do.
            if (BusinessObjectFunctions.IsBusinessObjectNull(shipment) || BusinessObjectFunctions.IsBusinessObjectNull(shipment.Consolidation))
                return;

            // Fetch the matching Consolidation if shipment.Consolidation is not empty.
            ConsolidationBusinessObjectSummary = BusinessObjectSummary.Create(shipment.Consolidation);
        }

        /// <summary>
        /// Define an event-handler for the ConditionalEventHandler.Condition event of the rule named CheckConsolidationSummary.
        /// Signature needs to match ConditionActivity.ConditionalEventHandler delegate type. 
        /// </summary>
        private void CheckConsolidationSummary(object sender, System.Workflow.Activities.ConditionalEventArgs e)
        {
            // Does this shipment belong to a consolidation?
            e.Result = (ConsolidationBusinessObjectSummary != null);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind throwFaultBind = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind throwFaultTypeBind = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind errorNotificationContentBind = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind exceptionToLogBind = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind consolidationSummaryBind = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.CodeCondition consolidationCondition = new System.Workflow.Activities.CodeCondition();
            System.Workflow.ComponentModel.ActivityBind declarationIdsBind = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind shipmentIdBind = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind shipmentModifiedContentBind = new System.Workflow.ComponentModel.ActivityBind();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.PublishErrorNotification = new PublishGlobalNotificationActivity();
            this.LogException = new EnterpriseLibraryLogExceptionActivity();
            this.PublishConsolidationUpdate = new PublishGlobalNotificationActivity();
            this.LogCancellation = new EnterpriseLibraryLogTextActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.ShipmentIsConsolidated = new System.Workflow.Activities.IfElseBranchActivity();
            this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.faultHandlersActivity1 = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.SendConsolidationUpdateIfShipmentOnConsolidation = new System.Workflow.Activities.IfElseActivity();
            this.GetConsolidationBusinessObjectSummaryFromShipment = new System.Workflow.Activities.CodeActivity();
            this.NotifyDataWarehouseOfUpdatedDeclarations = new NotifyDataWarehouseOfUpdatedDeclarationsActivity();
            this.GetDeclarationsLinkedToShipment = new GetDeclarationsLinkedToShipmentActivity();
            this.NotifyShipmentModified = new PublishGlobalNotificationActivity();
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
            // PublishErrorNotification
            // 
            errorNotificationContentBind.Name = "FaultHandler";
            errorNotificationContentBind.Path = "Fault";
            this.PublishErrorNotification.EventName = "afterShipmentModifiedRaisedException";
            this.PublishErrorNotification.Name = "PublishErrorNotification";
            this.PublishErrorNotification.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, errorNotificationContentBind);
            // 
            // LogException
            // 
            exceptionToLogBind.Name = "FaultHandler";
            exceptionToLogBind.Path = "Fault";
            this.LogException.Name = "LogException";
            this.LogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, exceptionToLogBind);
            // 
            // PublishConsolidationUpdate
            // 
            consolidationSummaryBind.Name = "AfterShipmentModifiedWorkflow";
            consolidationSummaryBind.Path = "ConsolidationBusinessObjectSummary";
            this.PublishConsolidationUpdate.EventName = "consolidationStatusUpdate";
            this.PublishConsolidationUpdate.Name = "PublishConsolidationUpdate";
            this.PublishConsolidationUpdate.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, consolidationSummaryBind);
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Low;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "The AfterShipmentModified Workflow was cancelled";
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.LogException);
            this.FaultHandler.Activities.Add(this.PublishErrorNotification);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // ShipmentIsConsolidated
            // 
            this.ShipmentIsConsolidated.Activities.Add(this.PublishConsolidationUpdate);
            consolidationCondition.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.CheckConsolidationSummary);
            this.ShipmentIsConsolidated.Condition = consolidationCondition;
            this.ShipmentIsConsolidated.Name = "ShipmentIsConsolidated";
            // 
            // CancellationHandler
            // 
            this.CancellationHandler.Activities.Add(this.LogCancellation);
            this.CancellationHandler.Name = "CancellationHandler";
            // 
            // faultHandlersActivity1
            // 
            this.faultHandlersActivity1.Activities.Add(this.FaultHandler);
            this.faultHandlersActivity1.Name = "faultHandlersActivity1";
            // 
            // SendConsolidationUpdateIfShipmentOnConsolidation
            // 
            this.SendConsolidationUpdateIfShipmentOnConsolidation.Activities.Add(this.ShipmentIsConsolidated);
            this.SendConsolidationUpdateIfShipmentOnConsolidation.Name = "SendConsolidationUpdateIfShipmentOnConsolidation";
            // 
            // GetConsolidationBusinessObjectSummaryFromShipment
            // 
            this.GetConsolidationBusinessObjectSummaryFromShipment.Name = "GetConsolidationBusinessObjectSummaryFromShipment";
            this.GetConsolidationBusinessObjectSummaryFromShipment.ExecuteCode += new System.EventHandler(this.GetConsolidationBusinessObjectSummary);
            // 
            // NotifyDataWarehouseOfUpdatedDeclarations
            // 
            declarationIdsBind.Name = "GetDeclarationsLinkedToShipment";
            declarationIdsBind.Path = "DeclarationIds";
            this.NotifyDataWarehouseOfUpdatedDeclarations.Name = "NotifyDataWarehouseOfUpdatedDeclarations";
            this.NotifyDataWarehouseOfUpdatedDeclarations.SetBinding(NotifyDataWarehouseOfUpdatedDeclarationsActivity.DeclarationIdsProperty, declarationIdsBind);
            // 
            // GetDeclarationsLinkedToShipment
            // 
            this.GetDeclarationsLinkedToShipment.Name = "GetDeclarationsLinkedToShipment";
            shipmentIdBind.Name = "AfterShipmentModifiedWorkflow";
            shipmentIdBind.Path = "Entity.Id";
            this.GetDeclarationsLinkedToShipment.SetBinding(GetDeclarationsLinkedToShipmentActivity.ShipmentIdProperty, shipmentIdBind);
            // 
            // NotifyShipmentModified
            // 
            shipmentModifiedContentBind.Name = "AfterShipmentModifiedWorkflow";
            shipmentModifiedContentBind.Path = "Entity";
            this.NotifyShipmentModified.EventName = "shipmentModified";
            this.NotifyShipmentModified.Name = "NotifyShipmentModified";
            this.NotifyShipmentModified.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, shipmentModifiedContentBind);
            // 
            // AfterShipmentModifiedWorkflow
            // 
            this.Activities.Add(this.NotifyShipmentModified);
            this.Activities.Add(this.GetDeclarationsLinkedToShipment);
            this.Activities.Add(this.NotifyDataWarehouseOfUpdatedDeclarations);
            this.Activities.Add(this.GetConsolidationBusinessObjectSummaryFromShipment);
            this.Activities.Add(this.SendConsolidationUpdateIfShipmentOnConsolidation);
            this.Activities.Add(this.faultHandlersActivity1);
            this.Activities.Add(this.CancellationHandler);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "AfterShipmentModifiedWorkflow";
            this.RequestingClient = null;
            this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;
        }
    }
}
