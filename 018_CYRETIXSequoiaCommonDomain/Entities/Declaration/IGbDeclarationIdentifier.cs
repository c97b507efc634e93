/*
 * Identifies a declaration by its Ucr, Ucr part and badge lookup, the same three values
 * IGbDeclaration holds as DeclarationUcr, DeclarationUcrPartNumber and DeclarantBadge.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IGbDeclarationIdentifier : ISequoiaEntity, IUniqueIdentifier
    {
        //Identifier Fields
        string DeclarationUcr { get; set; }
        string DeclarationUcrPart { get; set; }
        IBadgeLookup Badge { get; set; }
    }
}
