/*
 * Declares create, update and read operations for customs warehouse authorisations and their
 * sites, each authorisation and site reachable by a string code or a Guid primary key.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

namespace CYRETIX.Sequoia.Configuration.DataProviders
{
    /// <summary>
    /// Reads and saves the customs warehouse authorisations and their sites
    /// </summary>
    public interface ICustomsWarehousingDataProvider
    {
        /// <summary>
        /// Create returns an IAuthorisation while Update returns nothing, so a caller that needs
        /// the stored object after creating uses the returned one.
        /// </summary>
        IAuthorisation CreateAuthorisation(IAuthorisation authorisationDomainObject);

        void UpdateAuthorisation(IAuthorisation authorisationDomainObject);

        /// <summary>
        /// Authorisations are looked up either by code string or by Guid primary key through these
        /// two overloads.
        /// </summary>
        IAuthorisation GetAuthorisation(string authorisationCode);

        IAuthorisation GetAuthorisation(Guid primaryKey);

        IEnumerable<IAuthorisation> GetAllAuthorisations();

        ISite CreateSite(ISite siteDomainObject);

        void UpdateSite(ISite siteDomainObject);

        ISite GetSite(string siteShortCode);

        ISite GetSite(Guid primaryKey);

        /// <summary>
        /// Sites are listed by the authorisation's string code, not its Guid.
        /// </summary>
        IEnumerable<ISite> GetAllSitesForAuthorisation(string warehouseAuthorisation);
    }
}
