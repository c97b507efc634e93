namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

    using global::ProtoBuf;
    
    /// <summary>
    /// Data contract defining a request to retrieve AdditionalInformation records for a list of participants.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCrmAdditionalInformationForPartiesRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetCrmAdditionalInformationForPartiesRequest"/> class.
        /// </summary>
        public GetCrmAdditionalInformationForPartiesRequest()
        {
            this.AccountEntityIdentifiers = new List<EntityIdentifierDto>();
        }

        /// <summary>
        /// Gets or sets the list of identifiers for the accounts to retrieve AdditionalInformation records for.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<EntityIdentifierDto> AccountEntityIdentifiers { get; set; }

        /// <summary>
        /// Gets or sets the direction of shipment to use when filtering the results.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public DirectionOfShipmentEnum DirectionOfShipment { get; set; }

        /// <summary>
        /// Gets or sets the declaration level to use when filtering the results.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public DeclarationLevelEnum DeclarationLevel { get; set; }
    }
}
