/*
 * Declares an entity holding a single customs origin code string.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IFwbCustomsOriginData : ISequoiaEntity, IUniqueIdentifier
    {
        string CustomsOriginCode { get; set; }
    }
}
