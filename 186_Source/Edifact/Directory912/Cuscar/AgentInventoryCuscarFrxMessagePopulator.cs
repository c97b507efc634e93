using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;
using CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cuscar.Segments;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cuscar
{
    /// <summary>
    /// A class to populate a Cuscar FRX message from an agent inventory culled from the Sequoia system
    /// </summary>
    public class AgentInventoryCuscarFrxPopulator: IMessagePopulator
    {
        /// <summary>
        /// A method to populate a CUSCAR message from a Sequoia business object, which in this case is an agent inventory
        /// </summary>
        /// <param name="ediMessage">The message to populate</param>
        /// <param name="businessObject">The business object from which to obtain the information to populate the message</param>
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            Guard.Check.CorrectMessageType<CuscarFrxMessage>(ediMessage);
            Guard.Check.ValidBusinessObject<AgentInventory>(businessObject);
            DoPopulateMessage(ediMessage as CuscarFrxMessage, businessObject as AgentInventory);
        }

        /// <summary>
        /// A method to populate a CUSCAR message from an agent inventory culled from the Sequoia system
        /// </summary>
        /// <param name="message">The message to populate</param>
        /// <param name="agentInventory">The agent inventory from which to obtain the information to populate the message</param>
        private static void DoPopulateMessage(CuscarFrxMessage message, AgentInventory agentInventory)
        {
            CuscarBgmPopulator.PopulateBgmSegmentFromAgentInventory(message.BgmBeginningOfMessage, agentInventory);
            CuscarLocPopulator.PopulateLocLocationIdentificationFromAgentInventory(message.LocLocationOfGoods, agentInventory);
        }
    }
}
