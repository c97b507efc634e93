namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

    using ProtoBuf;

    /// <summary>
    /// Data contract for Get Site Request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetEnterpriseSiteRequest
    {
        /// <summary>
        /// Gets or sets SiteIdentifier - Entity Identifier for EnterpriseSite
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto SiteIdentifier { get; set; }
    }
}
