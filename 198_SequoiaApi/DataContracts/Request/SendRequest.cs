/*
 * Transaction request that adds a string Content member serialized at Order 10.
 */
namespace CYRETIX.Sequoia.Api.Contracts.DataContracts.Request
{
    using System.Runtime.Serialization;

    [DataContract]
    public class SendRequest : TransactionBase
    {
        #region Properties

        [DataMember(Order = 10)]
        public string Content { get; set; }

        #endregion
    }
}
