using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto
{
    /// <summary>
    /// Ctc Contact Person Dto
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CtcContactPersonDto
    {
        /// <summary>
        /// Contact name
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public string ContactName { get; set; }

        /// <summary>
        /// Contact phone number
        /// </summary>
        [DataMember]
        [ProtoMember(200)]
        public string ContactPhoneNumber { get; set; }

        /// <summary>
        /// Contact email address
        /// </summary>
        [DataMember]
        [ProtoMember(300)]
        public string ContactEmail { get; set; }
    }
}
