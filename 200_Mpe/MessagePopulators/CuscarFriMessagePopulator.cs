using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;
using CYRETIX.Sequoia.EdiMessages.Populators;
using CYRETIX.Sequoia.Mpe.Common;
using CYRETIX.Sequoia.Mpe.Quanebex.MessagePopulators.Segments;
using Microsoft.Practices.Unity;


namespace CYRETIX.Sequoia.Mpe.Quanebex.MessagePopulators
{
    /// <summary>
    /// Populates a <see cref="CuscarFriMessage"/> with data from an <see cref="IQuanebexInventory"/> entity.
    /// </summary>
    public class CuscarFriMessagePopulator : IEdiMessagePopulator
    {
        private readonly IUnityContainer m_UnityContainer;

        /// <summary>
        /// Initializes a new instance of the <see cref="CuscarFriMessagePopulator"/> class.
        /// </summary>
        /// <param name="unityContainer">The Unity Container.</param>
        public CuscarFriMessagePopulator(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        #region IEdiMessagePopulator implementation

        /// <summary>
        /// Populates a <see cref="CuscarFriMessage"/> with data from a Sequoia entity.
        /// </summary>
        /// <param name="ediMessage">The message to populate.</param>
        /// <param name="sequoiaEntity">The entity providing data to populate the message with.</param>
        /// <exception cref="InvalidCastException">If <paramref name="ediMessage"/> is not an instance of <see cref="CuscarFriMessage"/>
        /// or <paramref name="sequoiaEntity"/> is not an instance of <see cref="IQuanebexInventory"/></exception>
        public void Populate(IEdiMessage ediMessage, CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity sequoiaEntity)
        {
            Guard.Check.CorrectMessageType<CuscarFriMessage>(ediMessage);
            Guard.Check.ValidSequoiaEntity<IQuanebexInventory>(sequoiaEntity);

            PopulateMessage(ediMessage as CuscarFriMessage, sequoiaEntity as IQuanebexInventory);
        }

        #endregion

        #region Private implementation

        /// <summary>
        /// Populates a message with data from the specified QUANEBEX Inventory record.
        /// </summary>
        /// <param name="cuscarFriMessage">The message to populate.</param>
        /// <param name="quanebexInventory">The inventory record to populate with.</param>
        private void PopulateMessage(CuscarFriMessage cuscarFriMessage, IQuanebexInventory quanebexInventory)
        {
            cuscarFriMessage.Prearrival = quanebexInventory.IsPreArrival;
            CuscarBgmSegmentPopulator.PopulateBgmSegmentFromQuanebexInventory(cuscarFriMessage.BgmBeginningOfMessage, quanebexInventory);
            CuscarGisSegmentPopulator.PopulateGisStatus2FromQuanebexInventory(cuscarFriMessage.GisStatus2, quanebexInventory);
            CuscarGisSegmentPopulator.PopulateGisShipmentDescriptionCodeFromQuanebexInventory(m_UnityContainer, cuscarFriMessage.GisShipmentDescriptionCode, quanebexInventory);
            CuscarTdtSegmentPopulator.PopulateTdtTransportDetailsFromQuanebexInventory(m_UnityContainer, cuscarFriMessage.TdtTransportDetails, quanebexInventory);
            CuscarLocSegmentPopulator.PopulateLocLocationIdentificationFromQuanebexInventory(m_UnityContainer, cuscarFriMessage.LocLocationIdentities, quanebexInventory);
            CuscarNadSegmentPopulator.PopulateNadNominatedAgentFromQuanebexInventory(m_UnityContainer, cuscarFriMessage.NadNominatedAgent, quanebexInventory);
            CuscarGidSegmentPopulator.PopulateGidGoodsItemNumberFromQuanebexInventory(cuscarFriMessage.GidGoodsItem, quanebexInventory);
            CuscarFtxSegmentPopulator.PopulateFtxGoodsDescriptionFromQuanebexInventory(cuscarFriMessage.FtxGoodsDescription, quanebexInventory);
            CuscarQtySegmentPopulator.PopulateQtyManifestedQuantityFromQuanebexInventory(cuscarFriMessage.QtyNumberOfPiecesExpected, quanebexInventory);
            CuscarQtySegmentPopulator.PopulateQtyReceivedQuantityFromQuanebexInventory(cuscarFriMessage.QtyNumberOfPiecesReceived, quanebexInventory);
            CuscarMeaSegmentPopulator.PopulateMeaWeightFromQuanebexInventory(cuscarFriMessage.MeaWeight, quanebexInventory);
            CuscarGisSegmentPopulator.PopulateGisSegmentCommunityHandlingCodes(cuscarFriMessage, quanebexInventory);
        }

        #endregion

    }
}
