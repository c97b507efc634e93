using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;
using CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cuscar.Segments;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cuscar
{
    /// <summary>
    /// A class to populate a Cuscar Fcs message from an Cleared Exchequer Inventory 
    /// </summary>
    [System.Obsolete("Class has been superceded by CYRETIX.Sequoia.Mpe.Quanebex.MessagePopulators.CuscarFcsMessagePopulator")]
    public class CuscarFcsPopulator : IMessagePopulator
    {
        /// <summary>
        /// A method to populate a CUSCAR message from a Sequoia business object, which in this case is an ERTS inventory
        /// </summary>
        /// <param name="ediMessage">The message to populate</param>
        /// <param name="businessObject">The business object from which to obtain the information to populate the message</param>
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            Guard.Check.CorrectMessageType<CuscarFcsMessage>(ediMessage);
            Guard.Check.ValidBusinessObject<ErtsInventory>(businessObject);
            DoPopulateMessage(ediMessage as CuscarFcsMessage, businessObject as ErtsInventory);
        }

        /// <summary>
        /// A method to populate a CUSCAR message from an ert inventory culled from the Sequoia system
        /// </summary>
        /// <param name="message">The message to populate</param>
        /// <param name="ertsInventory">The ert inventory from which to obtain the information to populate the message</param>
        private static void DoPopulateMessage(CuscarFcsMessage message, ErtsInventory ertsInventory)
        {
            // Populate BGM segment for FCS
            CuscarBgmPopulator.PopulateBgmSegmentForFcsMessageFromErtsInventory(message.BgmBeginningOfMessage, ertsInventory);
            CuscarGisPopulator.PopulateGisStatus2FromErtsInventory(message.GisStatus2, ertsInventory);
            CuscarGisPopulator.PopulateGisShipmentDescriptionCodeForFcsMessage(message.GisShipmentDescriptionCode);
            CuscarLocPopulator.PopulateFcsLocLocationIdentificationFromErtsInventory(message.LocLocationIdentities, ertsInventory);
            CuscarFcsGidPopulator.PopulateFcsGidGoodsItemsFromErtsInventories(message, ertsInventory.ChildErtsInventories);
        }
    }
    
}
