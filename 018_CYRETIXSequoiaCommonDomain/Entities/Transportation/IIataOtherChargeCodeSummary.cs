/*
 * A reduced view of an other-charge code that exposes only the code and description, both of which
 * the maintenance record also holds.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    public interface IIataOtherChargeCodeSummary : ISequoiaEntity, IUniqueIdentifier
    {
        string Code { get; set; }
        string Description { get; set; }
    }
}
