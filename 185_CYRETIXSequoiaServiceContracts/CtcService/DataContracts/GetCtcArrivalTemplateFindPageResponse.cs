using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Result page for Find paging request
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCtcArrivalTemplateFindPageResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetCtcArrivalTemplateFindPageResponse"/> class. 
        /// </summary>
        public GetCtcArrivalTemplateFindPageResponse()
        {
            FindResults = new List<CtcArrivalTemplateFindResultDto>();
        }

        /// <summary>
        /// Gets or sets the results of the query
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CtcArrivalTemplateFindResultDto> FindResults { get; set; }

        /// <summary>
        /// Gets or sets the total number of records found
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public int TotalNumberOfRecords { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this 
        /// is the last page in the set
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public bool IsLastPage { get; set; }

        /// <summary>
        /// Gets or sets the next page token used to query
        /// the next page of records
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public Guid? NextPageToken { get; set; }
    }
}
