/*
 * Returns a list of document metadata dtos.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.DocumentStoreService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DocumentStoreService.DataContracts
{
	[DataContract]
    [ProtoContract]
    public class GetDocumentMetaDataResponse
	{
        /// <summary>
        /// Initialising the list means an empty result arrives as zero items rather than null when
        /// this constructor runs on the receiving side.
        /// </summary>
        public GetDocumentMetaDataResponse()
        {
            Documents = new List<DocumentMetaDataDto>();
        }

        [DataMember]
        [ProtoMember(10)]
        public IList<DocumentMetaDataDto> Documents { get; set; }
	}
}
