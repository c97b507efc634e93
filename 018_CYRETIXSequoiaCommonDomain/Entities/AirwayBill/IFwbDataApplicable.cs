/*
 * Declares four boolean applicability flags for accounting, also-notify, special service request
 * and other service information data.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IFwbDataApplicable : ISequoiaEntity, IUniqueIdentifier
    {
        bool AccountingInformationApplicable { get; set; }
        bool AlsoNotifyDataApplicable { get; set; }
        bool SpecialServiceRequestApplicable { get; set; }
        bool OtherServiceInformationApplicable { get; set; }
    }
}
