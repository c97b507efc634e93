/*
 * Looks up one offline export declaration by its unique consignment reference and returns the
 * export messages stored against it as DTOs. The data provider is called twice. The first call
 * finds the declaration, which is turned into a domain object to get its Id. The second call loads
 * the messages for that Id. Each message is mapped from a data object to a domain object and then
 * to a DTO. An unknown reference throws, while a declaration with no messages gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.CdsDeclarationService.Model;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;

namespace CYRETIX.Sequoia.CdsDeclarationService.Impl
{
    public class GetOfflineExportMessagesImpl
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ICdsDeclarationDataProvider m_DataProvider;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;

        /// <summary>
        /// The three dependencies are stored as given and are first used inside
        /// GetCdsOfflineExportMessages.
        /// </summary>
        public GetOfflineExportMessagesImpl(ICdsDeclarationDataProvider dataProvider, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            m_DataProvider = dataProvider;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
        }

        internal IList<CdsOfflineExportMessageDto> GetCdsOfflineExportMessages(string uniqueConsignmentReference)
        {
            Logger.Debug(x => x.Message("Inoking data brovider to Get Cds Offline Export Declaration By Unique Consignment Reference matching: [{0}]", uniqueConsignmentReference));

            var cdsOfflineExportDeclarationDataObject = m_DataProvider.GetCdsOfflineExportDeclarationByUniqueConsignmentReference(uniqueConsignmentReference);

            // An unknown reference is an error rather than an empty result, so a caller can tell a
            // missing declaration apart from one that has no messages.
            if (cdsOfflineExportDeclarationDataObject == null)
            {
                Logger.Error(x => x.Message("Unable to get CDS Messages, can not identify CDS Offline Export Declaration with UCR: [{0}]", uniqueConsignmentReference));
                throw new InvalidOperationException(string.Format("Unable to get CDS offline export declaration messages, can not identify CDS Offline Export Declaration with UCR:[{0}]", uniqueConsignmentReference));
            }

            // The conversion to a domain object is what supplies the Id that keys the message
            // lookup below.
            var cdsOfflineExportDeclaration = cdsOfflineExportDeclarationDataObject.ToDomain(m_DomainEntitiesProvider, m_SequoiaEntityLookupService);

            Logger.Debug(x => x.Message("Invoking data provider to fetch all export OLE messages for OLE declaraion matching UCR: [{0}]", uniqueConsignmentReference));

            var offlineExportMessagesDataObjects = m_DataProvider.GetOfflineExportMessages(cdsOfflineExportDeclaration.Id);

            Logger.Debug(x => x.Message("Found {0} export OLE messages", offlineExportMessagesDataObjects.Count));

            // Returning early skips both mapping passes when the provider finds no messages for
            // the declaration.
            if (!offlineExportMessagesDataObjects.Any())
            {
                //return an empty list
                return new List<CdsOfflineExportMessageDto>();
            }

            var cdsoleDomainObjects = offlineExportMessagesDataObjects.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList();

            if (!cdsoleDomainObjects.Any())
            {
                //return an empty list
                return new List<CdsOfflineExportMessageDto>();
            }

            // Each domain message becomes one DTO in the same order, so the result has one entry
            // per message the provider returned.
            return cdsoleDomainObjects.Select(x => x.ToDto()).ToList();
        }
    }
}
