using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory00A.Ukcinv
{
    using CYRETIX.Common;

    public class UkcinvEalPopulator : IMessagePopulator
    {
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            Guard.Check.CorrectMessageType<UkcinvEalMessage>(ediMessage);
            Guard.Check.ValidBusinessObject<DepHeader>(businessObject);

            DepHeader depHeader = (DepHeader)businessObject;
            UkcinvEalMessage message = (UkcinvEalMessage)ediMessage;

            // UKCINV_EAL Segments
            message.LocGoodsLocation.ShedCode = ((DepHeaderDataRow)depHeader).Badge.Role;
            message.LocGoodsLocation.GoodsLocationCode = ((DepHeaderDataRow)depHeader).Badge.UnLocation.IataPortCode;

            message.GeiMasterOption.MasterOption = "R";
            
            if (!((DepHeaderDataRow)depHeader).CdsDeclaration.IsNull())
            {
                message.TdtTransportDetails.TransportId =
                    GetTransportId(((DepHeaderDataRow)depHeader).CdsDeclaration.JobHeader);

                PopulateMessageFromCdsDeclaration(((DepHeaderDataRow)depHeader).CdsDeclaration, message);
            }
            else if (!((DepHeaderDataRow)depHeader).CdsOfflineExportDeclaration.IsNull())
            {
                message.TdtTransportDetails.TransportId =
                    GetTransportId(((DepHeaderDataRow)depHeader).CdsOfflineExportDeclaration.JobHeader);

                PopulateMessageFromCdsOfflineExportDeclaration(((DepHeaderDataRow)depHeader).CdsOfflineExportDeclaration, message);
            }
            else
            {
                message.TdtTransportDetails.TransportId =
                    GetTransportId(((DepHeaderDataRow)depHeader).Declaration.JobHeader);

                PopulateMessageFromChiefDeclaration(((DepHeaderDataRow)depHeader).Declaration, message);
            }

            message.RffMovementReference.MovementReference = ((DepHeaderDataRow)depHeader).MovementReference;
        }

        /// <summary>
        /// Populate Offline Export details
        /// </summary>
        /// <param name="cdsOfflineDeclaration"> </param>
        /// <param name="message"></param>
        private void PopulateMessageFromCdsOfflineExportDeclaration(CdsOfflineExportDeclaration cdsOfflineDeclaration, UkcinvEalMessage message)
        {
            ((UkcinvRffUcrBaseSegment)message.RffUcr).Ucr = ((CdsOfflineExportDeclarationDataRow)cdsOfflineDeclaration).UniqueConsignmentReference;
        }

        /// <summary>
        /// Populate Cds declaration details
        /// </summary>
        /// <param name="cdsDeclaration"></param>
        /// <param name="message"></param>
        private static void PopulateMessageFromCdsDeclaration(CdsDeclaration cdsDeclaration, UkcinvEalMessage message)
        {
            ((UkcinvRffUcrBaseSegment)message.RffUcr).Ucr = ((CdsDeclarationDataRow)cdsDeclaration).DeclarationUcr;

            // Only set the part number if exists
            if (!string.IsNullOrEmpty(((CdsDeclarationDataRow)cdsDeclaration).DeclarationUcrPartNumber))
                ((UkcinvRffUcrBaseSegment)message.RffUcr).PartNumber = ((CdsDeclarationDataRow)cdsDeclaration).DeclarationUcrPartNumber;
        }

        /// <summary>
        /// Populate Chief declaration details (Either CHIEF or CRU)
        /// </summary>
        /// <param name="declaration"></param>
        /// <param name="message"></param>
        private static void PopulateMessageFromChiefDeclaration(Declaration declaration, UkcinvEalMessage message)
        {
            // if we have an OLE then we only have an offline declaration
            if (((DeclarationDataRow)declaration).DeclarationType == DeclarationTypeDataRow.OLE(declaration.PersistenceManager))
            {
                PopulateUcrFromOfflineEntry(message, ((DeclarationDataRow)declaration).OfflineEntry);
            }
            else // else use the Sad Header
            {
                PopulateUcrFromSadHeader(message, ((DeclarationDataRow)declaration).SadHeader);
            }
        }
        
        /// <summary>
        /// Populate UKCINV message from CHIEF SAD header declaration
        /// </summary>
        /// <param name="message"></param>
        /// <param name="sadHeader"></param>
        private static void PopulateUcrFromSadHeader(UkcinvEalMessage message, SadHeader sadHeader)
        {
            ((UkcinvRffUcrBaseSegment)message.RffUcr).Ucr = ((SadHeaderDataRow)sadHeader).DeclarationUcr;

            // Only set the part number if exists
            if (!string.IsNullOrEmpty(((SadHeaderDataRow)sadHeader).DeclartionUcrPartNumber))
                ((UkcinvRffUcrBaseSegment)message.RffUcr).PartNumber = ((SadHeaderDataRow)sadHeader).DeclartionUcrPartNumber;
        }

        /// <summary>
        /// Populate UKCINV message from CHIEF OLE declaration
        /// </summary>
        /// <param name="message"></param>
        /// <param name="offlineEntry"></param>
        private static void PopulateUcrFromOfflineEntry(UkcinvEalMessage message, OfflineEntry offlineEntry)
        {
            ((UkcinvRffUcrBaseSegment) message.RffUcr).Ucr = ((OfflineEntryDataRow) offlineEntry).ConsignmentReference;

            // Only add the part number if it exists
            if (!string.IsNullOrEmpty(((OfflineEntryDataRow) offlineEntry).PartNumber))
                ((UkcinvRffUcrBaseSegment) message.RffUcr).PartNumber = ((OfflineEntryDataRow) offlineEntry).PartNumber;
        }

        /// <summary>
        /// Construct a transport id according to the type of job.
        /// If a job is not an export type then origin and destination uses the last 3 characters of the port code
        /// </summary>
        /// <param name="jobHeader"></param>
        /// <returns></returns>
        private static string GetTransportId(JobHeader jobHeader)
        {
            string origin = string.Empty;
            string destination = string.Empty;
            
            if (((JobHeaderDataRow) jobHeader).JobType == JobTypeDataRow.AirExport(jobHeader.PersistenceManager))
            {
                if(!string.IsNullOrEmpty(((JobHeaderDataRow) jobHeader).Origin.IataPortCode))
                    origin = ((JobHeaderDataRow)jobHeader).Origin.IataPortCode;

                if (!string.IsNullOrEmpty(((JobHeaderDataRow) jobHeader).Destination.IataPortCode))
                    destination = ((JobHeaderDataRow)jobHeader).Destination.IataPortCode;
            }
            else
            {
                if (!string.IsNullOrEmpty(((JobHeaderDataRow) jobHeader).Origin.Code) &&
                    ((JobHeaderDataRow) jobHeader).Origin.Code.Length == 5)
                {
                    origin = ((JobHeaderDataRow) jobHeader).Origin.Code.Substring(2, 3);
                }

                if (!string.IsNullOrEmpty(((JobHeaderDataRow) jobHeader).Destination.Code) &&
                    ((JobHeaderDataRow) jobHeader).Destination.Code.Length == 5)
                {
                    destination = ((JobHeaderDataRow) jobHeader).Destination.Code.Substring(2, 3);
                }
            }

                        return string.Format("O={0}/D={1}/C={2}/T={3}", origin, destination,
                             ((JobHeaderDataRow) jobHeader).Destination.Country.ChiefCode,
                             ((JobHeaderDataRow) jobHeader).CommunityTransitStatus.Code);

        }
    }
}
