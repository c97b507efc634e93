/*
 * General API response whose single string ReturnValue is added to the inherited Errors list.
 */
namespace CYRETIX.Sequoia.Api.Contracts.DataContracts.Response
{
    using System.Runtime.Serialization;

    [DataContract]
    public class SequoiaApiResponse : SequoiaApiResponseBase
    {
        #region Properties

        [DataMember(Order = 10)]
        public string ReturnValue { get; set; }

        #endregion
    }
}
