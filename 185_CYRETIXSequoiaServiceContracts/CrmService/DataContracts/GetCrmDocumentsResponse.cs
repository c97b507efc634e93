namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;

    using global::ProtoBuf;

    /// <summary>
    /// Transport Contract for responding to a request for documents.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCrmDocumentsResponse
    {
        /// <summary>
        /// Constructor to initialise collections.
        /// </summary>
        public GetCrmDocumentsResponse()
        {
            this.Documents = new List<CrmDocumentDto>();
        }

        /// <summary>
        /// Gets or sets the document dto instances.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CrmDocumentDto> Documents { get; set; }
    }
}
