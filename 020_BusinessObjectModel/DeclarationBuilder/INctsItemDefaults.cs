/*
 * Holds default NCTS goods-item values, set from either an NctsProfile or an AgentInventory, plus
 * a list of produced-document defaults.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder
{
    public interface INctsItemDefaults
    {
        string GoodsDescription { get; }
        /// <summary>
        /// Nullable, like NumberOfPackages, so an absent default stays null instead of reading as
        /// zero.
        /// </summary>
        double? GrossMass { get; }
        string PackageKind { get; }
        string PackageMarks { get; }
        int? NumberOfPackages { get; }
        IList<NctsProducedDocumentDefaults> ProducedDocumentValues { get; }
        void SetDefaultsFromProfile(NctsProfile nctsProfile);
        void SetDefaultsFromAgentInventory(AgentInventory agentInventory);
    }
}
