using System;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory00A.Ukcinv
{
    using CYRETIX.Common;

    public class UkcinvEdlPopulator : IMessagePopulator
    {
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            Guard.Check.CorrectMessageType<UkcinvEdlMessage>(ediMessage);
            Guard.Check.ValidBusinessObject<DepHeader>(businessObject);

            UkcinvEdlMessage message = (UkcinvEdlMessage)ediMessage;
            DepHeader depHeader = (DepHeader)businessObject;

            PopulateMessage(depHeader, message);

            // Don't populate the transport details if awaiting withdrawal TD5(1 is filled for both awaiting departure and departed)
            if (((DepHeaderDataRow)depHeader).DepState == DepStateDataRow.AwaitingWithdrawal(depHeader.PersistenceManager))
            {
                return;
            }

            PopulateTransportDetails(depHeader, message);
        }

        /// <summary>
        /// Populate Ukcinv message
        /// </summary>
        /// <param name="depHeader"></param>
        /// <param name="message"></param>
        private static void PopulateMessage(DepHeader depHeader, UkcinvEdlMessage message)
        {
            message.LocGoodsLocation.ShedCode = ((DepHeaderDataRow)depHeader).Badge.Role;
            message.LocGoodsLocation.GoodsLocationCode =
                ((DepHeaderDataRow)depHeader).Badge.UnLocation.IataPortCode;

            // Only populate if not mutlipart decl
            if (!((DepHeaderDataRow)depHeader).CdsDeclaration.IsNull())
            {
                CdsDeclaration cdsDeclaration =
                        ((DepHeaderDataRow)depHeader).CdsDeclaration.JobHeader.
                        CdsDeclarations.First();

                if (!cdsDeclaration.IsNull())
                {
                    PopulateUcrFromCdsDeclaration(message, cdsDeclaration);
                    return;
                }
            }

            if (!((DepHeaderDataRow)depHeader).CdsOfflineExportDeclaration.IsNull())
            {
                CdsOfflineExportDeclaration cdsOfflineDeclaration = ((DepHeaderDataRow)depHeader)
                    .CdsOfflineExportDeclaration.JobHeader.CdsOfflineExportDeclarations.First();

                if (!cdsOfflineDeclaration.IsNull())
                {
                    PopulateUcrFromCdsOleDeclaration(message, cdsOfflineDeclaration);
                    return;
                }
            }

            Declaration declaration =
               ((DepHeaderDataRow)depHeader).Declaration.JobHeader.Declarations.First(x => !((DeclarationDataRow)x).IsDeleted);

            // If we have an OLE then use the offline header
            if (((DeclarationDataRow)declaration).DeclarationType == DeclarationTypeDataRow.OLE(depHeader.PersistenceManager))
            {
                PopulateUcrFromOfflineEntry(message, ((DeclarationDataRow)declaration).OfflineEntry);
            }
            else
            {
                PopulateUcrFromSadHeader(message, ((DeclarationDataRow)declaration).SadHeader);
            }
        }

        private static void PopulateUcrFromCdsOleDeclaration(UkcinvEdlMessage message, CdsOfflineExportDeclaration cdsDeclaration)
        {
            ((UkcinvRffUcrBaseSegment)message.RffUcr).Ucr = ((CdsOfflineExportDeclarationDataRow)cdsDeclaration).UniqueConsignmentReference;
        }

        /// <summary>
        /// Populate UKCINV message from CDS header declaration
        /// </summary>
        /// <param name="message"></param>
        /// <param name="cdsDeclaration"></param>
        private static void PopulateUcrFromCdsDeclaration(UkcinvEdlMessage message, CdsDeclaration cdsDeclaration)
        {
            ((UkcinvRffUcrBaseSegment)message.RffUcr).Ucr = ((CdsDeclarationDataRow)cdsDeclaration).DeclarationUcr;

            // Only set the part number if it exists
            if (!string.IsNullOrEmpty(((CdsDeclarationDataRow)cdsDeclaration).DeclarationUcrPartNumber))
                ((UkcinvRffUcrBaseSegment)message.RffUcr).PartNumber = ((CdsDeclarationDataRow)cdsDeclaration).DeclarationUcrPartNumber;
        }

        /// <summary>
        /// Populate UKCINV message from CHIEF SAD header declaration
        /// </summary>
        /// <param name="message"></param>
        /// <param name="sadHeader"></param>
        private static void PopulateUcrFromSadHeader(UkcinvEdlMessage message, SadHeader sadHeader)
        {
            ((UkcinvRffUcrBaseSegment) message.RffUcr).Ucr = ((SadHeaderDataRow)sadHeader).DeclarationUcr;

            // Only set the part number if exists
            if (!string.IsNullOrEmpty(((SadHeaderDataRow) sadHeader).DeclartionUcrPartNumber))
                ((UkcinvRffUcrBaseSegment) message.RffUcr).PartNumber = ((SadHeaderDataRow) sadHeader).DeclartionUcrPartNumber;
        }

        /// <summary>
        /// Populate UKCINV message from CHIEF OLE declaration
        /// </summary>
        /// <param name="message"></param>
        /// <param name="offlineEntry"></param>
        private static void PopulateUcrFromOfflineEntry(UkcinvEdlMessage message, OfflineEntry offlineEntry)
        {
            ((UkcinvRffUcrBaseSegment)message.RffUcr).Ucr = ((OfflineEntryDataRow)offlineEntry).ConsignmentReference;
            
            // Only add the part number if it exists
            if (!string.IsNullOrEmpty(((OfflineEntryDataRow)offlineEntry).PartNumber))
                ((UkcinvRffUcrBaseSegment)message.RffUcr).PartNumber = ((OfflineEntryDataRow)offlineEntry).PartNumber;
        }
        
        /// <summary>
        /// Populates the transport details.
        /// If the shipment has got no consolidations then use the shipment details otherwise
        /// use the consolidation details
        /// </summary>
        /// <param name="depHeader"></param>
        /// <param name="message"></param>
        private static void PopulateTransportDetails(DepHeader depHeader, UkcinvEdlMessage message)
        {
            if (!((DepHeaderDataRow) depHeader).CdsDeclaration.IsNull())
            {
                PopulateTransportDetailsForCds(depHeader, message);
            }
            else if (!((DepHeaderDataRow) depHeader).CdsOfflineExportDeclaration.IsNull())
            {
                PopulateTransportDetailsForCdsOffline(depHeader, message);
            }
            else
            {
                PopulateTransportDetailsForChief(depHeader, message);
            }
        }

        /// <summary>
        /// Populates the CHIEF transport details.
        /// If the shipment has got no consolidations then use the shipment details otherwise
        /// use the consolidation details
        /// </summary>
        /// <param name="depHeader"></param>
        /// <param name="message"></param>
        private static void PopulateTransportDetailsForChief(DepHeader depHeader, UkcinvEdlMessage message)
        {
            if (((DepHeaderDataRow)depHeader).Declaration.JobHeader.Shipment.Consolidation.IsNull())
            {
                SetTransportDetailsFromShipment(((DepHeaderDataRow)depHeader).Declaration.JobHeader.Shipment, message);
            }
            else
            {
                SetTransportDetailsFromConsolidation(((DepHeaderDataRow)depHeader).Declaration.JobHeader.Shipment.Consolidation, message);
            }
        }

        /// <summary>
        /// Populates the CDS Offline transport details.
        /// If the shipment has got no consolidations then use the shipment details otherwise
        /// use the consolidation details
        /// </summary>
        /// <param name="depHeader"></param>
        /// <param name="message"></param>
        private static void PopulateTransportDetailsForCdsOffline(DepHeader depHeader, UkcinvEdlMessage message)
        {
            if (((DepHeaderDataRow)depHeader).CdsOfflineExportDeclaration.JobHeader.Shipment.Consolidation.IsNull())
            {
                SetTransportDetailsFromShipment(((DepHeaderDataRow)depHeader).CdsOfflineExportDeclaration.JobHeader.Shipment, message);
            }
            else
            {
                SetTransportDetailsFromConsolidation(((DepHeaderDataRow)depHeader).CdsOfflineExportDeclaration.JobHeader.Shipment.Consolidation, message);
            }
        }

        /// <summary>
        /// Populates the CDS transport details.
        /// If the shipment has got no consolidations then use the shipment details otherwise
        /// use the consolidation details
        /// </summary>
        /// <param name="depHeader"></param>
        /// <param name="message"></param>
        private static void PopulateTransportDetailsForCds(DepHeader depHeader, UkcinvEdlMessage message)
        {
            if (((DepHeaderDataRow)depHeader).CdsDeclaration.JobHeader.Shipment.Consolidation.IsNull())
            {
                SetTransportDetailsFromShipment(((DepHeaderDataRow)depHeader).CdsDeclaration.JobHeader.Shipment, message);
            }
            else
            {
                SetTransportDetailsFromConsolidation(((DepHeaderDataRow)depHeader).CdsDeclaration.JobHeader.Shipment.Consolidation, message);
            }
        }

        /// <summary>
        /// Set the transport details (Transport details and actual departed date) using the consolidation details
        /// </summary>
        /// <param name="consolidation"></param>
        /// <param name="message"></param>
        private static void SetTransportDetailsFromConsolidation(Consolidation consolidation, UkcinvEdlMessage message)
        {
            message.TdtTransportDetails.TransportCountry =
                ((ConsolidationDataRow)consolidation).DeliveryTransportCountry.IsoCode;

            message.TdtTransportDetails.TransportId =
                ((ConsolidationDataRow)consolidation).DeliveryTransportIdentity;

            message.TdtTransportDetails.TransportModeCode =
                ((ConsolidationDataRow)consolidation).DeliveryTransportMode.Code;

            message.DtmGoodsDepartedDate.GoodsDepartedDate = EdiMessageDateTimeConverter.DateTimeToEdi(DateTime.Now, DateTimeFormat.Cc);
        }

        /// <summary>
        /// Set the transport details (Transport details and actual departed date) using the shipment details
        /// </summary>
        /// <param name="shipment"></param>
        /// <param name="message"></param>
        private static void SetTransportDetailsFromShipment(Shipment shipment, UkcinvEdlMessage message)
        {
            if (shipment.IsNull())
                return;

            message.TdtTransportDetails.TransportCountry =
                ((ShipmentDataRow)shipment).DeliveryTransportCountry.IsoCode;

            message.TdtTransportDetails.TransportId =
                ((ShipmentDataRow)shipment).DeliveryTransportIdentity;

            message.TdtTransportDetails.TransportModeCode =
                ((ShipmentDataRow)shipment).DeliveryTransportMode.Code;

            message.DtmGoodsDepartedDate.GoodsDepartedDate = EdiMessageDateTimeConverter.DateTimeToEdi(DateTime.Now, DateTimeFormat.Cc);
        }
    }
}
