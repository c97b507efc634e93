using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Contains the ctc movement
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CreateNctsCtcMovementResponse
    {
        /// <summary>
        /// Gets or sets the movement dto
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public CtcMovementDto CtcMovement { get; set; }
    }
}
