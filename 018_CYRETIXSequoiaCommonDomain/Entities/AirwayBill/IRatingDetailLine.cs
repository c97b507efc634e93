/*
 * Declares one rating line: pieces as text, weights, rate per kilo, charge, total, commodity, unit
 * of measure and weight class code.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IRatingDetailLine : ISequoiaEntity, IUniqueIdentifier
    {
        string Pieces { get; set; }
        decimal? ChargableWeight { get; set; }
        decimal? Charge { get; set; }
        string Commodity { get; set; }
        decimal? GrossWeight { get; set; }
        decimal? RatePerKilo { get; set; }
        decimal? Total { get; set; }
        string UnitOfMeasure { get; set; }
        string WeightClassCode { get; set; }
    }
}
