/*
 * An identification number and role pair, listed on consignments, house consignments and items.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Events;

    public interface IIcsAdditionalSupplyChainActor : ISequoiaEntity
    {
        string IdentificationNumber { get; set; }

        string Role { get; set; }
    }
}
