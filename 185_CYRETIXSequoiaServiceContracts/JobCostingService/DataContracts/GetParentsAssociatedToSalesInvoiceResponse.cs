/*
 * Response contract listing, as entity identifiers, the parents linked to a requested sales
 * invoice.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetParentsAssociatedToSalesInvoiceResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<EntityIdentifierDto> ParentsIdentifiers { get; set; }

        /// <summary>
        /// Starts the list empty so a fresh response can be filled without a null check; an empty
        /// list still means no parents were found.
        /// </summary>
        public GetParentsAssociatedToSalesInvoiceResponse()
        {
            ParentsIdentifiers = new List<EntityIdentifierDto>();
        }
    }
}
