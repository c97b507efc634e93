/*
 * Holds two lists of declaration type lookups linked to a job, one for CDS types and one for CHIEF
 * types.
 */
namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    public class DeclarationTypesLinkedToJobResult
    {
        public IList<ICdsInternalDeclarationTypeLookup> LinkedCdsDeclarationTypes { get; set; }

        public IList<IDeclarationTypeLookup> LinkedChiefDeclarationTypes { get; set; }
    }
}
