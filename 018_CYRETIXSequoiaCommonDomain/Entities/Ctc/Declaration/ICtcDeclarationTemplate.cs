/*
 * A named, described template whose content is a whole ICtcDeclaration.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration
{
    public interface ICtcDeclarationTemplate : ISequoiaEntity, IUniqueIdentifier
    {
        string Name { get; set; }
        string Description { get; set; }
        ICtcDeclaration DeclarationTemplate { get; set; }
    }
}
