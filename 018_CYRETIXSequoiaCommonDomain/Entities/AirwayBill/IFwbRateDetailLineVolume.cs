/*
 * Declares a volume as a code string and a non-nullable decimal amount.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IFwbRateDetailLineVolume : ISequoiaEntity, IUniqueIdentifier
    {
        string VolumeCode { get; set; }
        decimal VolumeAmount { get; set; }
    }
}
