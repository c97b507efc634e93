using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Request containing a DTO representation of a ctc movement
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CreateNctsCtcMovementRequest
    {
        /// <summary>
        /// Gets or sets the ctc movement to create
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public CtcMovementDto CtcMovement { get; set; }
    }
}
