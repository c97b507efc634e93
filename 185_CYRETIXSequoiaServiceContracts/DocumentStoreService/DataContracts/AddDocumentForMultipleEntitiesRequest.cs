using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.DocumentStoreService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DocumentStoreService.DataContracts
{
	[DataContract]
    [ProtoContract]
    public class AddDocumentForMultipleEntitiesRequest
	{
		[DataMember]
        [ProtoMember(10)]
		public List<DocumentMetaDataDto> DocumentMetaData { get; set; }

		/// <summary>
		/// Sometimes, duplicate document store events may be published by the Sequoia endpoint. Sometimes CDS
		/// can receive these requests at around the same time, and an optimisitic concurrency exception about
		/// the underlying record being updated will be received, which results in a CDS Fault being returned,
		/// which eventually triggers an infinite retry loop. When this flag is set to TRUE, the processing of
		/// the add document request will not trigger a document store event. This should be used when adding
		/// a new document via the CDS endpoint, which then will publish an OnTradeDocumentUpdated event which
		/// must be processed by the EB for Last Modified By Fields.
		/// </summary>
		[DataMember]
        [ProtoMember(20)]
		public bool SuppressDocumentStoreEventPublication { get; set; }
	}
}
