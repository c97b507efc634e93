/*
 * Carries a local reference number, a failure reason, a status code and description, and a status
 * timestamp named as UTC; every property is settable.
 */
using System;

namespace CYRETIX.Sequoia.Mpe.Cds
{
    public class SafetyAndSecurityRequestNotSent
    {
        public string LocalReferenceNumber { get; set; }
        public string Reason { get; set; }
        public string StatusCode { get; set; }
        public string StatusDescription { get; set; }
        public DateTime StatusDateTimeUtc { get; set; }
    }
}
