/*
 * Abstract base giving every derived request a QueryToken string, serialized at Order 100.
 */
namespace CYRETIX.Sequoia.Api.Contracts.DataContracts.Request
{
    using System.Runtime.Serialization;

    [DataContract]
    public abstract class TokenBasedRequest
    {
        #region Properties

        [DataMember(Order = 100)]
        public string QueryToken { get; set; }

        #endregion
    }
}
