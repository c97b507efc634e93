/*
 * Entity contract that carries only a code and a description, besides the inherited identity
 * members.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsDanPrefix : ISequoiaEntity, IUniqueIdentifier
    {
        string Code { get; set; }
        string Description { get; set; }
    }
}
