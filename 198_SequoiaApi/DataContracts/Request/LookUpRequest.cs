/*
 * Transaction request whose only added member is a string Content, serialized with Order 1.
 */
namespace CYRETIX.Sequoia.Api.Contracts.DataContracts.Request
{
    using System.Runtime.Serialization;

    [DataContract]
    public class LookUpRequest : TransactionBase
    {
        #region Properties

        [DataMember(Order = 1)]
        public string Content { get; set; }

        #endregion

        #region CYRETIX extensions

        /// <summary>
        /// Parameterless constructor that sets nothing, so Content remains null.
        /// </summary>
        public LookUpRequest()
        {
        }

        #endregion
    }
}
