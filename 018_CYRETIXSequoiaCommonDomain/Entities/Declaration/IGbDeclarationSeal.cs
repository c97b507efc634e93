/*
 * A seal on the declaration, identified only by its Number string.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IGbDeclarationSeal : ISequoiaEntity, IUniqueIdentifier
    {
        string Number { get; set; }
    }
}
