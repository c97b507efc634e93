namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.MovementState
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Class CtcMovementDeclarationStateDto.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CtcMovementDeclarationStateDto
    {
        /// <summary>
        /// Gets or sets the movement reference number.
        /// </summary>
        /// <value>The movement reference number.</value>
        [DataMember]
        [ProtoMember(10)]
        public String MovementReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the local reference number.
        /// </summary>
        /// <value>The local reference number.</value>
        [DataMember]
        [ProtoMember(20)]
        public String LocalReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the state of the declaration.
        /// </summary>
        /// <value>The state of the declaration.</value>
        [DataMember]
        [ProtoMember(30)]
        public Int32 DeclarationState { get; set; }

        /// <summary>
        /// Gets or sets the declaration state description.
        /// </summary>
        /// <value>The declaration state description.</value>
        [DataMember]
        [ProtoMember(40)]
        public String DeclarationStateDescription { get; set; }
    }
}
