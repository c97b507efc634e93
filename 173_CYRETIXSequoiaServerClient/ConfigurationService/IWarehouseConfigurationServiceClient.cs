/*
 * Declares calls for customs warehouse authorisations, keyed by authorisation code, and their
 * sites, keyed by site short code. GetAllSitesForAuthorisation ties the two by listing the sites
 * of one authorisation.
 */
using System.Collections.Generic;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Server.Client.ConfigurationService
{
    /// <summary>
    /// Wrapper for the proxy. Each method wraps a proxy call.
    /// </summary>
    public interface IWarehouseConfigurationServiceClient : IServiceClient
    {
        IList<IAuthorisation> GetAllAuthorisations();
        IAuthorisation GetAuthorisation(string warehouseAuthorisationCode);
        void UpdateAuthorisation(IAuthorisation authorisation);
        /// <summary>
        /// The Create calls return the created entity, while the Update calls return nothing.
        /// </summary>
        IAuthorisation CreateAuthorisation(IAuthorisation authorisation);
        IList<ISite> GetAllSitesForAuthorisation(string authorisationCode);
        ISite GetSite(string warehouseSiteShortCode);
        void UpdateSite(ISite site);
        ISite CreateSite(ISite site);
    }
}
