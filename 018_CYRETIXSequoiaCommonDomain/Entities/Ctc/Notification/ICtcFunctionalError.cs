/*
 * One sequenced functional error in a response, giving an error pointer, code, reason, original
 * value and description.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification
{
    public interface ICtcFunctionalError : ISequoiaEntity, IUniqueIdentifier
    {
        int? SequenceNumber { get; set; }
        string ErrorPointer { get; set; }
        int? ErrorCode { get; set; }
        string ErrorReason { get; set; }
        string OriginalValue { get; set; }
        string ErrorDescription { get; set; }
    }
}
