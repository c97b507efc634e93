// Written for the build from its caller (Sequoia/Service/.../EntityLinkingService.cs): links a job to a declaration, audited to the caller's user.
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
    internal class LinkJobToDeclarationImpl
    {
        /// <summary>
        /// Static, so all instances share one logger, named for the declaring type found by
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IEntityLinkingDataProvider m_DataProvider;
        private readonly ICredential m_Credential;

        public LinkJobToDeclarationImpl(IEntityLinkingDataProvider dataProvider, ICredential credential)
        {
            m_DataProvider = dataProvider;
            m_Credential = credential;
        }

        internal LinkJobToDeclarationResponse LinkJobToDeclaration(LinkJobToDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Linking Job [{0}] to Declaration [{1}]", request.JobHeaderId, request.DeclarationId));
            // The argument order here is declaration id first, then job header id, the reverse of
            // the log message above; keep it in step with the data provider's parameter order.
            m_DataProvider.LinkJobToDeclaration(request.DeclarationId, request.JobHeaderId, m_Credential.UserId);
            return new LinkJobToDeclarationResponse();
        }
    }
}
