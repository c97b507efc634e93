/*
 * Declares a package entry with type and marks strings and nullable Int32 counts of packages and
 * pieces.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity
{
    public interface ISafetyAndSecurityPackage : ISequoiaEntity, IUniqueIdentifier
    {
        string Type { get; set; }
        string Marks { get; set; }
        Nullable<Int32> NumberOfPackages { get; set; }
        Nullable<Int32> NumberOfPieces { get; set; }
    }
}
