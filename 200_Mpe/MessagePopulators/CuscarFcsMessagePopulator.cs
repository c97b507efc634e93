/*
 * Fills a CUSCAR FCS message from one Quanebex inventory record by handing each part of the
 * message to a static segment populator in turn. Populate runs the two guard checks, casts both
 * arguments and passes them to PopulateMessage, which fills BGM, then GIS, then LOC, and finally
 * the goods items. The injected Unity container is not used here except to pass it to the LOC
 * populator.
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
    public class CuscarFcsMessagePopulator : IEdiMessagePopulator
    {
        private readonly IUnityContainer m_UnityContainer;

        public CuscarFcsMessagePopulator(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public void Populate(IEdiMessage ediMessage, ISequoiaEntity sequoiaEntity)
        {
            Guard.Check.CorrectMessageType<CuscarFcsMessage>(ediMessage);
            Guard.Check.ValidSequoiaEntity<IQuanebexInventory>(sequoiaEntity);

            PopulateMessage(ediMessage as CuscarFcsMessage, sequoiaEntity as IQuanebexInventory);
        }

        private void PopulateMessage(CuscarFcsMessage message, IQuanebexInventory quanebexInventory)
        {
            CuscarBgmSegmentPopulator.PopulateBgmSegmentForFcsMessageFromQuanebexInventory(message.BgmBeginningOfMessage, quanebexInventory);

            CuscarGisSegmentPopulator.PopulateGisStatus2FromQuanebexInventory(message.GisStatus2, quanebexInventory);
            // The shipment description code is set without any inventory input, unlike the FRC
            // populator, which derives it from the record and the container.
            CuscarGisSegmentPopulator.PopulateGisShipmentDescriptionCodeForFcsMessage(message.GisShipmentDescriptionCode);

            CuscarLocSegmentPopulator.PopulateFcsLocLocationIdentificationFromQuanebexInventory(m_UnityContainer, message.LocLocationIdentities, quanebexInventory);

            // Receives the whole message and the inventory rather than a single segment, so it can
            // write goods-item segments built from the record's subordinate records.
            CuscarFcsGidSegmentPopulator.PopulateFcsGidGoodsItemsFromQuanebexSubordinateRecords(message, quanebexInventory);
        }
    }
}
