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
    /// Populates a <see cref="CuscarFrxMessage"/> with data from an <see cref="IQuanebexInventory"/> entity.
    /// </summary>
    public class CuscarFrxMessagePopulator : IEdiMessagePopulator
    {
        private readonly IUnityContainer m_UnityContainer;

        /// <summary>
        /// Initializes a new instance of the <see cref="CuscarFrxMessagePopulator"/> class.
        /// </summary>
        /// <param name="unityContainer">The Unity Container.</param>
        public CuscarFrxMessagePopulator(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        #region IEdiMessagePopulator Members

        /// <summary>
        /// Populates a <see cref="CuscarFrxMessage"/> with data from a Sequoia entity.
        /// </summary>
        /// <param name="ediMessage">The message to populate.</param>
        /// <param name="sequoiaEntity">The entity providing data to populate the message with.</param>
        /// <exception cref="System.InvalidCastException">If <paramref name="ediMessage"/> is not an instance of <see cref="CuscarFrxMessage"/>
        /// or <paramref name="sequoiaEntity"/> is not an instance of <see cref="IQuanebexInventory"/></exception>
        public void Populate(IEdiMessage ediMessage, CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity sequoiaEntity)
        {
            Guard.Check.CorrectMessageType<CuscarFrxMessage>(ediMessage);
            Guard.Check.ValidSequoiaEntity<IQuanebexInventory>(sequoiaEntity);

            PopulateMessage(ediMessage as CuscarFrxMessage, sequoiaEntity as IQuanebexInventory);
        }

        #endregion

        /// <summary>
        /// Populates a message with data from the specified QUANEBEX Inventory record.
        /// </summary>
        /// <param name="cuscarFrxMessage">The message to populate.</param>
        /// <param name="quanebexInventory">The inventory record to populate with.</param>
        private void PopulateMessage(CuscarFrxMessage cuscarFrxMessage, IQuanebexInventory quanebexInventory)
        {
            CuscarBgmSegmentPopulator.PopulateBgmSegmentFromQuanebexInventory(cuscarFrxMessage.BgmBeginningOfMessage, quanebexInventory);
            CuscarLocSegmentPopulator.PopulateLocLocationIdentificationFromQuanebexInventory(m_UnityContainer, cuscarFrxMessage.LocLocationOfGoods, quanebexInventory);
        }
    }
}
