/*
 * Records one document uploaded for a declaration: upload id, optional document id, key, file name
 * and type, upload status with its optional date, upload reference and a flag for user documents.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain.Enum;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract(SkipConstructor = true)]
    public class CdsDocumentMetaDataDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid CdsDocumentUploadId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public Guid? DocumentId { get; set; }

        /// <summary>
        /// Tag 25 sits between 20 and 30; protobuf-net matches fields by tag rather than position,
        /// so existing tags must not be renumbered.
        /// </summary>
        [DataMember]
        [ProtoMember(25)]
        public Guid Key { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Filename { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string FileType { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public CdsDocumentUploadStatusEnum Status { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public DateTime? StatusDate { get; set; }
      
        [DataMember]
        [ProtoMember(70)]
        public string UploadReference { get; set; }
        
        [DataMember]
        [ProtoMember(80)]
        public bool IsUserDocument { get; set; }
    }
}
