/*
 * Answers global searches for an ICS declaration by its local reference number (LRN).
 * CanSearchString accepts only short uppercase alphanumeric strings. Search queries the
 * declaration service for that LRN, keeps the first match and turns it into one container-resolved
 * result, with the declaration status description as its comments. The service client is created
 * on first use and reused afterwards, and every failure is logged and then rethrown.
 */
namespace CYRETIX.Sequoia.Client.Ics.GlobalSearchProviders
{
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Text.RegularExpressions;

    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Service.Contracts;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;

    using Microsoft.Practices.Unity;

    internal class IcsDeclarationLrnSearchProvider : IReferenceSearchProvider
    {
        private IIcsDeclarationServiceClient m_IcsDeclarationServiceClient;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IUnityContainer m_UnityContainer;
        private readonly ISequoiaEntityLookupService m_LookupService;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private IIcsDeclarationServiceClient IcsDeclarationServiceClient
        {
        // The first read asks the factory for the client and caches it in the field, so later
        // searches reuse the same client.
        get { return m_IcsDeclarationServiceClient ?? (m_IcsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IIcsDeclarationServiceClient>()); }
        }

        /// <summary>
        /// IcsDeclarationLrnSearchProvider contructor
        /// </summary>
        /// <param name="serviceClientFactory">ServiceClientFactory instance</param>
        /// <param name="unityContainer">UnityContainer instance</param>
        /// <param name="lookupService">ISequoiaEntityLookupService instance</param>
        public IcsDeclarationLrnSearchProvider(IServiceClientFactory serviceClientFactory, IUnityContainer unityContainer, ISequoiaEntityLookupService lookupService)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_UnityContainer = unityContainer;
            m_LookupService = lookupService;
        }

        public bool CanSearchString(string searchString)
        {
            // Only 1 to 20 characters, all uppercase A to Z or digits, match: "ABC123" passes,
            // while "abc123" and any 21-character string fail; a null string makes Regex.IsMatch
            // throw.
            return Regex.IsMatch(searchString, @"^[A-Z0-9]{1,20}$");
        }

        public IEnumerable<ISearchProviderResult> Search(string searchString)
        {
            var results = new List<ISearchProviderResult>();
            Logger.Debug(log => log.Message("About to invoke Ics Declaration service to get Ics declaration with LRN: [{0}]", searchString));

            try
            {
                // The search string is placed inside a quoted LocalReferenceNumber condition; if
                // several declarations match, only the first is used.
                var icsDeclarationInformation = IcsDeclarationServiceClient
                    .GetIcsDeclarations(new SequoiaQuery($"LocalReferenceNumber = '{searchString}'")).FirstOrDefault();

                // No match returns the empty list rather than null, so callers can always
                // enumerate the result.
                if (icsDeclarationInformation == null)
                {
                    Logger.Debug(log => log.Message("No matching ics declaration was located with LRN: [{0}] ", searchString));

                    return results;
                }

                // The result is resolved from the container so that its constructor receives the
                // event aggregator it needs for OpenResult.
                var icsDeclarationResult = m_UnityContainer.Resolve<IcsDeclarationSearchProviderResult>();

                icsDeclarationResult.LocalReferenceNumber = icsDeclarationInformation.LocalReferenceNumber;
                // Reference shows the same LRN as LocalReferenceNumber; OpenResult publishes the
                // LocalReferenceNumber copy.
                icsDeclarationResult.Reference = icsDeclarationInformation.LocalReferenceNumber;
                icsDeclarationResult.Description = $"Entry Summary Declaration (ICS2)";
                
                // The status is looked up by its code; when no lookup row matches, Comments stays
                // null through the null-conditional access.
                var declarationStatusLookup = m_LookupService.GetSingleLookup<IIcsDeclarationStatusLookup>($"Code = {icsDeclarationInformation.StatusCode}");
                icsDeclarationResult.Comments = declarationStatusLookup?.Description;

                results.Add(icsDeclarationResult);
            }
            catch (Exception e)
            {
                Logger.Error(log => log
                    .Message("Unexpected error occurred while fetching search results for Ics declaration with LRN: [{0}]. See error logs",
                        searchString)
                    .Exception(e));

                // The exception is logged and then rethrown with its stack trace kept, so callers
                // never get a partial list on failure.
                throw;
            }

            return results;
        }
    }
}
