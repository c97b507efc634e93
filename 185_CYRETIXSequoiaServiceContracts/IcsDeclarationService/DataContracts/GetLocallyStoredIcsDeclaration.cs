namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts
{
    using System.Runtime.Serialization;

    /// <summary>
    /// The get locally stored ICS declaration by MRN request.
    /// </summary>
    public class GetLocallyStoredIcsDeclarationByMrnRequest
    {
        /// <summary>
        /// Gets or sets the movement reference number.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMemberAttribute(20)]
        public string MovementReferenceNumber { get; set; }
    }
}
