/*
 * Declares a produced document as a type string with a reference; declaration items list these.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity
{
    public interface ISafetyAndSecurityDocument : ISequoiaEntity, IUniqueIdentifier
    {
        string Type { get; set; }
        string Reference { get; set; }
    }
}
