/*
 * Declares rate line dimensions: weight, measurement unit, length, width, height and piece count.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IFwbRateDetailLineDimension : ISequoiaEntity, IUniqueIdentifier
    {
        string WeightCode { get; set; }
        decimal? Weight { get; set; }
        string MeasurementUnitCode { get; set; }
        /// <summary>
        /// The dimension integers are non-nullable, so this flag marks absence where a null cannot.
        /// </summary>
        bool NoDimensionsAvailable { get; set; }
        int LengthDimension { get; set; }
        int WidthDimension { get; set; }
        int HeigthDimension { get; set; }
        int NumberOfPieces { get; set; }
    }
}
