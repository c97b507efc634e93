using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto
{
    /// <summary>
    /// Ctc declaration information.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CtcDeclarationInformationDto
    {
        /// <summary>
        /// Ctc declaration identifier.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid CtcDeclarationId { get; set; }

        /// <summary>
        /// Ctc declaration trader reference number.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string TraderReferenceNumber { get; set; }

        /// <summary>
        /// Ctc declaration local reference number.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string LocalReferenceNumber { get; set; }
    }
}
