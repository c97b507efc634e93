/*
 * Adapts CRM product and account calls between domain objects and the CRM service client's DTOs.
 * Reads convert the returned DTOs to domain objects through the domain entities provider. Writes
 * copy each product's matching properties into a new DTO with ValueInjecter, stamp the audit time
 * and the current credential's user id, and make one service call per item. Failures in the
 * create, update and delete loops are logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers;
using Microsoft.Practices.Unity;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.Crm.ServiceFacade
{
    public class CrmProductServiceFacade : ICrmProductServiceFacade
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ICrmServiceClient m_CrmServiceClient;
        /// <summary>
        /// Each instance gets its logger from a new factory, named for this type.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(typeof(CrmProductServiceFacade));
        private readonly ICredentialService m_CredentialService;

        public CrmProductServiceFacade(IDomainEntitiesProvider domainEntitiesProvider,
                                       IUnityContainer unityContainer,
                                       ICrmServiceClient crmServiceClient,
                                       ICredentialService credentialService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_UnityContainer = unityContainer;
            m_CrmServiceClient = crmServiceClient;
            m_CredentialService = credentialService;
        }

        public IList<ICrmProductSummary> GetProductList(ISequoiaQuery query, string lastRetrievedKey)
        {
            // The query is cast to SequoiaQuery before conversion to a DTO, so other ISequoiaQuery
            // implementations throw here; lastRetrievedKey is passed to the service unchanged.
            var productDtos = m_CrmServiceClient.GetProductList(((SequoiaQuery)query).ToDto(), lastRetrievedKey);

            return productDtos
                .Select((CrmProductSummaryDto dto) => dto.ToDomain(m_DomainEntitiesProvider))
                .ToList();
        }

        public void CreateProducts(IList<ICrmProduct> products)
        {
            try
            {
                // Products are sent one at a time, so an exception stops the loop with the earlier
                // products already created.
                foreach (var product in products)
                {
                    CrmProductDto newDto = new CrmProductDto();
                    newDto.InjectFrom(product);
                    // Stamped with local machine time, not UTC.
                    newDto.CreatedOn = DateTime.Now;
                    newDto.CreatedBy = m_CredentialService.GetCredential().UserId;
                    m_CrmServiceClient.CreateProduct(newDto);
                }
            }
            catch (Exception e)
            {
                m_Logger.ErrorFormat("Failed to Create Product", e);
                // A bare throw rethrows the original exception with its stack trace intact.
                throw;
            }
        }

        public void DeleteProducts(IList<Guid> products)
        {
            try
            {
                // Each id is deleted in its own call; a failure leaves the earlier deletions in
                // place.
                foreach (var id in products)
                {
                    m_CrmServiceClient.DeleteProduct(id);
                }
            }
            catch(Exception e)
            {
                m_Logger.ErrorFormat("Failed to Delete Product", e);
                throw;
            }
        }

        public void UpdateProducts(IList<ICrmProduct> products)
        {
            try
            {
                foreach (var product in products)
                {
                    var dto = new CrmProductDto();
                    dto.InjectFrom(product);
                    // The update is keyed by ProductId, set from the domain Id after injection so
                    // it holds that value whatever the injection copied.
                    dto.ProductId = product.Id;
                    dto.ModifiedOn = DateTime.Now;
                    // The modifying user is read from the credential on each iteration.
                    dto.ModifiedBy = m_CredentialService.GetCredential().UserId;
                    m_CrmServiceClient.UpdateProduct(dto);
                }
            }
            catch(Exception e)
            {
                m_Logger.ErrorFormat("Failed to Update Product",e);
                throw;
            }
        }

        public ICrmProduct GetProduct(GetProductRequest request)
        {
            var crmProductDto = m_CrmServiceClient.GetProduct(request);
            // A null DTO from the service becomes a null result instead of a conversion call.
            if (crmProductDto == null)
            {
                return null;
            }
            return crmProductDto.ToDomain(m_DomainEntitiesProvider);
        }

        public IAccount GetAccountMatchingShortCode(GetAccountMatchingShortcodeRequest request)
        {
            // The response is unwrapped to its Account DTO before conversion to a domain account.
            return m_CrmServiceClient.GetAccountMatchingShortCode(request).Account.ToDomain(m_DomainEntitiesProvider);
        }
    }
}
