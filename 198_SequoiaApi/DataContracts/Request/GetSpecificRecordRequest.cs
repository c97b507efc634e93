/*
 * Transaction request that names exactly one record by its string NaturalKey, on top of the
 * TransactionBase members.
 */
namespace CYRETIX.Sequoia.Api.Contracts.DataContracts.Request
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetSpecificRecordRequest : TransactionBase
    {
        #region Properties

        [DataMember]
        public string NaturalKey { get; set; }

        #endregion
    }
}
