/*
 * Previous document attached to a house consignment item, listed in
 * CtcHouseConsignmentItemDto.PreviousDocuments. Besides a type and a reference, it adds a goods
 * item number, a package type and count, and a measured quantity with its unit. The explicit =
 * null initializers equal the default for these nullable and reference types, so they change
 * nothing.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration
{
    [DataContract]
    [ProtoContract]
    public class CtcHouseItemPreviousDocumentDto
    {

        [DataMember] [ProtoMember(100)] public int? SequenceNumber { get; set; } = null;

        [DataMember] [ProtoMember(200)] public string Type { get; set; } = null;

        [DataMember] [ProtoMember(300)] public string ReferenceNumber { get; set; } = null;

        [DataMember] [ProtoMember(400)] public int? GoodsItemNumber { get; set; } = null;

        [DataMember] [ProtoMember(500)] public string TypeOfPackages { get; set; } = null;

        [DataMember] [ProtoMember(600)] public int? NumberOfPackages { get; set; } = null;

        [DataMember] [ProtoMember(700)] public string MeasurementUnitAndQualifier { get; set; } = null;

        [DataMember] [ProtoMember(800)] public decimal? Quantity { get; set; } = null;

        [DataMember] [ProtoMember(900)] public string ComplementOfInformation { get; set; } = null;

    }
}
