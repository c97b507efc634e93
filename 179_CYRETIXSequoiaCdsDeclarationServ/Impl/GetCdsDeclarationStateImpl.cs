/*
 * Returns the current CDS declaration state for a local reference number as a domain entity, or
 * null when none is available. It first reads a JSON string from the cache service and falls back
 * to the Helios Gateway service on a miss, caching a gateway reply only if it looks like a JSON
 * object. The string is deserialized into a HeliosCdsDeclarationState and copied field by field
 * onto a new ICdsDeclarationState from the domain entities provider. Errors are converted into the
 * entity's error list. Tax details are attached only after the matching stored declaration is
 * found through the data provider.
 */
#region Usings
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.CdsDeclarationService.CdsMessageImplementation;
using CYRETIX.Sequoia.CdsDeclarationService.Model;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using Newtonsoft.Json;
#endregion

namespace CYRETIX.Sequoia.CdsDeclarationService.Impl
{
    /// <summary>
    /// Holds no per-call state beyond its injected collaborators, so one instance can serve
    /// repeated lookups.
    /// </summary>
    internal class GetCdsDeclarationStateImpl
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ICacheServiceClient m_CacheServiceClient;
        private readonly IHeliosGatewayServiceClient m_HeliosGatewayServiceClient;
        private readonly ICdsDeclarationDataProvider m_DataProvider;

        public GetCdsDeclarationStateImpl(IDomainEntitiesProvider domainEntitiesProvider, ICacheServiceClient cacheServiceClient, IHeliosGatewayServiceClient heliosGatewayServiceClient, ICdsDeclarationDataProvider dataProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_CacheServiceClient = cacheServiceClient;
            m_HeliosGatewayServiceClient = heliosGatewayServiceClient;
            m_DataProvider = dataProvider;
        }

        /// <summary>
        /// Returns null when neither the cache nor Helios yields a usable string. JSON parsing is
        /// not wrapped, so a malformed cached or gateway string throws to the caller.
        /// </summary>
        internal ICdsDeclarationState GetDeclarationState(string localReferenceNumber)
        {
            var declarationStateString = GetCdsDeclarationStateFromCacheOrHelios(localReferenceNumber);
            if (string.IsNullOrEmpty(declarationStateString))
            {
                Logger.Info(_ => _.Message("Empty DeclarationState response from Helios Gateway service Local reference Number : [{0}]", localReferenceNumber));
                return null;
            }

            // Unspecified zone handling keeps parsed timestamps as written instead of converting
            // them to local time. The quoted 'T' and 'Z' in the format are matched as literal
            // characters.
            const DateTimeZoneHandling ignoreZoneInformation = DateTimeZoneHandling.Unspecified;
            const string certificateFormatDate = "yyyyMMdd'T'HHmmss'Z'";
            //Convert response to cds declaration state
            var jsonSerializerSettings = new JsonSerializerSettings { DateTimeZoneHandling = ignoreZoneInformation, DateFormatString = certificateFormatDate };
            var msgDeclarationState = JsonConvert.DeserializeObject<HeliosCdsDeclarationState>(declarationStateString, jsonSerializerSettings);

            return MapHeliosCdsDeclarationStateToDomain(localReferenceNumber, msgDeclarationState);
        }

