namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.MovementState
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Class CtcMovementStateDto.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CtcMovementStateDto
    {
        /// <summary>
        /// Gets or sets a value indicating whether [movement exists locally].
        /// </summary>
        /// <value><c>true</c> if [movement exists locally]; otherwise, <c>false</c>.</value>
        [DataMember]
        [ProtoMember(5)]
        public Boolean MovementExistsLocally { get; set; }

        /// <summary>
        /// Gets or sets the local reference number.
        /// </summary>
        /// <value>The local reference number.</value>
        [DataMember]
        [ProtoMember(10)]
        public String LocalReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the trader reference.
        /// </summary>
        /// <value>The trader reference.</value>
        [DataMember]
        [ProtoMember(20)]
        public String TraderReference { get; set; }

        /// <summary>
        /// Gets or sets the movement reference number.
        /// </summary>
        /// <value>The movement reference number.</value>
        [DataMember]
        [ProtoMember(30)]
        public String MovementReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the state of the movement.
        /// </summary>
        /// <value>The state of the movement.</value>
        [DataMember]
        [ProtoMember(40)]
        public Int32 MovementState { get; set; }

        /// <summary>
        /// Gets or sets the movement state description.
        /// </summary>
        /// <value>The movement state description.</value>
        [DataMember]
        [ProtoMember(50)]
        public String MovementStateDescription { get; set; }

        /// <summary>
        /// Gets or sets the declarations.
        /// </summary>
        /// <value>The declarations.</value>
        [DataMember]
        [ProtoMember(60)]
        public List<CtcMovementDeclarationStateDto> Declarations { get; set; }

        /// <summary>
        /// Gets or sets the arrivals.
        /// </summary>
        /// <value>The arrivals.</value>
        [DataMember]
        [ProtoMember(70)]
        public List<CtcMovementArrivalStateDto> Arrivals { get; set; }

        /// <summary>
        /// Gets or sets the unloading remarks.
        /// </summary>
        /// <value>The unloading remarks.</value>
        [DataMember]
        [ProtoMember(80)]
        public List<CtcMovementUnloadingRemarksStateDto> UnloadingRemarks { get; set; }

        /// <summary>Initializes a new instance of the <see cref="CtcMovementStateDto" /> class.</summary>
        public CtcMovementStateDto()
        {
            Declarations = new List<CtcMovementDeclarationStateDto>();
            Arrivals = new List<CtcMovementArrivalStateDto>();
            UnloadingRemarks = new List<CtcMovementUnloadingRemarksStateDto>();
        }
    }
}
