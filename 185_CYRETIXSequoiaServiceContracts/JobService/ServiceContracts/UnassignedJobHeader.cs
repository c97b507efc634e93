/*
 * Service-side form of one job header not linked to a shipment or agent inventory. Its members
 * match UnassignedJobHeaderDto in name and type, with no serialization attributes.
 */
using System;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts
{
    public class UnassignedJobHeader
    {
        public Guid JobHeaderId { get; set; }
        public string Consignee { get; set; }
        public string Consignor { get; set; }
        public string Customer { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public int? Packages { get; set; }
        public string Reference { get; set; }
        public DateTime CreatedOn { get; set; }
        public string GoodsDescription { get; set; }
        public string CommunityTransitStatus { get; set; }
    }
}
