/*
 * Fetches declaration report data from the declaration service and converts each returned item
 * into a domain report object. The proxy only wraps a service client and a domain entities
 * provider supplied by its constructor. Any failure is logged once with a fixed message and then
 * rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers;

namespace CYRETIX.Sequoia.Client.Customs.UK
{
    #region ClientDeclarationServiceProxy class
    /// <summary>
    /// Client side call to the declaration service.
    /// </summary>
    public class ClientDeclarationServiceProxy : IClientDeclarationServiceProxy
    {
        private readonly IDeclarationServiceClient m_DeclarationServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Shared by all instances and created once in the static initializer, where the current
        /// method's declaring type is this class, so log entries are named after it.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="declarationServiceClient">The Service Client</param>
        /// <param name="domainEntitiesProvider">Provider used to map the returned data to domain entities</param>
        public ClientDeclarationServiceProxy(IDeclarationServiceClient declarationServiceClient,
                                             IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DeclarationServiceClient = declarationServiceClient;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        #endregion

        #region IClientDeclarationServiceProxy Members

        /// <summary>
        /// Obtains the details of declarationIds for import and export
        /// </summary>
        /// <param name="declarationIds">The declarations to report on</param>
        /// <returns>The report data of the declarations</returns>
        public IList<IDeclarationReport> GetDeclarationReportData(IEnumerable<Guid> declarationIds)
        {
            try
            {
                var result = m_DeclarationServiceClient.GetDeclarationReport(new GetDeclarationReportRequest
                                                                                 {
                                                                                     DeclarationIds =
                                                                                         declarationIds.ToList()
                                                                                 }).DeclarationReportItems
                    .Select(declarationReportDto => declarationReportDto.ToDomain(m_DomainEntitiesProvider)).ToList();
                return result;
            }
            catch (Exception ex)
            {
                Logger.Error(x=>x.Message("Unable to fetch a declaration report data").Exception(ex));
                // A bare throw keeps the original exception and its stack trace for the caller
                // after logging.
                throw;
            }
        }


        #endregion

    }
    #endregion
}
