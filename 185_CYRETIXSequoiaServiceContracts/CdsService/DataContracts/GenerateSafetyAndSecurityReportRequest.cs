/*
 * Request for a safety and security report, selected by local reference number string rather than
 * entity identifier, with a print-suppression flag.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GenerateSafetyAndSecurityReportRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string LocalReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public bool SuppressPrint { get; set; }
    }
}
