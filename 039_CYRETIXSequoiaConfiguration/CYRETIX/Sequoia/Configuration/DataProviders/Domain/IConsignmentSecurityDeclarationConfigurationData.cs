/*
 * Per-site consignment security declaration settings, keyed by their own id and a site id: header
 * bytes, regulated agent category code and description, country, identity, and an expiry date that
 * may be absent.
 */
using System;

namespace CYRETIX.Sequoia.Configuration.DataProviders.Domain
{
    public interface IConsignmentSecurityDeclarationConfigurationData
    {
        Guid ConsignmentSecurityDeclarationConfigurationId { get; set; }
        Guid SiteId { get; set; }
        byte[] HeaderContent { get; set; }
        string RegulatedAgentCategoryCode { get; set; }
        string RegulatedAgentCategoryDescription { get; set; }
        string Country { get; set; }
        string Identity { get; set; }
        DateTime? ExpiryDate { get; set; }
    }
}
