namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;

    using ProtoBuf;

    /// <summary>
    /// Data contract for GetSearchCriteria Response
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetSearchCriteriaResponse
    {
        /// <summary>
        /// Gets or sets SearchCriteriaList - List of search criterias
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<SearchCriteriaDto> SearchCriteriaList { get; set; }
    }
}
