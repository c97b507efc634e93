namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Request to get an ctcDeclaration locally
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCtcDeclarationRequest
    {
        /// <summary>
        /// Gets or sets the local reference number
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the trader reference
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string TraderReference { get; set; }
    }
}
