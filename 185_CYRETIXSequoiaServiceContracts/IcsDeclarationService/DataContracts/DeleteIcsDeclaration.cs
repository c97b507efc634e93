namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts
{
    using ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// The delete ICS declaration request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DeleteIcsDeclarationRequest
    {
        /// <summary>
        /// Gets or sets the local reference number.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string LocalReferenceNumber { get; set; }
    }

    /// <summary>
    /// The delete ICS declaration response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DeleteIcsDeclarationResponse
    {
    }
}
