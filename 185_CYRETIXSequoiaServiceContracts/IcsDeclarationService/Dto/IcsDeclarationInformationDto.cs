namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto
{
    using System;
    using ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents the outward ICS declaration.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class IcsDeclarationInformationDto
    {
        /// <summary>
        /// Gets or sets the unique id of the ics declaration.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid IcsDeclarationId { get; set; }

        /// <summary>
        /// Gets or sets the local reference number.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the movement reference number. May be <c>null</c>.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the status of the declaration.  This is an integral value and represents an IcsDeclarationStateEnum.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public int? StatusCode { get; set; }

        /// <summary>
        /// Gets or sets the date and time of the current <see cref="StatusCode" />.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public DateTime? StatusDateTime { get; set; }

        /// <summary>
        /// Gets or sets the unique id of the user who last saved the (IE) declaration.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public Guid ModifiedByUserId { get; set; }
    }
}
