/*
 * Pairs a branch reference code with the name of its associated account.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface ICrmBranchReference : ISequoiaEntity, IUniqueIdentifier
    {
        string BranchReferenceCode { get; set; }

        string AssociatedBranchReferenceAccountName { get; set; }
    }
}
