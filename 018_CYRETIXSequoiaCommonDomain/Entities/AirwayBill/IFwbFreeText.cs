/*
 * Declares three fixed free-text lines, used by both the service request and service information
 * sections.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IFwbFreeText : ISequoiaEntity, IUniqueIdentifier
    {
        string FreeText1 { get; set; }
        string FreeText2 { get; set; }
        string FreeText3 { get; set; }
    }
}
