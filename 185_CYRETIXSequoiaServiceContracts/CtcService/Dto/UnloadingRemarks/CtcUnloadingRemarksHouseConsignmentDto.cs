/*
 * Holds one house consignment inside an unloading remarks record. It has a sequence number, a
 * gross mass, a consignment reference, and its own lists of departure transport means, supporting
 * documents, transport documents, additional references and item lines.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.UnloadingRemarks
{
    [DataContract]
    [ProtoContract]
    public class CtcUnloadingRemarksHouseConsignmentDto
    {
        [DataMember]
        [ProtoMember(100)]
        public int? SequenceNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public decimal? GrossMass { get; set; }

        [DataMember]
        [ProtoMember(250)]
        public string UniqueConsignmentReference { get; set; }

        /// <summary>
        /// Every list has an initializer, so a newly constructed consignment exposes no null list.
        /// A DataContractSerializer read skips initializers, though, and can leave an absent member
        /// null.
        /// </summary>
        [DataMember]
        [ProtoMember(300)]
        public List<CtcTransportMeansDto> DepartureTransportMeans { get; set; } = new List<CtcTransportMeansDto>();

        [DataMember]
        [ProtoMember(400)]
        public List<CtcUnloadingRemarksSupportingDocumentDto> SupportingDocuments { get; set; } =
            new List<CtcUnloadingRemarksSupportingDocumentDto>();

        [DataMember]
        [ProtoMember(500)]
        public List<CtcDocumentDto> TransportDocuments { get; set; } = new List<CtcDocumentDto>();

        [DataMember]
        [ProtoMember(600)]
        public List<CtcDocumentDto> AdditionalReference { get; set; } = new List<CtcDocumentDto>();

        [DataMember]
        [ProtoMember(700)]
        public List<CtcUnloadingRemarksHouseConsignmentItemDto> Items { get; set; } =
            new List<CtcUnloadingRemarksHouseConsignmentItemDto>();
    }
}
