/*
 * Fills a CUSCAR FRC message from one Quanebex inventory record. Populate runs the type guards,
 * casts the message and entity and calls PopulateMessage. PopulateMessage copies the pre-arrival
 * flag, then fills the BGM, GIS, TDT, LOC, NAD, GID, FTX, QTY and MEA segments through static
 * segment populators, and finishes with the community handling codes. The Unity container is only
 * passed on to the populators that take it.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;
using CYRETIX.Sequoia.EdiMessages.Populators;
using CYRETIX.Sequoia.Mpe.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Mpe.Quanebex.MessagePopulators.Segments;

namespace CYRETIX.Sequoia.Mpe.Quanebex.MessagePopulators
{
    public class CuscarFrcMessagePopulator : IEdiMessagePopulator
    {
        /// <summary>
        /// Held only to pass to the shipment-description, TDT, LOC and NAD populators.
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;

        public CuscarFrcMessagePopulator(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public void Populate(IEdiMessage ediMessage, ISequoiaEntity sequoiaEntity)
        {
            // The as-casts below give null rather than throwing when a type does not match, so
            // these checks must run before them.
            Guard.Check.CorrectMessageType<CuscarFrcMessage>(ediMessage);
            Guard.Check.ValidSequoiaEntity<IQuanebexInventory>(sequoiaEntity);

            PopulateMessage(ediMessage as CuscarFrcMessage, sequoiaEntity as IQuanebexInventory);
        }

        private void PopulateMessage(CuscarFrcMessage message, IQuanebexInventory quanebexInventory)
        {
            // Determines whether or not a shipment FRC message should be sent as pre-arrival or a final submission. True=pre-arrival, false=final submission
            message.Prearrival = quanebexInventory.IsPreArrival;

            // The BGM property is cast to the concrete CuscarBgmSegment, so the message must hold
            // that type there or this line throws InvalidCastException.
            CuscarBgmSegmentPopulator.PopulateBgmSegmentFromQuanebexInventory((CuscarBgmSegment)message.BgmBeginningOfMessage, quanebexInventory);

            CuscarGisSegmentPopulator.PopulateGisStatus2FromQuanebexInventory(message.GisStatus2, quanebexInventory);
            CuscarGisSegmentPopulator.PopulateGisShipmentDescriptionCodeFromQuanebexInventory(m_UnityContainer, message.GisShipmentDescriptionCode, quanebexInventory);

            CuscarTdtSegmentPopulator.PopulateTdtTransportDetailsFromQuanebexInventory(m_UnityContainer, message.TdtTransportDetails, quanebexInventory);

            CuscarLocSegmentPopulator.PopulateLocLocationIdentificationFromQuanebexInventory(m_UnityContainer, message.LocLocationIdentities, quanebexInventory);

            CuscarNadSegmentPopulator.PopulateNadNominatedAgentFromQuanebexInventory(m_UnityContainer, message.NadNominatedAgent, quanebexInventory);

            CuscarGidSegmentPopulator.PopulateGidGoodsItemNumberFromQuanebexInventory(message.GidGoodsItem, quanebexInventory);
            CuscarFtxSegmentPopulator.PopulateFtxGoodsDescriptionFromQuanebexInventory(message.FtxGoodsDescription, quanebexInventory);

            // Expected and received piece counts go into two separate QTY segments, both read from
            // the same inventory record.
            CuscarQtySegmentPopulator.PopulateQtyManifestedQuantityFromQuanebexInventory(message.QtyNumberOfPiecesExpected, quanebexInventory);
            CuscarQtySegmentPopulator.PopulateQtyReceivedQuantityFromQuanebexInventory(message.QtyNumberOfPiecesReceived, quanebexInventory);

            CuscarMeaSegmentPopulator.PopulateMeaWeightFromQuanebexInventory(message.MeaWeight, quanebexInventory);

            // Takes the whole message rather than one segment, and runs after every other segment
            // has been filled.
            CuscarGisSegmentPopulator.PopulateGisSegmentCommunityHandlingCodes(message, quanebexInventory);
        }
    }
}
