/*
 * Request payload describing one message linked to a consignment reference: type, content,
 * optional time, user name, and two message ids, one an optional Guid and one a plain int.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    public class CreateOfflineExportMessageRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string UniqueConsignmentReference { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public Guid? HeliosMessageId { get; set; }

        /// <summary>
        /// Tag 25 sits between 20 and 30; protobuf-net identifies fields by tag number, not name,
        /// so existing tags must stay unchanged.
        /// </summary>
        [DataMember]
        [ProtoMember(25)]
        public int SequoiaMessageId { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string MessageType { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string MessageContent { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public DateTime? MessageTime { get; set; }

        [DataMember]
        [ProtoMember(60)]        
        public string Username { get; set; }
    }
}
