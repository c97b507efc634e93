/*
 * One package line of an item: a kind lookup, an optional count and the marks text.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IGbDeclarationPackage : ISequoiaEntity, IUniqueIdentifier
    {
        IPackageKindLookup Kind { get; set; }
        int? NumberOfPackages { get; set; }
        string Marks { get; set; }
    }
}
