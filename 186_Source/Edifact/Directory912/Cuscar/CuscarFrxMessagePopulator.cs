using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;
using CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cuscar.Segments;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cuscar
{
    /// <summary>
    /// A class to populate a Cuscar Frx message from an exchequer inventory culled from the Sequoia system
    /// </summary>
    [System.Obsolete("Class has been superceded by CYRETIX.Sequoia.Mpe.Quanebex.MessagePopulators.CuscarFrxMessagePopulator")]
    public class CuscarFrxPopulator : IMessagePopulator
    {
        /// <summary>
        /// A method to populate a CUSCAR message from a Sequoia business object, which in this case is an ERTS inventory
        /// </summary>
        /// <param name="ediMessage">The message to populate</param>
        /// <param name="businessObject">The business object from which to obtain the information to populate the message</param>
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            Guard.Check.CorrectMessageType<CuscarFrxMessage>(ediMessage);
            Guard.Check.ValidBusinessObject<ErtsInventory>(businessObject);
            DoPopulateMessage(ediMessage as CuscarFrxMessage, businessObject as ErtsInventory);
        }

        /// <summary>
        /// A method to populate a CUSCAR message from an exchequer inventory culled from the Sequoia system
        /// </summary>
        /// <param name="message">The message to populate</param>
        /// <param name="ertsInventory">The exchequer inventory from which to obtain the information to populate the message</param>
        private static void DoPopulateMessage(CuscarFrxMessage message, ErtsInventory ertsInventory)
        {
            CuscarBgmPopulator.PopulateBgmSegmentFromErtsInventory(message.BgmBeginningOfMessage, ertsInventory);
            CuscarLocPopulator.PopulateLocLocationIdentificationFromErtsInventory(message.LocLocationOfGoods, ertsInventory);
        }
    }
}
