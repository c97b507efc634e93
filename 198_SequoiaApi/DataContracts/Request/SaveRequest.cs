/*
 * Transaction request with one string Content member, kept only for older callers.
 */
namespace CYRETIX.Sequoia.Api.Contracts.DataContracts.Request
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Marked Obsolete, so any use raises a build warning pointing to the Create/Update/Delete
    /// contracts.
    /// </summary>
    [DataContract]
    [Obsolete("Use Create/Update/Delete contracts instead of this request object")]
    public class SaveRequest : TransactionBase
    {
        #region Properties

        [DataMember]
        public string Content { get; set; }

        #endregion
    }
}
