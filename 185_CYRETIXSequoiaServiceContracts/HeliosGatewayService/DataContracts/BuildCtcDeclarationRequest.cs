/*
 * Request contract holding a local reference number, a trader reference, a template name and a
 * list of CDS declaration identifiers, each tagged for WCF and protobuf-net.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    using System.Collections.Generic;
    using Dto;
    using System.Runtime.Serialization;

    [DataContract]
    [ProtoBuf.ProtoContract]
    public class BuildCtcDeclarationRequest
    {
        public BuildCtcDeclarationRequest()
        {
            // Starts the list empty so callers can add identifiers without a null check, though
            // DataContractSerializer does not run constructors when deserializing.
            CdsDeclarationIdentifiers = new List<CdsDeclarationIdentifierDto>();
        }

        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public string LocalReferenceNumber { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(20)]
        public string TraderReference { get; set; }

        /// <summary>
        /// Tag 25 sits between 20 and 30, and on the wire the number identifies the field, so it
        /// must not change.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMember(25)]
        public string TemplateName { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(30)]
        public List<CdsDeclarationIdentifierDto> CdsDeclarationIdentifiers { get; set; }
    }
}
