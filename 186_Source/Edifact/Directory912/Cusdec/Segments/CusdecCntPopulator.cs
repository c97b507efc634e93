using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cusdec.Segments
{
    internal static class CusdecCntPopulator
    {
        #region Internal Methods

        /// <summary>Populates the CNT segment from erts inventory.</summary>
        /// <param name="segment">The CNT segment.</param>
        /// <param name="ertsInventory">The inventory.</param>
        internal static void PopulateCntSegmentFromErtsInventory(Cusdec912CntSegment segment, ErtsInventory ertsInventory)
        {
            segment.NumberOfPackages = ertsInventory.PiecesExpected.HasValue ? ertsInventory.PiecesExpected.Value.ToString() : "0";
        }

        /// <summary>Populates the CNT segment from agent inventory.</summary>
        /// <param name="segment">The CNT segment.</param>
        /// <param name="agentInventory">The inventory.</param>
        internal static void PopulateCntSegmentFromAgentInventory(Cusdec912CntSegment segment, AgentInventory agentInventory)
        {
            segment.NumberOfPackages = agentInventory.PiecesExpected.HasValue ? agentInventory.PiecesExpected.Value.ToString() : "0";
        }

        #endregion
    }
}
