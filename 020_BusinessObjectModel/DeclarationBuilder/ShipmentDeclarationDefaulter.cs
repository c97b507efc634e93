/*
 * Copies Shipment data onto a Declaration at priority 70, the highest of the shown defaulters, so
 * its values land last. Populate ignores non-Shipment input and OLE declarations. It then sets the
 * goods location, the transport identity, previous documents, containers and the master UCR, in
 * that order. The previous-document and container steps each create a first item when none exists.
 * The shipment type decides the previous document types and whether the master UCR is copied.
 */
using System;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder
{
    public class ShipmentDeclarationDefaulter : IDeclarationDefaulter
    {
        public int Priority
        {
            get
            {
                return 70;
            }
        }

        public void Populate(Declaration declarationToPopulate, object objectToPopulateFrom)
        {
            if (!(objectToPopulateFrom is Shipment))
            {
                return;
            }

            // OLE declarations are skipped before the shipment is even cast.
            if (declarationToPopulate.DeclarationType == DeclarationTypeDataRow.OLE(declarationToPopulate.PersistenceManager))
            {
                return;
            }

            var shipment = objectToPopulateFrom as Shipment;

            if (BusinessObjectFunctions.IsBusinessObjectNull(shipment))
            {
                return;
            }

            SetGoodsLocation(declarationToPopulate, shipment);
            SetTransportIdentity(declarationToPopulate, shipment);
            AddDefaultPreviousDocument(declarationToPopulate, shipment);
            SetContainers(declarationToPopulate, shipment);
            SetMucr(declarationToPopulate, shipment);
        }

        private static void SetGoodsLocation(Declaration declarationToPopulate, Shipment shipment)
        {
            // An existing goods location code, for example one from a template, is kept.
            if (!string.IsNullOrEmpty(declarationToPopulate.SadHeader.GoodsLocation.Code))
            {
                return;
            }

            if (ShipmentNotValidToSetDeclarationGoodsLocation(shipment))
            {
                return;
            }

            declarationToPopulate.SadHeader.GoodsLocation = shipment.Destination.GoodsLocation;
        }

        private static bool ShipmentNotValidToSetDeclarationGoodsLocation(Shipment shipment)
        {
            // Ocean and road exports never set the goods location. Other shipments need a
            // destination whose code starts with "GB", ignoring case. For example, "GBSOU"
            // qualifies and "NLRTM" does not.
            if (shipment.ShipmentType == ShipmentTypeDataRow.OceanExport(shipment.PersistenceManager) ||
                shipment.ShipmentType == ShipmentTypeDataRow.RoadExport(shipment.PersistenceManager))
            {
                return true;
            }

            return BusinessObjectFunctions.IsBusinessObjectNull(shipment.Destination) ||
                string.IsNullOrEmpty(shipment.Destination.Code) ||
                !shipment.Destination.Code.Substring(0, 2).Equals("GB", StringComparison.InvariantCultureIgnoreCase);
        }

        private static void SetMucr(Declaration declaration, Shipment shipment)
        {
            // Only ocean export shipments on non-ESD declarations copy the master UCR. This
            // overwrites any MasterUcr the job header defaulter set.
            if (shipment.ShipmentType != ShipmentTypeDataRow.OceanExport(shipment.PersistenceManager))
            {
                return;
            }

            if (declaration.DeclarationType == DeclarationTypeDataRow.ESD(declaration.PersistenceManager))
            {
                return;
            }

            declaration.SadHeader.MasterUcr = shipment.MasterUcr;
        }

        private static void SetContainers(Declaration declarationToPopulate, Shipment shipment)
        {
            // Makes sure item 0 exists before indexing it.
            if (declarationToPopulate.SadHeader.DeclarationItems.Count == 0)
            {
                declarationToPopulate.SadHeader.AddNewItem();
            }

            var declarationItem = declarationToPopulate.SadHeader.DeclarationItems[0];

            // Every shipment container is added to the first item only.
            foreach (var shipmentContainer in shipment.ShipmentContainers)
            {
                var newShipmentContainer = declarationItem.AddNewContainer();
                newShipmentContainer.Number = shipmentContainer.Number;
            }
        }

        private static void SetTransportIdentity(Declaration declaration, Shipment shipment)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(shipment.AirCarrier))
            {
                return;
            }

            // Only EFD declarations with an air carrier get a transport country and identity.
            if (declaration.DeclarationType != DeclarationTypeDataRow.EFD(declaration.PersistenceManager))
            {
                return;
            }

            declaration.SadHeader.TransportCountry = shipment.AirCarrier.Country;

            var flightNumber = string.IsNullOrEmpty(shipment.FlightNumber) ? string.Empty : shipment.FlightNumber.Trim();
            // The identity is the carrier code and trimmed flight number run together, then a
            // space, then the date as "dd MMM yyyy". For example, code "XY" and flight " 123 "
            // give "XY123 " followed by the date. With no date, the string ends in that trailing
            // space.
            var shipmentDate = shipment.ShipmentDate?.ToString("dd MMM yyyy") ?? string.Empty;
            const string transportIdentityFormat = @"{0}{1} {2}";

            declaration.SadHeader.TransportIdentification = string.Format(transportIdentityFormat,
                shipment.AirCarrier.Code,
                flightNumber,
                shipmentDate);
        }

        private static void AddDefaultPreviousDocument(Declaration declaration, Shipment shipment)
        {
            if (declaration.SadHeader.DeclarationItems.Count == 0)
            {
                declaration.SadHeader.AddNewItem();
            }

            // Every item gets previous documents. With no House value, each item gets one basic
            // document referencing Master. Otherwise each item gets a master and/or house
            // document.
            foreach (var declarationItem in declaration.SadHeader.DeclarationItems)
            {
                if (string.IsNullOrEmpty(shipment.House))
                {
                    AddPreviousDocumentForBasicConsignment(declarationItem, shipment);
                }
                else
                {
                    AddPreviousDocumentsForHouseConsignment(declarationItem, shipment);
                }
            }
        }

        private static void AddPreviousDocumentForBasicConsignment(DeclarationItem declarationItem, Shipment shipment)
        {
            var basicPreviousDocument = declarationItem.AddNewPreviousDocument();
            basicPreviousDocument.PreviousDocumentClass = PreviousDocumentClassDataRow.PreviousDocuments(declarationItem.PersistenceManager);
            basicPreviousDocument.PreviousDocumentType = GetBasicPreviousDocumentTypeForShipmentType(declarationItem, shipment);
            basicPreviousDocument.Reference = shipment.Master;
        }

        private static PreviousDocumentType GetBasicPreviousDocumentTypeForShipmentType(DeclarationItem declarationItem, Shipment shipment)
        {
            // Air exports use an air waybill and ocean shipments a bill of lading. Every other
            // type, including air import and road, gets a road consignment note.
            if (shipment.ShipmentType == ShipmentTypeDataRow.AirExport(shipment.PersistenceManager))
            {
                return PreviousDocumentTypeDataRow.AirWaybill(declarationItem.PersistenceManager);
            }

            if (shipment.ShipmentType == ShipmentTypeDataRow.OceanExport(shipment.PersistenceManager)
                    || shipment.ShipmentType == ShipmentTypeDataRow.OceanImport(shipment.PersistenceManager))
            {
                return PreviousDocumentTypeDataRow.BillOfLading(declarationItem.PersistenceManager);
            }

            return PreviousDocumentTypeDataRow.Roadconsignmentnote(declarationItem.PersistenceManager);
        }

        private static void AddPreviousDocumentsForHouseConsignment(DeclarationItem declarationItem, Shipment shipment)
        {
            // The master document is only added when Master is non-empty. A house document is only
            // added for air exports and ocean shipments, so a road house shipment gets at most the
            // master document.
            if (!string.IsNullOrEmpty(shipment.Master))
            {
                var previousDocumentMaster = declarationItem.AddNewPreviousDocument();
                previousDocumentMaster.PreviousDocumentClass = PreviousDocumentClassDataRow.PreviousDocuments(declarationItem.PersistenceManager);
                previousDocumentMaster.PreviousDocumentType = GetPreviousDocumentTypeForShipmentType(declarationItem, shipment);
                previousDocumentMaster.Reference = shipment.Master;
            }

            if (shipment.ShipmentType == ShipmentTypeDataRow.AirExport(shipment.PersistenceManager))
            {
                var previousDocumentHouse = declarationItem.AddNewPreviousDocument();
                previousDocumentHouse.PreviousDocumentClass = PreviousDocumentClassDataRow.PreviousDocuments(declarationItem.PersistenceManager);
                previousDocumentHouse.PreviousDocumentType = PreviousDocumentTypeDataRow.HouseWaybill(shipment.PersistenceManager);
                previousDocumentHouse.Reference = shipment.House;
            }

            if (shipment.ShipmentType == ShipmentTypeDataRow.OceanExport(shipment.PersistenceManager)
                || shipment.ShipmentType == ShipmentTypeDataRow.OceanImport(shipment.PersistenceManager))
            {
                var previousDocumentHouse = declarationItem.AddNewPreviousDocument();
                previousDocumentHouse.PreviousDocumentClass = PreviousDocumentClassDataRow.PreviousDocuments(declarationItem.PersistenceManager);
                previousDocumentHouse.PreviousDocumentType = PreviousDocumentTypeDataRow.BillOfLading(shipment.PersistenceManager);
                previousDocumentHouse.Reference = shipment.House;
            }
        }

        private static PreviousDocumentType GetPreviousDocumentTypeForShipmentType(DeclarationItem declarationItem, Shipment shipment)
        {
            // Master-level variant of the basic mapping. Air exports get a master air waybill and
            // ocean shipments a master bill of lading; everything else gets a road consignment
            // note.
            if (shipment.ShipmentType == ShipmentTypeDataRow.AirExport(shipment.PersistenceManager))
            {
                return PreviousDocumentTypeDataRow.MasterAirWaybill(declarationItem.PersistenceManager);
            }

            if (shipment.ShipmentType == ShipmentTypeDataRow.OceanExport(shipment.PersistenceManager)
                    || shipment.ShipmentType == ShipmentTypeDataRow.OceanImport(shipment.PersistenceManager))
            {
                return PreviousDocumentTypeDataRow.MasterBillOfLading(declarationItem.PersistenceManager);
            }

            return PreviousDocumentTypeDataRow.Roadconsignmentnote(declarationItem.PersistenceManager);
        }
    }
}
