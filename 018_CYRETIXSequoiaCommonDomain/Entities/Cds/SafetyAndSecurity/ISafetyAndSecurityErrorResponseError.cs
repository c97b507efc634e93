/*
 * Declares one error entry: code, pointer and description strings, plus a list of further error
 * strings beside the single description.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity
{
    public interface ISafetyAndSecurityErrorResponseError : ISequoiaEntity, IUniqueIdentifier
    {
        string ErrorCode { get; set; }
        List<string> Errors { get; set; }
        string ErrorPointer { get; set; }
        string ErrorDescription { get; set; }
    }
}
