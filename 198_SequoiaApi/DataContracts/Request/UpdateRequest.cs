namespace CYRETIX.Sequoia.Api.Contracts.DataContracts.Request
{
    using System.Runtime.Serialization;

    [DataContract]
    public class UpdateRequest : TransactionBase
    {
        #region Properties

        /// <summary>
        /// This property is is XmlClass structure formatted string, the Clients are
        /// responsible for formatting the string. Please refer Sequoia SDK software help document page number 141.
        /// </summary>
        [DataMember(Order = 10)]
        public string Content { get; set; }

        #endregion
    }
}
