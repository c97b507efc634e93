namespace CYRETIX.Sequoia.Api.Contracts.DataContracts.Request
{
    using System.Runtime.Serialization;

    [DataContract]
    public abstract class TransactionBase
    {
        /// <summary>
        /// When saving or deleting a request multiple requests can be sent in the Content.  Sending the same Transaction Id for all the records being sent with the requests that will be rolled back back if there is a failure
        /// </summary>
        [DataMember(IsRequired = false, Order = 1000)]
        public string TransactionId { get; set; }

        /// <summary>
        /// The ImpersonationContext which will be used by the Impersonating service to impersonate a set of credentials for the action.
        /// </summary>
        [DataMember(Order = 1010, IsRequired = false)]
        public string ImpersonationContextId { get; set; }
    }
}
