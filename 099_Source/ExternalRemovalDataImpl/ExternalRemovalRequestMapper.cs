/*
 * Turns an incoming import external removal data contract into the domain request used by the
 * import process. MapRequest copies the translator and file names as given. It then converts the
 * depositor and site identifiers to domain identifiers and resolves each one to a lookup through
 * the entity lookup service, using an Id filter expression. The result is an instance of a private
 * nested class whose Credential is left unset here for the caller to fill in.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Client.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

namespace CYRETIX.Sequoia.CustomsWarehousingService.ExternalRemovalDataImpl
{
    /// <summary>
    /// Maps the DataContract based ExternalRemovalRequest to the Domain IExternalRemovalRequest
    /// </summary>
    internal class ExternalRemovalRequestMapper
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;

        public ExternalRemovalRequestMapper(IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
        }

        internal IExternalRemovalRequest MapRequest(ImportExternalRemovalDataRequest requestToMap)
        {
            Logger.Debug(x => x.Message("Mapping ImportExternalRemovalDataRequest to an IExternalRemovalRequest"));

            var mappedRequest = new ExternalRemovalRequest();
            mappedRequest.TranslatorName = requestToMap.TranslatorName;
            mappedRequest.FileName = requestToMap.FileName;
            // The depositor identifier must become a domain identifier first, because the lookup
            // filter below is built from its Id.
            var depositorAccountIdentifier = requestToMap.DepositorIdentifier.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message(String.Format("Fetching IAccountLookup for depositor with ID: [{0}]", depositorAccountIdentifier.Id)));
            // The filter is a query string that quotes the id, so an id of 42 produces Id = '42'.
            mappedRequest.Depositor = m_LookupService.GetSingleLookup<IAccountLookup>(String.Format("Id = '{0}'", depositorAccountIdentifier.Id));
            var siteIdentifier = requestToMap.SiteIdentifier.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message(String.Format("Fetching IWarehouseSiteLookup for site with ID: [{0}]", siteIdentifier.Id)));
            // The site is resolved the same way as the depositor, and its WarehouseAuthorisation
            // value is used later when the header is populated.
            mappedRequest.Site = m_LookupService.GetSingleLookup<IWarehouseSiteLookup>(String.Format("Id = '{0}'", siteIdentifier.Id));

            return mappedRequest;
        }

        #region Nested type: ExternalRemovalRequest

        /// <summary>
        /// A plain property bag for the domain request, private so only this mapper creates it.
        /// Credential stays null until the caller assigns it.
        /// </summary>
        private class ExternalRemovalRequest : IExternalRemovalRequest
        {
            #region IExternalRemovalRequest Members

            public IAccountLookup Depositor { get; set; }
            public IWarehouseSiteLookup Site { get; set; }

            public string FileName { get; set; }

            public string TranslatorName { get; set; }

            public ICredential Credential { get; set; }

            #endregion
        }

        #endregion
    }
}
