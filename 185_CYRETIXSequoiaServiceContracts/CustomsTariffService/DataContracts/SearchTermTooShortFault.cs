using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts
{
    /// <summary>
    /// Custom exception used for validation of search terms
    /// </summary>
    [DataContract]
    public class SearchTermTooShortFault
    {
        [DataMember]
        public string Message { get; set; }
    }
}
