using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DocumentStoreService.Dto
{
    [DataContract]
    [ProtoContract]
    public class DocumentMetaDataDto
    {
        /// <summary>
        /// CDS requires that a document which is being shared between multiple entity instances (in CDS terms:
        /// IAssociationGroup instances) MUST have the same ID for each DocumentMetaData instance. This property becomes
        /// the Id for the DocumentMetaData and Sequoia Document, allowing sharing of documents between Shipment and
        /// Consolidation or multiple Consolidation instances.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid DocumentId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public Guid Key { get; set; }

        [DataMember]
        [ProtoMember(25)]
        public string LinkUri { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string DocumentType { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string Name { get; set; }
        
        [DataMember]
        [ProtoMember(45)]
        public string DisplayName { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string MimeType { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string ContentType { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string OriginalFileName { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public bool UserDocument { get; set; }

        [DataMember]
        [ProtoMember(95)]
        public bool IsCds { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string CreatedBy { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public DateTime CreatedOn { get; set; }
    }
}
