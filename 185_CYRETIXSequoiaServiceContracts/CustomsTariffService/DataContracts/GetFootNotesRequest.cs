using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetFootNotesRequest
    {
        /// <summary>
        /// Gets or sets the chapter.
        /// </summary>
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public int Chapter { get; set; }

        /// <summary>
        /// Gets or sets the display order.
        /// </summary>
        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public int DisplayOrder { get; set; }
    }
}