        private ICdsDeclarationState MapHeliosCdsDeclarationStateToDomain(string localReferenceNumber,
            HeliosCdsDeclarationState importDeclarationState)
        {

            // The entity comes from the provider rather than being built directly; any property
            // not assigned below keeps whatever default the provider gives it.
            var cdsDecStateOfResponse = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationState>();

            cdsDecStateOfResponse.DeclarationCdsStatusDescription = importDeclarationState.DeclarationStatusDescription;
            cdsDecStateOfResponse.Accepted = importDeclarationState.Accepted;
            cdsDecStateOfResponse.Registered = importDeclarationState.Registered;
            cdsDecStateOfResponse.Released = importDeclarationState.Released;
            cdsDecStateOfResponse.Departed = importDeclarationState.Departed;
            cdsDecStateOfResponse.Invalidated = importDeclarationState.Invalidated;
            cdsDecStateOfResponse.Cleared = importDeclarationState.Cleared;
            cdsDecStateOfResponse.Locked = importDeclarationState.Locked;
            cdsDecStateOfResponse.ActionRequired = importDeclarationState.ActionRequired;
            cdsDecStateOfResponse.Paused = importDeclarationState.Paused;
            cdsDecStateOfResponse.HasErrors = importDeclarationState.HasErrors;
            cdsDecStateOfResponse.DocumentaryCheckRequired = importDeclarationState.DocumentaryCheckRequired;
            cdsDecStateOfResponse.AmendmentSent = importDeclarationState.AmendmentSent;
            cdsDecStateOfResponse.Simplified = importDeclarationState.Simplified;
            cdsDecStateOfResponse.PhysicalCheckRequired = importDeclarationState.PhysicalCheckRequired;
            cdsDecStateOfResponse.CancellationSent = importDeclarationState.CancellationSent;
            cdsDecStateOfResponse.SupplementaryDeclarationRequired = importDeclarationState.SupplementaryDeclarationRequired;
            cdsDecStateOfResponse.DefraCheckRequired = importDeclarationState.DefraCheckRequired;
            cdsDecStateOfResponse.RequiresPostClearanceAction = importDeclarationState.RequiresPostClearanceAction;
            cdsDecStateOfResponse.MovementReferenceNumber = importDeclarationState.MovementReferenceNumber;

            // These two values are copied without any check, unlike the timestamps below.
            cdsDecStateOfResponse.LastNotificationMessageReceived = importDeclarationState.LastNotificationMessageReceived;
            cdsDecStateOfResponse.Finalised = importDeclarationState.Finalised;

            // DateTime.MinValue is what a non-nullable DateTime holds when the JSON has no such
            // field, so the copy is skipped and the entity keeps its own value.
            if (importDeclarationState.ResponseDateTimeUtc != DateTime.MinValue)
                cdsDecStateOfResponse.ResponseDateTimeUtc = importDeclarationState.ResponseDateTimeUtc;
            if (importDeclarationState.StatusDateTimeUtc != DateTime.MinValue)
                cdsDecStateOfResponse.StatusDateTimeUtc = importDeclarationState.StatusDateTimeUtc;

            //Errors
            var msgErrors = importDeclarationState.Errors;
            // Stays null when the response has no errors, so the entity's error list is left unset
            // rather than emptied.
            ICdsNotificationMessageErrors errors = null;

            if (msgErrors != null)
            {
                errors = Sequoia.Service.Contracts.MessageProcessingService.Mappers.Cds.CdsDeclarationMessageResponseMapper.ToDomain(msgErrors, m_DomainEntitiesProvider);
            }

            // Checked separately because the shared mapper's result is used as is and may itself
            // be null.
            if (errors != null)
            {
                //Add Error Details
                AddErrorDetailsToCdsDeclarationState(errors, cdsDecStateOfResponse);
            }

            //Get tax details
            var cdsTaxDetails = importDeclarationState.CdsTaxDetails;
            // As with errors, tax mapping happens only when the response carries tax details.
            ICdsTaxDetails taxDetails = null;

            if (cdsTaxDetails != null)
            {
                taxDetails = Sequoia.Service.Contracts.MessageProcessingService.Mappers.Cds.CdsDeclarationMessageResponseMapper.ToDomain(cdsTaxDetails, m_DomainEntitiesProvider);
            }

            // Tax attachment also needs a database lookup, so it is skipped entirely when no tax
            // details were mapped.
            if (taxDetails != null)
            {
                //Add tax details
                AddTaxDetailsToCdsDeclarationState(localReferenceNumber, cdsDecStateOfResponse, taxDetails);

            }

            return cdsDecStateOfResponse;
        }


