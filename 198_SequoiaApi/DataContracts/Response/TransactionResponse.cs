/*
 * Transaction outcome: a Success flag plus the inherited error list.
 */
namespace CYRETIX.Sequoia.Api.Contracts.DataContracts.Response
{
    using System.Runtime.Serialization;

    [DataContract]
    public class TransactionResponse : SequoiaApiResponseBase
    {
        [DataMember]
        public bool Success { get; set; }
    }
}
