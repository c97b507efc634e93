namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using global::ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// The data contract defining the GetAccountMatchingAccountNumber request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetAccountMatchingAccountNumberRequest
    {
        /// <summary>
        /// Gets or sets the unique reference for the customer account
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string AccountNumber { get; set; }
    }
}
