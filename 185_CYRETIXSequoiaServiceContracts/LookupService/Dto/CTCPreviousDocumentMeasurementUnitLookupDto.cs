/*
 * Data-only record for a previous document measurement unit lookup entry, serializable by
 * DataContractSerializer and protobuf-net.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CtcPreviousDocumentMeasurementUnitLookupDto
    {
        [DataMember, ProtoMember(10)]
        public Guid CtcPreviousDocumentMeasurementUnitLookupId { get; set; }

        /// <summary>
        /// Tag 20 is skipped; tags must stay unique and fixed, not contiguous.
        /// </summary>
        [DataMember, ProtoMember(30)]
        public string Code { get; set; }

        [DataMember, ProtoMember(40)]
        public string Description { get; set; }

        [DataMember, ProtoMember(50)]
        public DateTime ValidFrom { get; set; }
    }
}
