using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Transactions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Workstep.BusinessRules.CreationRules.PurchaseOrderRelease;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;

namespace CYRETIX.Sequoia.TransportationService
{
    public partial class TransportService : ITransportationService
    {
        [OperationBehavior(TransactionScopeRequired = true)]
        public DeleteCollectionNoteResponse DeleteCollectionNote(DeleteCollectionNoteRequest request)
        {
            DoDelete((ICollectionNote)request.Note.ToSequoiaEntity());
            return new DeleteCollectionNoteResponse
            {
                DeletedNoteIdentifier = request.Note.EntityIdentifier
            };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public DeleteDeliveryNoteResponse DeleteDeliveryNote(DeleteDeliveryNoteRequest request)
        {
            DoDelete((IDeliveryNote)request.Note.ToSequoiaEntity());
            return new DeleteDeliveryNoteResponse
            {
                DeletedNoteIdentifier = request.Note.EntityIdentifier
            };
        }

        private void RemoveReportFromDocumentStore(IEntityIdentifier parentIdentifier, string reportName)
        {
            foreach (var document in DocumentStoreServiceClient.GetDocumentMetaData(new List<IEntityIdentifier> { parentIdentifier }))
            {
                if (document.Name.Equals(reportName, StringComparison.InvariantCultureIgnoreCase))
                {
                    Logger.Debug(x => x.Message(string.Format("Invoking Document Store service to delete report: {0} associated with parent [{1}] ID: [{2}]",
                        reportName,
                        parentIdentifier.EntityType,
                        parentIdentifier.Id)));
                    DocumentStoreServiceClient.DeleteDocument(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity((ISequoiaEntity)document), true, false);
                }
            }
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveAirWaybillResponse SaveAirWaybill(SaveAirWaybillRequest request)
        {
            var airwaybill = request.AirWaybill.ToSequoiaEntity<IAirWaybill>();
            var creationTransactionIdentifier = new TransactionIdentifier
            {
                ID = Guid.Empty,
                TransactabaleEntity = SaveChanges()
            };

            airwaybill = airwaybill.Id < 1 ? 
                (IAirWaybill)airwaybill.Create(creationTransactionIdentifier) : 
                (IAirWaybill)airwaybill.Update(creationTransactionIdentifier);

            EntityLinkingService.LinkRouteSegmentToAirWaybill(
                request.RouteSegment.EntityIdentifier.ToSequoiaIdentifier(), 
                airwaybill.GetIdentifier(), 
                airwaybill.Screening.To<AirWaybillScreeningType>());

            DocumentStoreServiceClient.DeleteEntityDocument(airwaybill.GetIdentifier(), false);
            
            return new SaveAirWaybillResponse
                       {
                           AirWaybill = airwaybill.To<AirWaybillProto>(),
                           Linked = true
                       };
        }

        private void LinkAirWaybillToParentEntity(IEntityIdentifier airWaybillIdentifier, IEntityIdentifier parent)
        {
            switch (parent.EntityType)
            {
                case "IShipment":
                    EntityLinkingService.LinkAirWaybillToShipment(airWaybillIdentifier, parent);
                    break;
                case "IConsolidation":
                    EntityLinkingService.LinkAirWaybillToConsolidation(airWaybillIdentifier, parent);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("parent");
            }
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetAirWaybillResponse GetAirWaybill(GetAirWaybillRequest request)
        {
            return new GetAirWaybillResponse()
            {
                AirWaybill = LoadAirwaybill(request.ForAirWaybillId).To<AirWaybillProto>(),                
            };
        }

        private CYRETIX.Sequoia.Common.Domain.Enum.AirWaybillType GetAirWaybillTypeEnum(int airWaybillType)
        {
            switch (airWaybillType)
            {
                case 0: return CYRETIX.Sequoia.Common.Domain.Enum.AirWaybillType.MasterAirWaybill;
                case 1: return CYRETIX.Sequoia.Common.Domain.Enum.AirWaybillType.HouseAirWaybill;
                case 2: return CYRETIX.Sequoia.Common.Domain.Enum.AirWaybillType.Hmawbl;
                default: return CYRETIX.Sequoia.Common.Domain.Enum.AirWaybillType.MasterAirWaybill;
            }
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public DeleteAirWaybillResponse DeleteAirWaybill(DeleteAirwaybillRequest request)
        {
            var entityIdentifier = request.DeleteAirwaybill.EntityIdentifier;
            DoDelete((IAirWaybill)entityIdentifier.ToSequoiaIdentifier().GetEntity());
            return new DeleteAirWaybillResponse()
            {                
                DeletedAirWaybillIdentifier = entityIdentifier
            };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetIataOtherChargeCodeMaintenanceResponse GetIataOtherChargeCodeMaintenance(GetIataOtherChargeCodeMaintenanceRequest request)
        {
            var records = DataProviderClient.LoadGeneric<IIataOtherChargeCodeMaintenance>();
            var iataOtherChargeCodeMaintenances = records.Select(rec => rec.To<IataOtherChargeCodeMaintenanceProto>()).ToArray();
            return new GetIataOtherChargeCodeMaintenanceResponse
            {
                IataOtherChargeCodeMaintenances = iataOtherChargeCodeMaintenances
            };
        }
    }
}
