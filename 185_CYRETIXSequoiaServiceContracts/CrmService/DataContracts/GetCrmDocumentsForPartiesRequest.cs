namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

    using global::ProtoBuf;

    /// <summary>
    /// Data contract defining a request to retrieve document certificates and authorisations and additional references
    /// for a list of participants.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCrmDocumentsForPartiesRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetCrmDocumentsForPartiesRequest"/> class.
        /// </summary>
        public GetCrmDocumentsForPartiesRequest()
        {
            this.AccountEntityIdentifiers = new List<EntityIdentifierDto>();
        }

        /// <summary>
        /// Gets or sets the list of identifiers for the accounts to retrieve the additional references for.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<EntityIdentifierDto> AccountEntityIdentifiers { get; set; }

        /// <summary>
        /// Gets or sets the direction of shipment to use when filtering the results.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public DirectionOfShipmentEnum DirectionOfShipmentEnum { get; set; }
    }
}
