using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts
{
    /// <summary>
    /// Custom exception used for validation
    /// </summary>
    [DataContract]
    public class ChapterDoesNotExistFault
    {
        [DataMember]
        public int ChapterNumber { get; set; }
    }
}
