using System;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Communications;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Associations
{
    using Shipment = CYRETIX.Sequoia.BusinessObjectModel.Shipment;
    public class ProcessUkCtrlMessageForAssociations
    {
        private readonly IUnityContainer m_UnityContainer;

        [NonSerialized]
        static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public ProcessUkCtrlMessageForAssociations(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public void ProcessUkCtrlTypeForUkcinvMessage(IEdiMessage ukcinv, UkctrlMessageType messageType)
        {
            Guard.Check.CorrectMessageType<UkcinvBaseMessage>(ukcinv);

            switch (ukcinv.MessageSubType)
            {
                case "EAC":

                    var eac = ukcinv as UkcinvEacMessage;
                    Guard.Check.CorrectMessageType<UkcinvEacMessage>(eac);
                    var fllDucr = eac.RffUcr.Ucr;
                    var fllPartNumber = eac.RffUcr.PartNumber;
                    var mucr = eac.RffMasterUcr.Ucr;

                    if (messageType == UkctrlMessageType.Ack)
                        HandleEacMessage(fllDucr, mucr, fllPartNumber);

                    break;

                case "CST":

                    var cst = ukcinv as UkcinvCstMessage;
                    Guard.Check.CorrectMessageType<UkcinvCstMessage>(cst);
                    var mucr1 = cst.RffMasterUcr.Ucr;

                    if (messageType == UkctrlMessageType.Ack)
                        HandleCstMessage(mucr1);

                    break;
            }

        }

        private void HandleCstMessage(string mucr)
        {
            if (string.IsNullOrEmpty(mucr))
                throw new System.InvalidOperationException("Mucr is empty???!!!");

            var manager = new PersistenceManagerFactory().CreatePersistenceManager();

            // get the consol that has the mucr
            var consolQuery = new FensaFen.Persistence.Rdb.RdbQuery(typeof(Consolidation));
            consolQuery.AddClause(ConsolidationDataRow.MasterUcrEntityColumn, FensaFen.Persistence.EntityQueryOp.EQ, mucr);
            consolQuery.AddClause(ConsolidationDataRow.IsDeletedEntityColumn, FensaFen.Persistence.EntityQueryOp.EQ, false);
            consolQuery.AddClause(ConsolidationDataRow.CreatedOnEntityColumn, FensaFen.Persistence.EntityQueryOp.GT, System.DateTime.Now.AddMonths(-6));
            var theConsols = manager.GetEntities<Consolidation>(consolQuery);
            var theConsol = theConsols.OrderByDescending(x => x.CreatedOn).FirstOrDefault();

            if (!BusinessObjectFunctions.IsBusinessObjectNull(theConsol) && theConsol.ConsolidationState != ConsolidationStateDataRow.ConsolidationFinalised(manager))
            {
                // Update all the consols shipments as well
                updateConsolShipments(manager, theConsol);

                UpdateConsolidation(theConsol, ConsolidationStateDataRow.ConsolidationFinalised(manager));
            }
            else // NOTE THE ELSE
            {
                // if the consol wasn't found, look for a shipment that has the same mucr

                var shipmentQuery = new FensaFen.Persistence.Rdb.RdbQuery(typeof(Shipment));
                shipmentQuery.AddClause(ShipmentDataRow.MasterUcrEntityColumn, FensaFen.Persistence.EntityQueryOp.EQ, mucr);
                shipmentQuery.AddClause(ShipmentDataRow.IsDeletedEntityColumn, FensaFen.Persistence.EntityQueryOp.EQ, false);
                shipmentQuery.AddClause(ShipmentDataRow.CreatedOnEntityColumn, FensaFen.Persistence.EntityQueryOp.GT, System.DateTime.Now.AddMonths(-6));
                var theShipments = manager.GetEntities<Shipment>(shipmentQuery);
                var theShipment = theShipments.OrderByDescending(x => x.CreatedOn).FirstOrDefault();

                if (!BusinessObjectFunctions.IsBusinessObjectNull(theShipment) && theShipment.ShipmentState != CYRETIX.Sequoia.BusinessObjectModel.ShipmentStateDataRow.ShipmentFinalised(manager))
                {
                    if (BusinessObjectFunctions.IsBusinessObjectNull(theShipment.Consolidation)) //If shipment is consolidated then shipment state shouldnot be updated
                    {
                        // set the master close date time 
                        theShipment.MasterUcrCloseDateTime = System.DateTime.Now;
                        UpdateShipment(theShipment, CYRETIX.Sequoia.BusinessObjectModel.ShipmentStateDataRow.ShipmentFinalised(manager));
                    }
                }
        }


        }
        
        private void HandleEacMessage(string ducr, string mucr, string ducrPartNumber)
        {
            if (string.IsNullOrEmpty(ducr))
                throw new System.InvalidOperationException("No ducr on the EAC message ???!!!");

            // If you remove this  'new', single mode tests will fail as the server side
            // persistence manager will still be null as it will only get created and assigned in
            // the datacontextwrapper.cs file - also note that forcing a new? would only create problems
            // when it comes to security context...

            var manager = new PersistenceManagerFactory().CreatePersistenceManager();

            // we need to hit the declaration table and assuming we find one we need to retrieve
            // the shipment from which the declaration is associated...

            Declaration theDeclaration;
            if (string.IsNullOrEmpty(ducrPartNumber))
                theDeclaration = manager.GetEntity<Declaration>(DeclarationQueries.GetDeclarationByUcr(ducr));
            else
                theDeclaration = manager.GetEntity<Declaration>(DeclarationQueries.GetDeclarationByUcrAndPartNumber(ducr, ducrPartNumber));

            if (BusinessObjectFunctions.IsBusinessObjectNull(theDeclaration))
            {
            }
            else if (!string.IsNullOrEmpty(ducr) && !string.IsNullOrEmpty(mucr))
            {
                // Assign the ducr / mucr pair to either the shipment or consolidation object. Both of them should have a simple 
                // ducr / mucr element. Consolidations also have a childShipment relationship to shipment.

                // the job header table has a foreign key relation to the shipment, so we get that

                if (!BusinessObjectFunctions.IsBusinessObjectNull(theDeclaration.JobHeader.Shipment))
                    UpdateShipment(theDeclaration.JobHeader.Shipment, CYRETIX.Sequoia.BusinessObjectModel.ShipmentStateDataRow.FinalisationInProgress(manager));
            }
            else
            {
                // in this case, we want to revert the shipment state though if possible so, find the shipment that pertains
                // to the declaration and set it's state back to unfinalised

                if (!BusinessObjectFunctions.IsBusinessObjectNull(theDeclaration.JobHeader.Shipment))
                    UpdateShipment(theDeclaration.JobHeader.Shipment, CYRETIX.Sequoia.BusinessObjectModel.ShipmentStateDataRow.ShipmentUnfinalised(manager));
            }

        }

        private void updateConsolShipments(FensaFen.Persistence.PersistenceManager manager, Consolidation theConsol)
        {
            foreach (var ship in theConsol.Shipments)
            {
                ship.MasterUcrCloseDateTime = System.DateTime.Now;
                UpdateShipment(ship, ShipmentStateDataRow.ShipmentFinalised(manager));
            }
        }

        private void UpdateConsolidation(Consolidation consolToUpdate, ConsolidationState consolState)
        {
            consolToUpdate.MasterUcrCloseDateTime = DateTime.Now;
            consolToUpdate.ConsolidationState = consolState;

            consolToUpdate.ModifiedOn = DateTime.Now;

            consolToUpdate.PersistenceManager.SaveChanges();

            // lets publish the event related the consolidation status update so other clients can refresh their representation of the data...
            Logger.Debug("Invoking Publisher class to publish 'consolStatusUpdate' event");
            var publisher = m_UnityContainer.Resolve<Publisher>();
            publisher.PublishToMulticast("consolidationStatusUpdate", BusinessObjectSummary.Create(consolToUpdate));
        }

        private void UpdateShipment(Shipment shipmentToUpdate, ShipmentState shipmentState)
        {
            shipmentToUpdate.ShipmentState = shipmentState;
            shipmentToUpdate.ModifiedOn = DateTime.Now;
            
            shipmentToUpdate.PersistenceManager.SaveChanges();

            // lets publish the event related the shipment status update so other clients can refresh their representation of the data...
            Logger.Debug("Invoking Publisher class to publish 'shipmentStatusUpdate' event");
            var publisher = m_UnityContainer.Resolve<Publisher>();
            publisher.PublishToMulticast("shipmentStatusUpdate", BusinessObjectSummary.Create(shipmentToUpdate));
        }

    }
}
