/*
 * Logon result that adds an Authenticated flag to the inherited error list.
 */
namespace CYRETIX.Sequoia.Api.Contracts.DataContracts.Response
{
    using System.Runtime.Serialization;

    [DataContract]
    public class SequoiaLogonResponse : SequoiaApiResponseBase
    {
        [DataMember]
        public bool Authenticated { get; set; }
    }
}
