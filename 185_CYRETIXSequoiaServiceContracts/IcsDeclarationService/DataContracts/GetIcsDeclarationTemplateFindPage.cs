namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts
{
    using System;
    using System.Collections.Generic;
    using ProtoBuf;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
    using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

    /// <summary>
    /// The get ICS declaration template find page request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetIcsDeclarationTemplateFindPageRequest
    {
        /// <summary>
        /// Gets or sets the sequoia query.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public SequoiaQueryDto SequoiaQuery { get; set; }

        /// <summary>
        /// Gets or sets the next page token. This can be used to retrieve sequential pages, for constant time retrieval; in this case the query might not even be used.  This should be the same as <see cref="GetIcsDeclarationTemplateFindPageResponse.NextPageToken"/> in the previous find page response.
        /// This can be set to <c>null</c> the first time a query is issued, or when a page beyond the next page token is needed.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public Guid? NextPageToken { get; set; }
    }

    /// <summary>
    /// The get ICS declaration template find page response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetIcsDeclarationTemplateFindPageResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetIcsDeclarationTemplateFindPageResponse"/> class.
        /// </summary>
        public GetIcsDeclarationTemplateFindPageResponse()
        {
            FindResults = new List<IcsDeclarationTemplateFindResultDto>();
        }

        /// <summary>
        /// Gets or sets the find results.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<IcsDeclarationTemplateFindResultDto> FindResults { get; set; }

        /// <summary>
        /// Gets or sets the total number of records.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public int TotalNumberOfRecords { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is last page.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public bool IsLastPage { get; set; }

        /// <summary>
        /// Gets or sets a token that may be used by subsequent sequenced calls to find declarations, i.e. all other parameters are constant and this is set to the previous value of this property, returned by this method.
        /// In this instance, the rows will be retrieved in constant time according to an unique index, and the query will not be executed.
        /// This value cannot be relied upon to guarantee ordering, or safety with respect to deletes, updates or inserts; the caller must ensure that those operations do not occur between subsequent method calls.
        /// Use the method <see cref="IcsDeclarationTemplateService.GetIcsDeclarationTemplateFindPage"/> to get the latest page.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public Guid? NextPageToken { get; set; }
    }
}
