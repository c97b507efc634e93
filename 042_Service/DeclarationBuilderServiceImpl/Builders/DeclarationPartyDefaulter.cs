/*
 * Adds customs statements and documents to built declarations, based on one trade party of each
 * declaration. For every response that has a declaration, the declaration type code picks the
 * party: codes starting with "E" use the consignor, all others use the consignee. That party's
 * ShortCode is passed first to AddAiStatementsImpl and then to AddDocumentsImpl. Both helpers
 * share one CRM client that is created on first use. The list passed in is changed in place and
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.Builders
{
    public class DeclarationPartyDefaulter : IDeclarationBuilder, IDeclarationBuildup
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Holds the cached CRM client; it stays null until CrmServiceClient is first read.
        /// </summary>
        private ICrmServiceClient m_CrmServiceClient;

        public int Priority
        {
            get
            {
                return 420;
            }
        }

        private ICrmServiceClient CrmServiceClient
        {
            // Creates the client through the factory on first access, then reuses it for the rest
            // of this instance's life.
            get { return m_CrmServiceClient ?? (m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>()); }
        }

        public DeclarationPartyDefaulter(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public IList<IBuildDeclarationResponse> BuildUpDeclaration(IList<IBuildDeclarationResponse> declarationDetails,
                                                               IDeclarationBuilderInformation builderInformation,
                                                               IDictionary<string, object> context)
        {
            // Responses with a null Declaration are skipped, and the same list object is returned,
            // so callers see the additions made to its declarations.
            foreach (var declarationItem in declarationDetails.Where(x => x.Declaration != null))
                PopulateDeclaration(declarationItem, context);

            return declarationDetails;
        }

        private void PopulateDeclaration(IBuildDeclarationResponse declarationResponse,
                                     IDictionary<string, object> context)
        {
            // The prefix test ignores case, so a code such as "EXP" or "exp" takes the consignor
            // branch and "IMP" takes the consignee branch.
            if (declarationResponse.Declaration.DeclarationType.Code.StartsWith("E", StringComparison.InvariantCultureIgnoreCase))
            {
                // When the chosen party is missing, nothing is added to this declaration.
                if (declarationResponse.Declaration.Consignor == null)
                    return;
                // Statements are populated before documents, and both use the same party
                // ShortCode; each call builds new helper instances that share the cached CRM
                // client.
                new AddAiStatementsImpl(CrmServiceClient, m_DomainEntitiesProvider).PopulateAiStatements(declarationResponse, declarationResponse.Declaration.Consignor.ShortCode);
                new AddDocumentsImpl(CrmServiceClient, m_DomainEntitiesProvider).PopulateDocuments(declarationResponse, declarationResponse.Declaration.Consignor.ShortCode);
            }
            else
            {
                 if (declarationResponse.Declaration.Consignee == null)
                    return;
                new AddAiStatementsImpl(CrmServiceClient, m_DomainEntitiesProvider).PopulateAiStatements(declarationResponse, declarationResponse.Declaration.Consignee.ShortCode);
                new AddDocumentsImpl(CrmServiceClient, m_DomainEntitiesProvider).PopulateDocuments(declarationResponse, declarationResponse.Declaration.Consignee.ShortCode);
            }
        }
    }
}
