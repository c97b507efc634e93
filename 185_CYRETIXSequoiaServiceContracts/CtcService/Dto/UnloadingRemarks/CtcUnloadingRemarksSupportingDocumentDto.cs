/*
 * Holds one supporting document of an unloading remarks item: an optional sequence number plus
 * type, reference number and free-text complement, serialisable by WCF and protobuf-net.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.UnloadingRemarks
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CtcUnloadingRemarksSupportingDocumentDto
    {
        /// <summary>
        /// Nullable, so a missing number is null rather than zero; protobuf-net writes no field for
        /// null.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public int? SequenceNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string Type { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string ReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string ComplementOfInformation { get; set; }
    }
}
