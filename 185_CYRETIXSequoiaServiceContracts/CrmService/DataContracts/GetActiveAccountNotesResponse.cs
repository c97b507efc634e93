namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
    using global::ProtoBuf;

    /// <summary>
    /// The data contract defining the GetActiveAccountNotes response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetActiveAccountNotesResponse
    {
        /// <summary>
        /// Gets or sets the account notes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CrmAccountNoteDto> AccountNotes { get; set; }
    }
}
