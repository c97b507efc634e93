/*
 * Declares a role and identifier pair with an Order; worksheet rows list these.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsSupplyChainActor: ISequoiaEntity, IUniqueIdentifier
    {
        string Role { get; set; }

        string Identifier { get; set; }

        int Order { get; set; }
    }
}
