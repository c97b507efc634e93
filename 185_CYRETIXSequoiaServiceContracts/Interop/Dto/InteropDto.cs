/*
 * Carries a correlation GUID alongside a free-form string payload, both sent as WCF data members.
 */
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.Interop.Dto
{
    [DataContract]
    public class InteropDto
    {
        [DataMember]
        public Guid CorrelationId { get; set; }
        [DataMember]
        public string Payload { get; set; }
    }
}
