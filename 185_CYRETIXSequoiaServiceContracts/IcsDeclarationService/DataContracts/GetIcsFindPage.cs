namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts
{
    using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
    using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
    using System;
    using System.Collections.Generic;
    using ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// The get ICS find page request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetIcsFindPageRequest
    {
        /// <summary>
        /// Gets or sets the query that will be used to filter the Ics data. Ordering is not supported
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public SequoiaQueryDto Query { get; set; }

        /// <summary>
        /// Gets or sets the next page token. This can be used to retrieve sequential pages, for constant time retrieval; in this case the query might not even be used.  This should be the same as <see cref="GetIcsFindPageResponse.NextPageToken"/> in the previous find page response.
        /// This can be set to <c>null</c> the first time a query is issued, or when a page beyond the next page token is needed.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public Guid? NextPageToken { get; set; }
    }

    /// <summary>
    /// The get ICS find page response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetIcsFindPageResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetIcsFindPageResponse"/> class.
        /// </summary>
        public GetIcsFindPageResponse()
        {
            FindResults = new List<IcsFindResultDto>();
        }

        /// <summary>
        /// Gets or sets the find results.
        /// </summary>
        /// <value>
        /// The find results.
        /// </value>
        [DataMember]
        [ProtoMember(10)]
        public IList<IcsFindResultDto> FindResults { get; set; }

        /// <summary>
        /// Gets or sets the total number of records.
        /// </summary>
        /// <value>
        /// The total number of records.
        /// </value>
        [DataMember]
        [ProtoMember(20)]
        public int TotalNumberOfRecords { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is last page.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is last page; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        [ProtoMember(30)]
        public bool IsLastPage { get; set; }

        /// <summary>
        /// Gets or sets a token that may be used by subsequent sequenced calls to find declarations, i.e. all other parameters are constant and this is set to the previous value of this property, returned by this method.
        /// In this instance, the rows will be retrieved in constant time according to an unique index, and the query will not be executed.
        /// This value cannot be relied upon to guarantee ordering, or safety with respect to deletes, updates or inserts; the caller must ensure that those operations do not occur between subsequent method calls.
        /// Use the method <see cref="IcsDeclarationService.GetIcsFindPage"/> to get the latest page.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public Guid? NextPageToken { get; set; }
    }
}
