// Written for the build from its caller (Sequoia/Service/.../EntityLinkingService.cs): links an agent inventory to a declaration, audited to the caller's user.
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;

namespace CYRETIX.Sequoia.EntityLinkingService.EntityLinkingServiceImpl
{
    /// <summary>
    /// Serves one request kind using the data provider and credential given at construction; every
    /// link it writes is attributed to that credential's UserId.
    /// </summary>
    internal class LinkAgentInventoryToDeclarationImpl
    {
        /// <summary>
        /// Static, so all instances share one logger, named for the declaring type that reflection
        /// finds when the class is initialized.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IEntityLinkingDataProvider m_DataProvider;
        private readonly ICredential m_Credential;

        public LinkAgentInventoryToDeclarationImpl(IEntityLinkingDataProvider dataProvider, ICredential credential)
        {
            m_DataProvider = dataProvider;
            m_Credential = credential;
        }

        /// <summary>
        /// Returns an empty response, so success is signalled only by no exception being thrown.
        /// </summary>
        internal LinkAgentInventoryToDeclarationResponse LinkAgentInventoryToDeclaration(LinkAgentInventoryToDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Linking AgentInventory [{0}] to Declaration [{1}]", request.AgentInventoryId, request.DeclarationHeaderId));
            // The ids pass straight through unchecked, in the order inventory id, declaration id,
            // user id.
            m_DataProvider.LinkAgentInventoryToDeclaration(request.AgentInventoryId, request.DeclarationHeaderId, m_Credential.UserId);
            return new LinkAgentInventoryToDeclarationResponse();
        }
    }
}
