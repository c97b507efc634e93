/*
 * Declares one other-charge slot: a description, an Iata code, an optional per-kilogram rate and
 * amount, and a Due string.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IOtherCharge : ISequoiaEntity, IUniqueIdentifier
    {
        string Description { get; set; }
        string Iata { get; set; }
        decimal? PerKilogram { get; set; }
        decimal? Amount { get; set; }
        string Due { get; set; }
    }
}
