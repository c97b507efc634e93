/*
 * Declares commission data: a Cass indicator string plus a nullable settlement factor and
 * commission percentage.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IFwbCommissionInformation : ISequoiaEntity, IUniqueIdentifier
    {
        string CassIndicator { get; set; }
        decimal? CassSettlementFactor { get; set; }
        decimal? CommissionPercentage { get; set; }
    }
}
