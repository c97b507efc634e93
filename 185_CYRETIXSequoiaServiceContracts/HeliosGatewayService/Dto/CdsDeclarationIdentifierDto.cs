/*
 * Carries the references of one CDS declaration, its consignee and consignor parties, and an
 * optional offline export declaration. DataContract and protobuf-net can both serialize it.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CdsDeclarationIdentifierDto
    {
        /// <summary>
        /// protobuf-net matches fields by tag number, not by name, so a tag already in use must
        /// keep its number.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string LocalReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string MovementReferenceNumber { get; set; }
        
        [DataMember]
        [ProtoMember(30)]
        public string GroupReference { get; set; }
        
        [DataMember]
        [ProtoMember(40)]
        public CtcBuilderPartyDto Consignee { get; set; }
        
        [DataMember]
        [ProtoMember(50)]
        public CtcBuilderPartyDto Consignor { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public CdsOfflineExportDeclarationIdentifierDto CdsOfflineExportDeclaration { get; set; }
    }
}