        private string GetCdsDeclarationStateFromCacheOrHelios(string localReferenceNumber)
        {
            // Each LRN gets its own entry, e.g. LRN "ABC123" gives the key
            // "CdsDeclarationState_ABC123".
            var cdsDeclarationStateCacheKey = string.Format("CdsDeclarationState_{0}", localReferenceNumber);
            Logger.Debug(_ => _.Message("Invoking cache service to get CDS declaration state with key: [{0}]", cdsDeclarationStateCacheKey));
            var declarationStateString = m_CacheServiceClient.Get(cdsDeclarationStateCacheKey);
            // A null or empty cache value counts as a miss and triggers the gateway call.
            if (string.IsNullOrEmpty(declarationStateString))
            {
                Logger.Debug(_ => _.Message("No CDS declaration stored in cache. About to invoke Helios Gateway service to get DeclarationState for Local reference Number : [{0}]", localReferenceNumber));
                declarationStateString = m_HeliosGatewayServiceClient.GetDeclarationState(localReferenceNumber);
                // Only a non-empty reply starting with "{" is cached and returned. Any other reply
                // returns null without caching, so the next call asks Helios again.
                if (!String.IsNullOrEmpty(declarationStateString) && declarationStateString.StartsWith("{"))
                {
                    Logger.Debug(_ => _.Message("Invoking cache service to store CDS declaration state with key: [{0}]", cdsDeclarationStateCacheKey));
                    // The reply is stored for one day. Until then, later calls for this LRN are
                    // answered from the cache and do not reach Helios.
                    m_CacheServiceClient.Put(cdsDeclarationStateCacheKey, declarationStateString,TimeSpan.FromDays(1));
                }
                else
                {
                    return null;
                }
            }
            return declarationStateString;
        }

        private void AddErrorDetailsToCdsDeclarationState(ICdsNotificationMessageErrors errors, ICdsDeclarationState cdsDeclarationState)
        {
            // Errors go through two steps: the domain errors are turned into notification error
            // data, and GetErrorsFromNotificationMessageImpl then builds the list. The list
            // replaces any errors already on the entity.
            var cdsEmrfMessageMapper = new MessageNotification.CdsNotificationMessageMapper();
            var errorsData = cdsEmrfMessageMapper.GetNotificationMessageErrorsData(errors);
            cdsDeclarationState.Errors = new GetErrorsFromNotificationMessageImpl(m_DomainEntitiesProvider).GetErrorsFromMessage(errorsData).ToList();

        }

        /// <summary>
        /// Tax figures are correlated with the stored declaration, so this method needs both the
        /// mapped tax details and the declaration saved under the same LRN.
        /// </summary>
        private void AddTaxDetailsToCdsDeclarationState(string localReferenceNumber, ICdsDeclarationState cdsDeclarationState, ICdsTaxDetails domainTaxDetails)
        {

            Logger.Debug(_ => _.Message("Invoking Data provider to get CDS declaration ID for LRN: [{0}]", localReferenceNumber));
            var declarationId = m_DataProvider.GetCdsDeclarationIdMatchingLrn(localReferenceNumber);

            // With no stored declaration, Tax stays unset and only a warning is logged. The rest
            // of the state is still returned.
            if (!declarationId.HasValue)
            {
                Logger.Warn(_ => _.Message("Data provider did not return a CDS declaration for LRN: [{0}]. Unable to map tax information to declarations state", localReferenceNumber));
                return;
            }

            Logger.Debug(_ => _.Message("Invoking Data provider to get CDS declaration with ID: [{0}]", declarationId.Value));
            var declarationData = m_DataProvider.GetDeclaration(declarationId.Value);

            // The correlator combines the response's tax details with the stored declaration data
            // to build the Tax value assigned below.
            var mapper = new DeclarationState.CdsDeclarationStateCorrelator(m_DomainEntitiesProvider);

            cdsDeclarationState.Tax = mapper.CorrelateTaxInformation(domainTaxDetails, declarationData);

        }

        /// <summary>
        /// Static, so all instances share one logger, keyed to this class through reflection on the
        /// static initializer's declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

    }
}
