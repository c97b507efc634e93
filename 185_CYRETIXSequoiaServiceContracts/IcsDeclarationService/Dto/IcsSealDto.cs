namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto
{
    using ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents the container sealing identifier
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class IcsSealDto
    {
        /// <summary>
        /// Gets or sets the (official) identifier of the seal.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public string Identifier { get; set; }
    }
}
