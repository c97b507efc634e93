/*
 * Returns document metadata entries as a list that the constructor always creates empty before any
 * entries are added.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetCdsDocumentUploadsResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsDocumentMetaDataDto> DocumentMetaData { get; set; }


        public GetCdsDocumentUploadsResponse()
        {
            // A new instance never has a null list, so entries can be appended directly.
            DocumentMetaData = new List<CdsDocumentMetaDataDto>();
        }

    }
}
