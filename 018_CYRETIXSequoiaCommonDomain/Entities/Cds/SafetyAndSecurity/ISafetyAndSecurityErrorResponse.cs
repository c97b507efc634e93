/*
 * Wraps a list of error entries; the notification holds one in its ErrorResponse slot.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity
{
    public interface ISafetyAndSecurityErrorResponse : ISequoiaEntity, IUniqueIdentifier
    {
        List<ISafetyAndSecurityErrorResponseError> Errors { get; set; }
    }
}
