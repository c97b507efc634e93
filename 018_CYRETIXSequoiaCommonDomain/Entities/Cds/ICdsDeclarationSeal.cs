/*
 * Entity contract for one seal, made of an identification string and an integer Order.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsDeclarationSeal : ISequoiaEntity, IUniqueIdentifier
    {
        string IdentificationNumber { get; set; }
        int Order { get; set; }
    }
}
