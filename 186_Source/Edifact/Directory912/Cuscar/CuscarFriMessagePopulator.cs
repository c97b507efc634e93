using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;
using CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cuscar.Segments;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cuscar
{
    /// <summary>
    /// A class to populate a Cuscar FRI message from an exchequer inventory culled from the Sequoia system
    /// </summary>
    [System.Obsolete("Class has been superceded by CYRETIX.Sequoia.Mpe.Quanebex.MessagePopulators.CuscarFriMessagePopulator")]
    public class CuscarFriPopulator : IMessagePopulator
    {
        /// <summary>
        /// A method to populate a CUSCAR message from a Sequoia business object, which in this case is an ERTS inventory
        /// </summary>
        /// <param name="ediMessage">The message to populate</param>
        /// <param name="businessObject">The business object from which to obtain the information to populate the message</param>
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            Guard.Check.CorrectMessageType<CuscarFriMessage>(ediMessage);
            Guard.Check.ValidBusinessObject<ErtsInventory>(businessObject);
            DoPopulateMessage(ediMessage as CuscarFriMessage, businessObject as ErtsInventory);
        }

        /// <summary>
        /// A method to populate a CUSCAR message from an exchequer inventory culled from the Sequoia system
        /// </summary>
        /// <param name="message">The message to populate</param>
        /// <param name="ertsInventory">The exchequer inventory from which to obtain the information to populate the message</param>
        private static void DoPopulateMessage(CuscarFriMessage message, ErtsInventory ertsInventory)
        {
            // CUSCAR FRI message would be used to return a declaration only for administrative reasons (Pre-|Post-Arrival),
            // as we won't have tighter real-time integration with Cohort for "FRI Draft" declaration. We'll wait and 
            // decide what we want to do here the day we are faced that problem
            message.Prearrival = ertsInventory.IsPreArrival;

            CuscarBgmPopulator.PopulateBgmSegmentFromErtsInventory(message.BgmBeginningOfMessage, ertsInventory);
            CuscarGisPopulator.PopulateGisStatus2FromErtsInventory(message.GisStatus2, ertsInventory);
            CuscarGisPopulator.PopulateGisShipmentDescriptionCodeFromErtsInventory(message.GisShipmentDescriptionCode, ertsInventory);
            CuscarTdtPopulator.PopulateTdtTransportDetailsFromErtsInventory(message.TdtTransportDetails, ertsInventory);
            CuscarLocPopulator.PopulateLocLocationIdentificationFromErtsInventory(message.LocLocationIdentities, ertsInventory);
            CuscarNadPopulator.PopulateNadNominatedAgentFromErtsInventory(message.NadNominatedAgent, ertsInventory);
            CuscarGidPopulator.PopulateGidGoodsItemNumberFromErtsInventory(message.GidGoodsItem, ertsInventory);
            CuscarFtxPopulator.PopulateFtxGoodsDescriptionFromErtsInventory(message.FtxGoodsDescription, ertsInventory);
            CuscarQtyPopulator.PopulateQtyManifestedQuantityFromErtsInventory(message.QtyNumberOfPiecesExpected, ertsInventory);
            CuscarQtyPopulator.PopulateQtyReceivedQuantityFromErtsInventory(message.QtyNumberOfPiecesReceived, ertsInventory);
            CuscarMeaPopulator.PopulateMeaWeightFromErtsInventory(message.MeaWeight, ertsInventory);
            CuscarGisPopulator.PopulateGisSegmentCommunityHandlingCodes(message, ertsInventory);
        }
    }
}
