namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto
{
    using System.Collections.Generic;
    using ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents the outward ICS declaration container.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class IcsTransportEquipmentDto
    {
        /// <summary>
        /// Gets or sets the size and type fo the container, e.g. 40D1 which represents 40ft Standard Height Cargo Container
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public string ContainerSizeAndType { get; set; }

        /// <summary>
        /// Gets or sets the status, i.e. "full" or "empty".  This will be turned into a code by the Mrn adaptor based on the value ("1" or "2")
        /// </summary>
        [DataMember]
        [ProtoMember(200)]
        public string ContainerPackedStatus { get; set; }

        /// <summary>
        /// Gets or sets the container supplier indicator, e.g. "Shipper provided", or "Carrier provided" . This will be turned into a code by the Mrn adaptor based on the value ("1" or "2")
        /// </summary>
        [DataMember]
        [ProtoMember(300)]
        public string ContainerSupplierType { get; set; }

        /// <summary>
        /// Gets or sets the container id, e.g. LOLU4036115
        /// </summary>
        [DataMember]
        [ProtoMember(400)]
        public string ContainerIdentificationNumber { get; set; }

        /// <summary>
        /// Gets or sets the seals describing the container security. This should always be one, regardless of the container count.
        /// </summary>
        [DataMember]
        [ProtoMember(500)]
        public List<IcsSealDto> Seals { get; set; } = new List<IcsSealDto>();
    }
}
