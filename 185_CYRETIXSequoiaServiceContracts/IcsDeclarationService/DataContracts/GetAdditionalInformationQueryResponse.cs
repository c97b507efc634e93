namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts
{
    using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
    using ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// The get additional information query response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetAdditionalInformationQueryResponse
    {
        /// <summary>
        /// Gets or sets the additional information query.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IcsAdditionalInformationQueryDto AdditionalInformationQuery { get; set; }
    }
}
