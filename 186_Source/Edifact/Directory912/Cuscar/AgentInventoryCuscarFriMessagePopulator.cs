using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;
using CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cuscar.Segments;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cuscar
{
    /// <summary>
    /// A class to populate a Cuscar FRI message from an agent inventory culled from the Sequoia system
    /// </summary>
    public class AgentInventoryCuscarFriPopulator: IMessagePopulator
    {
        /// <summary>
        /// A method to populate a CUSCAR message from a Sequoia business object, which in this case is an agent inventory
        /// </summary>
        /// <param name="ediMessage">The message to populate</param>
        /// <param name="businessObject">The business object from which to obtain the information to populate the message</param>
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            Guard.Check.CorrectMessageType<CuscarFriMessage>(ediMessage);
            Guard.Check.ValidBusinessObject<AgentInventory>(businessObject);
            DoPopulateMessage(ediMessage as CuscarFriMessage, businessObject as AgentInventory);
        }

        /// <summary>
        /// A method to populate a CUSCAR message from an agent inventory culled from the Sequoia system
        /// </summary>
        /// <param name="message">The message to populate</param>
        /// <param name="agentInventory">The agent inventory from which to obtain the information to populate the message</param>
        private static void DoPopulateMessage(CuscarFriMessage message, AgentInventory agentInventory)
        {
            // Populating IsPreArrival explicitly with "null-check" condition
            // CUSCAR FRI message would be used to return a declaration only for administrative reasons (Pre-|Post-Arrival),
            // as we won't have tighter real-time integration with Cohort for "FRI Draft" declaration. We'll wait and 
            // decide what we want to do here the day we are faced that problem
            message.Prearrival = agentInventory.IsPreArrival.HasValue && agentInventory.IsPreArrival.Value;

            CuscarBgmPopulator.PopulateBgmSegmentFromAgentInventory(message.BgmBeginningOfMessage, agentInventory);
            CuscarGisPopulator.PopulateGisStatus2FromAgentInventory(message.GisStatus2, agentInventory);
            CuscarGisPopulator.PopulateGisShipmentDescriptionCodeFromAgentInventory(message.GisShipmentDescriptionCode, agentInventory);
            CuscarTdtPopulator.PopulateTdtTransportDetailsFromAgentInventory(message.TdtTransportDetails, agentInventory);
            CuscarLocPopulator.PopulateLocLocationIdentificationFromAgentInventory(message.LocLocationIdentities, agentInventory);
            CuscarNadPopulator.PopulateNadNominatedAgentFromAgentInventory(message.NadNominatedAgent, agentInventory);
            CuscarGidPopulator.PopulateGidGoodsItemNumberFromAgentInventory(message.GidGoodsItem, agentInventory);
            CuscarFtxPopulator.PopulateFtxGoodsDescriptionFromAgentInventory(message.FtxGoodsDescription, agentInventory);
            CuscarQtyPopulator.PopulateQtyManifestedQuantityFromAgentInventory(message.QtyNumberOfPiecesExpected, agentInventory);
            CuscarQtyPopulator.PopulateQtyReceivedQuantityFromAgentInventory(message.QtyNumberOfPiecesReceived, agentInventory);
            CuscarMeaPopulator.PopulateMeaWeightFromAgentInventory(message.MeaWeight, agentInventory);
        }
    }
}
