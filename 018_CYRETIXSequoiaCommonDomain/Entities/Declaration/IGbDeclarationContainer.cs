/*
 * A container on an item, identified only by its Number string.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IGbDeclarationContainer : ISequoiaEntity, IUniqueIdentifier
    {
        string Number { get; set; }
    }
}
