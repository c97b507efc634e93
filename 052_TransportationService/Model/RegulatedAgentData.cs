/*
 * Flat data record for a regulated agent linked to a consignment security declaration through its
 * ID, with a display order for placing it among that declaration's agents.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.TransportationService.Model
{
    public class RegulatedAgentData : IRegulatedAgentData
    {
        public Guid RegulatedAgentId { get; set; }
        public Guid ConsignmentSecurityDeclarationId { get; set; }
        public Guid RegulatedEntityCategoryId { get; set; }
        public string Country { get; set; }
        public string Identity { get; set; }
        public DateTime ExpiryDate { get; set; }
        public int DisplayOrder { get; set; }
    }
}
