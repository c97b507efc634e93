namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.MovementState
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Class CtcMovementArrivalStateDto.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CtcMovementArrivalStateDto
    {
        /// <summary>
        /// Gets or sets the movement reference number.
        /// </summary>
        /// <value>The movement reference number.</value>
        [DataMember]
        [ProtoMember(10)]
        public String MovementReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the state of the arrival.
        /// </summary>
        /// <value>The state of the arrival.</value>
        [DataMember]
        [ProtoMember(20)]
        public Int32 ArrivalState { get; set; }

        /// <summary>
        /// Gets or sets the arrival state description.
        /// </summary>
        /// <value>The arrival state description.</value>
        [DataMember]
        [ProtoMember(30)]
        public String ArrivalStateDescription { get; set; }
    }
}
