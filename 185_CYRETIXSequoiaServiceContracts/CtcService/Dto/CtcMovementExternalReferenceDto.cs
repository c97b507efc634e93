using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto
{
    /// <summary>
    /// Ctc movement external reference.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CtcMovementExternalReferenceDto
    {
        /// <summary>
        /// External reference code.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string Code { get; set; }

        /// <summary>
        /// External reference value.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Reference { get; set; }
    }
}
