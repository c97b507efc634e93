/*
 * Declares handling information as free text plus an IFwbDataApplicable flag set.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IHandlingInformation : ISequoiaEntity, IUniqueIdentifier
    {
        string FreeText { get; set; }
        IFwbDataApplicable FwbDataApplicable { get; set; }
    }
}
