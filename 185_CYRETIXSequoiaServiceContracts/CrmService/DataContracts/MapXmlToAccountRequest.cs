namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Map Xml to account request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class MapXmlToAccountRequest
    {
        /// <summary>
        /// Gets or sets the Xml to map to an Account
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string AccountXml { get; set; }
    }
}
