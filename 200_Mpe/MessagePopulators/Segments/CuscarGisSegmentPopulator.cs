using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;
using CYRETIX.Sequoia.Mpe.Quanebex.Constants;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Mpe.Quanebex.MessagePopulators.Segments
{

    /// <summary>
    /// Populates the data of a <see cref="CuscarGisStatus2Segment"/>
    /// </summary>
    internal static class CuscarGisSegmentPopulator
    {
        /// <summary>
        /// Populates a <see cref="CuscarGisStatus2Segment"/> with data from an <see cref="IQuanebexInventory"/> entity.
        /// </summary>
        /// <param name="segment">The segment to populate.</param>
        /// <param name="quanebexInventory">The entity providing the data.</param>
        internal static void PopulateGisStatus2FromQuanebexInventory(CuscarGisStatus2Segment segment, IQuanebexInventory quanebexInventory)
        {
            // If PiecesExpected is null or equal to 0 Status 2 is set to 'No'
            if (quanebexInventory.PiecesExpected == null || quanebexInventory.PiecesExpected == 0)
            {
                segment.Status2Indicator = CuscarMessagePopulatorConstants.GisStatus2No;
                return;
            }

            // If PiecesExpected is greater than 0 and the Status 2 flag is set then the Status 2 is set to 'Yes'
            // If PiecesExpected is greater than 0 and the Status 2 flag is not set then the Status 2 is set to 'No'
            segment.Status2Indicator = (quanebexInventory.Status2Set != null)
                ? (quanebexInventory.Status2Set == true) ? CuscarMessagePopulatorConstants.GisStatus2Yes : CuscarMessagePopulatorConstants.GisStatus2No
                : CuscarMessagePopulatorConstants.GisStatus2No;
        }

        /// <summary>
        /// Populates the Shipment Description Code Segment of a Cuscar FCS message.
        /// </summary>
        /// <param name="segment">The Shipment Description Code Segment that is to be populated</param>
        internal static void PopulateGisShipmentDescriptionCodeForFcsMessage(CuscarGisShipmentDescriptionCodeSegment segment)
        {
            segment.ShipmentDescriptionCode = CuscarMessagePopulatorConstants.SplitConsignmentShipmentDescriptionCode;
        }

        /// <summary>
        /// Populates a <see cref="CuscarGisShipmentDescriptionCodeSegment"/> where the Shipment Description Code is populated
        /// using an <see cref="IQuanebexInventory"/> entity.
        /// </summary>
        /// <param name="container">The Unity Container.</param>
        /// <param name="segment">The Cuscar (Freight Information Required) segment that is to be populated.</param>
        /// <param name="quanebexInventory">The entity to use to populate the message.</param>
        internal static void PopulateGisShipmentDescriptionCodeFromQuanebexInventory(IUnityContainer container, 
            CuscarGisShipmentDescriptionCodeSegment segment, IQuanebexInventory quanebexInventory)
        {
            if (quanebexInventory.PiecesExpected == null || quanebexInventory.PiecesExpected.Value == 0)
                return;

            if (!quanebexInventory.SdcCodeId.HasValue)
                return;

            var lookupService = container.Resolve<ISequoiaEntityLookupServerService>();
            ISdcCodeLookup usedSdcCode = lookupService.GetSdcCodeLookupById(quanebexInventory.SdcCodeId.Value);
            segment.ShipmentDescriptionCode = usedSdcCode.Code.Trim();
        }

        /// <summary>
        /// This method populates the element of a Cuscar Fri Message with a list of strings obtained from a list containing
        /// details of Segment Community Handling Code segments, using an <see cref="IQuanebexInventory"/> entity.
        /// </summary>
        /// <param name="message">The Cuscar Fri Message that will be sent</param>
        /// <param name="quanebexInventory">The entity to use to populate the message.</param>
        internal static void PopulateGisSegmentCommunityHandlingCodes(CuscarFriMessage message, IQuanebexInventory quanebexInventory)
        {
            foreach(var communityHandlingCode in quanebexInventory.CommunityHandlingCodes)
            {
                message.AddCommunityHandlingCodeSegment(communityHandlingCode);
            }
        }

        /// <summary>
        /// This method populates the element of a Cuscar Frc Message with a list of strings obtained from a list containing
        /// details of Segment Community Handling Code segments, using an <see cref="IQuanebexInventory"/> entity.
        /// </summary>
        /// <param name="message">The Cuscar Frc Message that will be sent</param>
        /// <param name="quanebexInventory">The entity to use to populate the message.</param>
        internal static void PopulateGisSegmentCommunityHandlingCodes(CuscarFrcMessage message, IQuanebexInventory quanebexInventory)
        {
            foreach (var communityHandlingCode in quanebexInventory.CommunityHandlingCodes)
            {
                message.AddCommunityHandlingCodeSegment(communityHandlingCode);
            }
        }
    }
}
