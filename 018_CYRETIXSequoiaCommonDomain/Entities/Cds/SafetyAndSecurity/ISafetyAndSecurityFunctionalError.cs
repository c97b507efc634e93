/*
 * Declares one functional error with description, code, pointer, reason and original value, all
 * strings; the 305 and 316 responses list these.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity
{
    public interface ISafetyAndSecurityFunctionalError : ISequoiaEntity, IUniqueIdentifier
    {
        string ErrorDescription { get; set; }

        string ErrorCode { get; set; }

        string ErrorPointer { get; set; }

        string ErrorReason { get; set; }

        string OriginalValue { get; set; }
    }
}
