namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

    using ProtoBuf;

    /// <summary>
    /// Data contract for Delete SearchCriteria Request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DeleteSearchCriteriaRequest
    {
        /// <summary>
        /// Gets or sets SearchCriteriaToDelete - Search Criteria to be deleted
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto SearchCriteriaToDelete { get; set; }
    }
}
