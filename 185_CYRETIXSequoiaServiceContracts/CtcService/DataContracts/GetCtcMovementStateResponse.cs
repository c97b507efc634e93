using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.MovementState;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;
    
    /// <summary>
    /// Response to a GetCtcMovementState request
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCtcMovementStateResponse
    {
        /// <summary>
        /// Gets or sets the returned ctcMovementState
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public CtcMovementStateDto CtcMovementState { get; set; }
    }
}
