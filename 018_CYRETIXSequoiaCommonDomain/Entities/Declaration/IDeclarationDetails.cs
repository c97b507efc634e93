/*
 * Pairs a declaration type, held as a string, with a CPC code lookup.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    public interface IDeclarationDetails : ISequoiaEntity, IUniqueIdentifier
    {
        string DeclarationType { get; set; }

        ICpcCodeLookup CpcCode { get; set; }
    }
}
