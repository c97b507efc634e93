using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Cds
{
    /// <summary>
    /// Represents the data contract used to specify details of the document meta data that is to be uploaded.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class UploadCdsDocumentsRequest
    {
        /// <summary>
        /// Gets or sets the collection of documents to upload.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsDocumentMetaDataDto> DocumentsToUpload { get; set; }

        /// <summary>
        /// Gets or sets the sequential reference that appears on the payment receipt onto which the media ID is to be entered.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string LocalReferenceNumber { get; set; }
    }
}
