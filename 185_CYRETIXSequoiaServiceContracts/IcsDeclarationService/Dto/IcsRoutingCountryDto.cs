namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto
{
    using ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents the outward ICS declaration Routing Countries.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class IcsRoutingCountryDto
    {
        /// <summary>
        /// Gets or sets the sequence number.
        /// </summary>
        /// <value>
        /// The sequence number.
        /// </value>
        [DataMember]
        [ProtoMember(100)]
        public int? SequenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the country. This will be two-character ISO code.
        /// </summary>
        [DataMember]
        [ProtoMember(200)]
        public string Country { get; set; }
    }
}
