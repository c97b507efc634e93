/*
 * Wraps the declaration service client. Each call turns its input into a request, sends it to the
 * remote service, and maps the reply back into domain entities using the injected entities
 * provider. Both fields are set once in the constructor and shared by every call. The
 * single-declaration lookup logs and rethrows failures, while the two report lookups log them and
 * still return a list.
 */
using System;
using System.Collections.Generic;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Mappers;

namespace CYRETIX.Sequoia.WorksheetService.Proxies
{
    public class DeclarationServiceProxy : IDeclarationServiceProxy
    {
        public DeclarationServiceProxy(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // The endpoint name comes from Settings; its default is
            // endPointDeclarationServiceNetTcp, so the client uses whatever endpoint configuration
            // carries that name.
            m_RealClientProxy = new DeclarationServiceClient(Properties.Settings.Default.DeclarationServiceEndpointName);
        }

        public IQuanebexRelatedDeclaration GetQuanebexRelatedDeclaration(IQuanebexInventory inventoryRecord)
        {
            Logger.Debug(l => l.Message("About to get a declaration related to an ETFS inventory record with id", inventoryRecord.Id));
            try
            {
                var result = m_RealClientProxy.GetQuanebexRelatedDeclaration(new GetQuanebexRelatedDeclarationRequest {QuanebexInventoryDto = QuanebexInventoryDtoMapper.ToDto(inventoryRecord)});
                // If the reply holds no related declaration, the caller gets null instead of a
                // mapped entity.
                return null != result.QuanebexRelatedDeclaration ? QuanebexRelatedDeclarationDtoMapper.ToDomain(result.QuanebexRelatedDeclaration, m_DomainEntitiesProvider) : null;
            }catch(Exception ex)
            {
                Logger.Error(l => l.Message("An unexpected error occured getting declaration details ").Exception(ex));
                // A bare throw keeps the original stack trace, so the caller must handle the
                // fault.
                throw;
            }
        }

        public IList<IDeclarationHeader> GetDeclarationHeadersForReports(IEnumerable<Guid> declarationPrimaryKeys)
        {
            var resultList = new List<IDeclarationHeader>();
            try
            {
                // The keys are copied into a new list for the request.
                var declarationHeaderInformationResponse = m_RealClientProxy.GetDeclarationHeaderInformation(new GetDeclarationHeaderInformationRequest { DeclarationIds = new List<Guid>(declarationPrimaryKeys)});
                foreach (var declarationHeader in declarationHeaderInformationResponse.DeclarationHeaders)
                {
                    resultList.Add(DeclarationHeaderDtoMapper.ToDomain(declarationHeader, m_DomainEntitiesProvider));
                }
            }
            catch (Exception ex)
            {
                // The failure is swallowed here, so callers cannot tell an error from having no
                // data. If mapping fails partway, headers already added stay in the returned list.
                Logger.Error(l => l.Message("An unexpected error occured getting declaration header details (for reporting)").Exception(ex));
            }
            return resultList;
        }

        public IList<IDeclarationItem> GetDeclarationItemsForReports(IEnumerable<Guid> declaratioItemPrimaryKeys)
        {
            var resultList = new List<IDeclarationItem>();
            try
            {
                var declarationItemInformationResponse = m_RealClientProxy.GetDeclarationItemInformation(new GetDeclarationItemInformationRequest { DeclarationItemIds = new List<Guid>(declaratioItemPrimaryKeys) });
                foreach (var declarationItem in declarationItemInformationResponse.DeclarationItems)
                {
                    resultList.Add(DeclarationItemDtoMapper.ToDomain(declarationItem, m_DomainEntitiesProvider));
                }
            }
            catch (Exception ex)
            {
                // As with headers, errors yield an empty or partial list rather than an exception.
                Logger.Error(l => l.Message("An unexpected error occured getting declaration item details (for reporting)").Exception(ex));
            }
            return resultList;
        }
        /// <summary>
        /// The logger is named after the declaring type, found by reflection when the class is
        /// first used.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        readonly IDeclarationServiceClient m_RealClientProxy;
        readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
    }
}
