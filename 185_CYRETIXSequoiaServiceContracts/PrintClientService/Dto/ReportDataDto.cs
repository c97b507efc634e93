/*
 * Report payload sent to the print client: rendered page strings, optional PDF bytes, identifying
 * text, the entity it belongs to and the page orientation. It is serializable by
 * DataContractSerializer and protobuf-net. ReportDataDtoMapper copies same-named properties to and
 * from the domain report entity.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.PrintClientService.Dto
{
    [DataContract]
    [ProtoContract]
    public class ReportDataDto
    {
        [DataMember]
        [ProtoMember(10)]
        public string[] Pages { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string ReportName { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Author { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string UserRole { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string BadgeCode { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public System.Guid EntityId { get; set; }

        /// <summary>
        /// Raw document bytes travel inside the message, so the payload grows with the size of the
        /// PDF.
        /// </summary>
        [DataMember]
        [ProtoMember(70)]
        public byte[] Pdf { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public bool PrintLandscape { get; set; }
    }
}
