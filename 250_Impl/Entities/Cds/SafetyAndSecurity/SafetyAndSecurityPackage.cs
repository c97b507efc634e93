/*
 * Describes one package line with a type, marks and optional counts of packages and pieces.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds.SafetyAndSecurity {
    public class SafetyAndSecurityPackage : ISafetyAndSecurityPackage {

        public Guid Id { get; set; }
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// Both counts are nullable, so null means no value was given, which is not the same as
        /// zero.
        /// </summary>
        public int? NumberOfPackages { get; set; }
        public string Marks { get; set; }
        public int? NumberOfPieces { get; set; }
    }
}
