namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using global::ProtoBuf;

    /// <summary>
    /// The data contract defining the GetActiveAccountNotes request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetActiveAccountNotesRequest
    {
        /// <summary>
        /// Gets or sets the unique references for the associated account
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<EntityIdentifierDto> AccountIdentifiers { get; set; } 

        /// <summary>
        /// Gets or sets the alert type to be shown
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string AlertType { get; set; } 
    }
}
