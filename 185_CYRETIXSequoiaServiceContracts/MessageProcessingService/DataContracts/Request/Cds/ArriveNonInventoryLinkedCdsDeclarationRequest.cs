using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Cds
{
    /// <summary>
    /// Encapsulates the data required to initiate the process of arriving non inventory linked cds declaration.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class ArriveNonInventoryLinkedCdsDeclarationRequest
    {
        /// <summary>
        /// Gets or sets the identifier of the cds declaration to arrive.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto DeclarationIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the country of where the goods actually are.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string GoodsLocationCountry { get; set; }

        /// <summary>
        /// Gets or sets the type of the goods location.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string GoodsLocationType { get; set; }

        /// <summary>
        /// Gets or sets the qualifier of the goods location.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public string GoodsLocationQualifier { get; set; }

        /// <summary>
        /// Gets or sets the detail of the goods location.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public string GoodsLocationDetail { get; set; }

        /// <summary>
        /// Gets or sets the country of which the goods are being transported. This is for countries that do not have a detail.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public string BorderTransportCountry { get; set; }
    }
}
