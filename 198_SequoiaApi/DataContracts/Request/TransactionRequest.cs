namespace CYRETIX.Sequoia.Api.Contracts.DataContracts.Request
{
    using System.Runtime.Serialization;

    [DataContract]
    public class TransactionRequest
    {
        #region Properties

        /// <summary>
        /// The Unique Id  of the transaction you wish to rollback
        /// </summary>
        [DataMember(Order = 10, IsRequired = true)]
        public string TransactionId { get; set; }

        #endregion

        #region CYRETIX extensions

        public TransactionRequest()
        {
        }

        #endregion
    }
}
