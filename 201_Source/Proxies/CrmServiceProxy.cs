/*
 * Wraps a CRM service client so that callers work with domain entities rather than request and
 * response objects. Each method builds a request, calls the client, maps any returned DTO to a
 * domain entity through the shared entities provider, and logs then rethrows any exception.
 * GetProduct first turns the customer and optional supplier short codes into account ids through
 * the lookup service, using quoted filter strings.
 */
using System;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Mappers;

namespace CYRETIX.Sequoia.WorksheetService.Proxies
{
    public class CrmServiceProxy : ICrmServiceProxy
    {
        public CrmServiceProxy(IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // The client reads its endpoint name from application settings and receives the same
            // entities provider that the mappers use.
            m_RealClientProxy = new CrmServiceClient(Properties.Settings.Default.CrmServiceEndpointName, domainEntitiesProvider);
            m_LookupService = lookupService;
        }

        public IAccount GetAccount(Guid accountId)
        {
            Logger.Debug(l=>l.Message("About to get account details for id:",accountId));
            try
            {
                var result = m_RealClientProxy.GetAccount(new GetAccountRequest {Id = accountId});
                // A response with no account gives null rather than a mapped entity, so callers
                // must handle null for an unknown id.
                return null != result.Account ? AccountDtoMapper.ToDomain(result.Account, m_DomainEntitiesProvider) : null;
            }
            catch(Exception ex)
            {
                Logger.Error(l=>l.Message("An unexpected error occured getting account details ").Exception(ex));
                // A bare throw rethrows the original exception with its stack trace, after the
                // error has been logged.
                throw;
            }
        }

        public IAccount GetAccount(string shortCode)
        {
            Logger.Debug(l => l.Message("About to get account details using ShortCode:", shortCode));
            try
            {
                var result = m_RealClientProxy.GetAccountMatchingShortCode(new GetAccountMatchingShortcodeRequest {ShortCode = shortCode});
                return null != result.Account ? AccountDtoMapper.ToDomain(result.Account, m_DomainEntitiesProvider) : null;
            }
            catch(Exception ex)
            {
                Logger.Error(l => l.Message("An unexpected error occured getting account details ").Exception(ex));
                throw;
            }
        }


        public ICrmProduct GetProduct(string productCode, string customerShortCode, string supplierShortCode)
        {
            try
            {
                // The short code sits inside a single-quoted filter literal, so it is escaped
                // first. For example, O'Neil becomes the filter ShortCode = 'O''Neil'.
                var customer = m_LookupService.GetSingleLookup<IAccountLookup>(String.Format("ShortCode = '{0}'", QuoteLiteral(customerShortCode)));
                Guid? supplierId = null;
                // The supplier is optional: for a null or empty short code, supplierId stays null
                // and the request is sent without a supplier.
                if (!String.IsNullOrEmpty(supplierShortCode))
                {
                    var supplier = m_LookupService.GetSingleLookup<IAccountLookup>(String.Format("ShortCode = '{0}'", QuoteLiteral(supplierShortCode)));
                    supplierId = supplier.Id;
                }
                Logger.Trace(l => l.Message("Requesting Product with CustomerID [{0}], ProductCode [{1}] and SupplierID [{2}]", customer.Id, productCode, supplierId));
                var result = m_RealClientProxy.GetProduct(new GetProductRequest { CustomerId = customer.Id, ProductCode = productCode, SupplierId = supplierId});
                // A null response maps to a null product instead of being passed to the mapper.
                if (null == result)
                {
                    return null;
                }
                return CrmProductDtoMapper.ToDomain(result, m_DomainEntitiesProvider);
            }
            catch(Exception ex)
            {
                Logger.Error(l => l.Message("An unexpected error occured getting account details ").Exception(ex));
                throw;
            }
        }

        private static string QuoteLiteral(string value)
        {
            // Each single quote is doubled. A null value stays null, and String.Format then writes
            // it as empty text, giving ShortCode = ''.
            return null == value ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// One static logger, tied to the declaring type found by reflection, serves every
        /// instance.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        readonly ICrmServiceClient m_RealClientProxy;
        readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        readonly ISequoiaEntityLookupService m_LookupService;
    }
}
