/*
 * Supporting document of a house consignment item, listed in
 * CtcHouseConsignmentItemDto.SupportingDocuments. It adds a document line item number to the type
 * and reference, and every member is nullable, with = null matching its default.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration
{
    [DataContract]
    [ProtoContract]
    public class CtcSupportingDocumentDto
    {
        [DataMember] [ProtoMember(100)] public int? SequenceNumber { get; set; } = null;

        [DataMember] [ProtoMember(200)] public string Type { get; set; } = null;

        [DataMember] [ProtoMember(300)] public string ReferenceNumber { get; set; } = null;

        [DataMember] [ProtoMember(400)] public int? DocumentLineItemNumber { get; set; } = null;

        [DataMember] [ProtoMember(500)] public string ComplementOfInformation { get; set; } = null;

    }
}
