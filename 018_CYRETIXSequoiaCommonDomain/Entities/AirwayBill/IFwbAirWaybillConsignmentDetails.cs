/*
 * Declares consignment details: an optional density group and a volume code with an optional
 * amount.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IFwbAirWaybillConsignmentDetails : ISequoiaEntity, IUniqueIdentifier
    {
        int? DensityGroup { get; set; }
        string VolumeCode { get; set; }
        double? VolumeAmount { get; set; }
    }
}
