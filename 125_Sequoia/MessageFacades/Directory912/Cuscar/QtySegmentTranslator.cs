/*
 * Copies CUSCAR QTY piece counts onto the agent inventory, with expected and received pieces each
 * set by its own method.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory912.Cuscar
{
    internal static class QtySegmentTranslator
    {
        internal static void TranslatePiecesExpected(AgentInventory agentInventory, CuscarQtyQuantitySegment segment)
        {
            // Convert.ToInt32 turns a null count into 0 rather than leaving the old value.
            agentInventory.PiecesExpected = Convert.ToInt32(segment.NumberOfPieces);
        }

        internal static void TranslatePiecesReceived(AgentInventory agentInventory, CuscarQtyQuantitySegment segment)
        {
            agentInventory.PiecesRecieved = Convert.ToInt32(segment.NumberOfPieces);
        }
    }
}
