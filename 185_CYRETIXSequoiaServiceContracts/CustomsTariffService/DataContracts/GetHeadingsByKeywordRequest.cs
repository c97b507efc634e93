using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetHeadingsByKeywordRequest
    {
        /// <summary>
        /// Gets or sets the search term.
        /// </summary>
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public string SearchTerm { get; set; }
    }
}
