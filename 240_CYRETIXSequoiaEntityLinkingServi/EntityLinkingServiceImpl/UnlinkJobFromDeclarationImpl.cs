// Written for the build from its caller (Sequoia/Service/.../EntityLinkingService.cs): unlinks the job of a declaration, audited to the caller's user.
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;

namespace CYRETIX.Sequoia.EntityLinkingService.EntityLinkingServiceImpl
{
    /// <summary>
    /// Serves one request kind using the data provider and credential given at construction; each
    /// unlink is attributed to the credential's UserId.
    /// </summary>
    internal class UnlinkJobFromDeclarationImpl
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IEntityLinkingDataProvider m_DataProvider;
        private readonly ICredential m_Credential;

        public UnlinkJobFromDeclarationImpl(IEntityLinkingDataProvider dataProvider, ICredential credential)
        {
            m_DataProvider = dataProvider;
            m_Credential = credential;
        }

        /// <summary>
        /// Returns an empty response, so success is signalled only by no exception being thrown.
        /// </summary>
        internal UnlinkJobFromDeclarationResponse UnlinkJobFromDeclaration(UnlinkJobFromDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Unlinking the Job of Declaration [{0}]", request.DeclarationId));
            // Only the declaration id is sent and no job id is read from the request, so which
            // link is removed is decided by the data provider from the declaration alone.
            m_DataProvider.UnlinkJobFromDeclaration(request.DeclarationId, m_Credential.UserId);
            return new UnlinkJobFromDeclarationResponse();
        }
    }
}
