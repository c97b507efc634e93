/*
 * Links a code and a reference number to a job header and a reference type by Guid, as plain
 * auto-properties implementing IExternalJobReference.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Job
{
    public class ExternalJobReference : IExternalJobReference
    {
        public Guid Id { get; set; }
        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public Guid JobReferenceTypeId { get; set; }
        public Guid JobHeaderId { get; set; }
        public string Code { get; set; }
        public string ReferenceNumber { get; set; }
        /// <summary>
        /// Only a flag: nothing here removes or hides the record when it is true.
        /// </summary>
        public bool IsDeleted { get; set; }
    }
}
