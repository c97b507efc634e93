/*
 * Entity contract for a declaration regime with code, description and an integer Order.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsDeclarationRegime : ISequoiaEntity, IUniqueIdentifier
    {
        string Code { get; set; }
        string Description { get; set; }
        int Order { get; set; }
    }
}
