/*
 * Record list response that adds the number of records returned and a QueryToken to the string
 * ReturnValue.
 */
namespace CYRETIX.Sequoia.Api.Contracts.DataContracts.Response
{
    using System.Runtime.Serialization;

    [DataContract]
    public class SequoiaRecordListResponse : SequoiaApiResponse
    {
        #region Properties

        [DataMember(Order = 20)]
        public int RecordsReturned { get; set; }

        [DataMember(Order = 30)]
        public string QueryToken { get; set; }

        #endregion
    }
}
