/*
 * Wraps a remote declaration service client. Domain inputs are turned into request DTOs, and
 * response DTOs are mapped back to domain objects through the injected domain entities provider.
 * The client is built once per proxy from a configured endpoint name. The related-declaration
 * lookup logs any failure and rethrows it. The two report queries log errors and return whatever
 * list they had built, which can be empty or partial.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.QuanebexService.Properties;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Mappers;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace CYRETIX.Sequoia.QuanebexService.Proxies
{
    public class DeclarationServiceProxy : IDeclarationServiceProxy
    {
        private static readonly ILoggingService logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDeclarationServiceClient m_RealClientProxy;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public DeclarationServiceProxy(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // The endpoint name is read from application settings, so pointing at another endpoint
            // needs only a configuration change. The client is held for the proxy's whole
            // lifetime.
            m_RealClientProxy = new DeclarationServiceClient(Settings.Default.DeclarationServiceEndpointName);
        }

        public IQuanebexRelatedDeclaration GetQuanebexRelatedDeclaration(IQuanebexInventory inventoryRecord)
        {
            logger.Debug(x => x.Message("About to get a declaration related to an ETFS inventory record with id", inventoryRecord.Id));

            try
            {
                var response = m_RealClientProxy.GetQuanebexRelatedDeclaration(
                    new GetQuanebexRelatedDeclarationRequest
                    {
                        QuanebexInventoryDto = inventoryRecord.ToDto()
                    });

                // A null declaration in the response yields null rather than an exception, so
                // callers must treat null as meaning no related declaration.
                return response.QuanebexRelatedDeclaration == null ? null : response.QuanebexRelatedDeclaration.ToDomain(m_DomainEntitiesProvider);
            }
            catch (Exception ex)
            {
                logger.Error(
                    x => x.Message("An unexpected error occured getting declaration details ").Exception(ex));

                // A bare throw keeps the original stack trace, so callers still see the failure
                // after it has been logged.
                throw;
            }
        }

        public IList<IDeclarationHeader> GetDeclarationHeadersForReports(IEnumerable<Guid> declarationPrimaryKeys)
        {
            var declarationHeaders = new List<IDeclarationHeader>();

            try
            {
                // The keys are copied into a new List, so the enumerable is read once, while the
                // request is built inside the try.
                var response = m_RealClientProxy.GetDeclarationHeaderInformation(
                    new GetDeclarationHeaderInformationRequest
                    {
                        DeclarationIds = new List<Guid>(declarationPrimaryKeys),
                    });

                // Headers are added one at a time to a list declared outside the try. If a mapping
                // throws part way, the headers already added are kept and returned.
                foreach (var declarationHeader in response.DeclarationHeaders)
                {
                    declarationHeaders.Add(declarationHeader.ToDomain(m_DomainEntitiesProvider));
                }
            }
            catch (Exception ex)
            {
                // The error is swallowed and the empty or partial list is returned, so callers
                // cannot tell a failure from a query that simply matched no headers.
                logger.Error(
                    x => x.Message("An unexpected error occured getting declaration header details (for reporting)")
                    .Exception(ex));
            }

            return declarationHeaders;
        }

        public IList<IDeclarationItem> GetDeclarationItemsForReports(IEnumerable<Guid> declaratioItemPrimaryKeys)
        {
            var declarationItems = new List<IDeclarationItem>();

            try
            {
                var response = m_RealClientProxy.GetDeclarationItemInformation(
                    new GetDeclarationItemInformationRequest
                    {
                        DeclarationItemIds = new List<Guid>(declaratioItemPrimaryKeys),
                    });

                // Follows the same pattern as the header query: items mapped before a failure stay
                // in the returned list.
                foreach (var declarationItem in response.DeclarationItems)
                {
                    declarationItems.Add(declarationItem.ToDomain(m_DomainEntitiesProvider));
                }
            }
            catch (Exception ex)
            {
                logger.Error(
                    x => x.Message("An unexpected error occured getting declaration item details (for reporting)")
                    .Exception(ex));
            }

            return declarationItems;
        }
    }
}
