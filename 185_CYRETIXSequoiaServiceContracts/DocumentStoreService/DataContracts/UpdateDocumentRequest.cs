using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.DocumentStoreService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DocumentStoreService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class UpdateDocumentRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public DocumentMetaDataDto DocumentMetaData { get; set; }

		/// <summary>
		/// Sometimes, duplicate document store events may be published by the Sequoia endpoint. Sometimes CDS
		/// can receive these requests at around the same time, and an optimisitic concurrency exception about
		/// the underlying record being updated will be received, which results in a CDS Fault being returned,
		/// which eventually triggers an infinite retry loop. When this flag is set to TRUE, the processing of
		/// the update document request will not trigger a document store event. This should be used when updating
		/// a document via the CDS endpoint, which then will publish an OnTradeDocumentUpdated event which
		/// is processed and no other processing is required.
		/// </summary>
		[DataMember]
        [ProtoMember(20)]
		public bool SuppressDocumentStoreEventPublication { get; set; }
    }
}
