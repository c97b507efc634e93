using CYRETIX.Sequoia.Common.Domain.Entities.Ics;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Ics.DeclarationReplicator
{
    public interface IIcsDeclarationReplicator
    {
        /// <summary>
        /// Copies the new IIcsDeclarationTemplate but does not save it
        /// </summary>
        /// <param name="declarationToReplicate">IIcsDeclaration to replicate</param>
        /// <returns>IIcsDeclarationTemplate copied</returns>
        IIcsDeclarationTemplate CopyDeclarationToTemplate(IIcsDeclaration declarationToReplicate);

        /// <summary>
        /// Create a copy of the icsDeclaration and saves it
        /// </summary>
        /// <param name="icsDeclaration">Declaration to replicate</param>
        /// <returns>Ics Declaration replicated such as the source</returns>
        IIcsDeclaration ReplicateDeclaration(IIcsDeclaration icsDeclaration);

        /// <summary>
        /// Create a copy of the IIcsHouseConsignment and saves it
        /// </summary>
        /// <param name="icsHouseConsignment">House Consignment to replicate</param>
        /// <returns>Ics House Consignment replicated such as the source</returns>
        IIcsHouseConsignment ReplicateHouseConsignment(IIcsHouseConsignment icsHouseConsignment);

        /// <summary>
        /// Create a copy of the IIcsHouseConsignmentItem and saves it
        /// </summary>
        /// <param name="icsHouseConsignmentItem">House Consignment Item to replicate</param>
        /// <returns>Ics House Consignment Item replicated such as the source</returns>
        IIcsHouseConsignmentItem ReplicateHouseConsignmentItem(IIcsHouseConsignmentItem icsHouseConsignmentItem);
    }
}
