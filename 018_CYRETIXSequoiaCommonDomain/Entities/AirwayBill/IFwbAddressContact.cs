/*
 * Declares one contact entry: a contact identifier string and its number.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IFwbAddressContact : ISequoiaEntity, IUniqueIdentifier
    {
        string ContactIdentifier { get; set; }
        string Number { get; set; }
    }
}
