/*
 * Answers the Helios country group lookup for the lookup service by fetching the groups from the
 * Helios lookups data provider and returning them in a response object.
 */
namespace CYRETIX.Sequoia.LookupService
{
    using System.ServiceModel;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;

    using Microsoft.Practices.Unity;

    public partial class LookupService : ILookupService
    {
        #region Public Methods

        #region Helios
        public GetHeliosCountryGroupLookupsResponse GetHeliosCountryGroupLookups(
            GetHeliosCountryGroupLookupsRequest request)
        {
            // Logged before the provider call, so the trace shows the call even if the provider
            // throws.
            Logger.Debug("Invoking helios dataprovider GetHeliosCountryGroupLookups");
            // This method does no filtering or conversion; the response holds exactly what the
            // provider returns.
            var response = new GetHeliosCountryGroupLookupsResponse
            { HeliosCountryGroups = m_HeliosLookupsDataProvider.GetHeliosCountryGroupLookups() };
            return response;
        }
        #endregion Helios

        #endregion
    }
}
