namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using Events.Dto;
    using global::ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// The data contract defining the GetCdsAdditionalInformation request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCdsAdditionalInformationRequest
    {
        /// <summary>
        /// Gets or sets the unique reference for the customer account
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto AccountIdentifier { get; set; }
    }
}
