/*
 * Entity contract for a fiscal reference made of a role, an identifier and an integer Order.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsFiscalReference : ISequoiaEntity, IUniqueIdentifier
    {
        string Role { get; set; }

        string Identifier { get; set; }

        int Order { get; set; }
    }
}
