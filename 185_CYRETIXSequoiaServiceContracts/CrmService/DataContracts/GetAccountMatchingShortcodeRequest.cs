namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using global::ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// The data contract defining the GetAccountMatchingShortCode request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetAccountMatchingShortcodeRequest
    {
        /// <summary>
        /// Gets or sets the unique short code for the account
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string ShortCode { get; set; }
    }
}
