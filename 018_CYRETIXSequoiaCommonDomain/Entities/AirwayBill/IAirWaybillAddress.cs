/*
 * Declares an address entity holding free text alongside its structured IFwbAddress data.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IAirWaybillAddress : ISequoiaEntity, IUniqueIdentifier
    {
        string FreeText { get; set; }
        IFwbAddress FwbData { get; set; }
    }
}
