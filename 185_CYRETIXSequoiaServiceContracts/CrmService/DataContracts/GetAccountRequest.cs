namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Get Account request data contract.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetAccountRequest
    {
        /// <summary>
        /// Gets or sets the identifier of the account to return.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }
    }
}
