namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Request to delete DeclarationReport
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DeleteCtcDeclarationRequest
    {
        /// <summary>
        /// Gets or sets the local reference number
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the trader reference number
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string TraderReferenceNumber { get; set; }
    }
}
