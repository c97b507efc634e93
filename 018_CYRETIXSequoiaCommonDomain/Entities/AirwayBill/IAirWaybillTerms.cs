/*
 * Declares an entity carrying one string of master trading conditions text.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IAirWaybillTerms : ISequoiaEntity, IUniqueIdentifier
    {
        string MasterTradingConditions { get; set; }
    }
}
