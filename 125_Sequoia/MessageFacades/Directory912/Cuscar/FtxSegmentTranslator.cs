/*
 * Copies the goods description of a CUSCAR FTX segment onto the agent inventory, overwriting any
 * earlier value, even with null or empty text.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory912.Cuscar
{
    internal static class FtxSegmentTranslator
    {
        internal static void TranslateGoodsDescription(AgentInventory agentInventory, CuscarFtxGoodsDescriptionSegment segment)
        {
            agentInventory.GoodsDescription = segment.GoodsDescription;
        }
    }
}
