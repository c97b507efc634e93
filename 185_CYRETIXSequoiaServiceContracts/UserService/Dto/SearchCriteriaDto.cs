namespace CYRETIX.Sequoia.Service.Contracts.UserService.Dto
{
    using System;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;

    using ProtoBuf;

    /// <summary>
    /// Dto for the SearchCriteria domain entity
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SearchCriteriaDto
    {
        #region Public Properties

        /// <summary>
        /// Unique Identifier of a Search Criteria
        /// </summary>
        [DataMember]
        [ProtoMember(5)]
        public Guid SearchCriteriaId { get; set; }

        /// <summary>
        /// QueryDefinitionKey of a Search Criteria
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string QueryDefinitionKey { get; set; }

        /// <summary>
        /// User defined name of a Search Criteria
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Name { get; set; }

        /// <summary>
        /// Serializable SequoiaQuery of a Search Criteria
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public SequoiaQueryDto SearchCriteriaQuery { get; set; }

        /// <summary>
        /// Specifies whether a search criteria is a Personal Search criteria
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public bool IsUserCriteria { get; set; }

        #endregion
    }
}
