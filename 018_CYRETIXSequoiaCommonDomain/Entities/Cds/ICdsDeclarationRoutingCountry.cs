/*
 * Entity contract for one routing country string with an integer Order.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsDeclarationRoutingCountry : ISequoiaEntity, IUniqueIdentifier
    {
        string Country { get; set; }
        int Order { get; set; }
    }
}
