using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetLatestTariffApplicationVersionRequest
    {
        /// <summary>
        /// Get the latest version, normally we get the latest test chapter version for testing purpose
        /// </summary>
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public bool GetLatestTestVersion { get;set;}
    }
}
