namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;

    using ProtoBuf;

    /// <summary>
    /// The XML to account response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class MapXmlToAccountResponse
    {
        /// <summary>
        /// Gets or sets the account record.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public AccountDto AccountRecord { get; set; }
    }
}
