/*
 * Builds the AuthorizationInfo for a WCF call by pulling the operation name and credential out of
 * the current OperationContext, using the injected domain entities provider to read the
 * credential.
 */
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Service.Common.Extensions;
using System.Reflection;


namespace CYRETIX.Sequoia.Service.Common.Authorization
{
    internal class AuthorizationInfoBuilder
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public AuthorizationInfoBuilder(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Neither extension throws: a failed lookup gives an empty operation name or a null
        /// credential, and callers must handle both.
        /// </summary>
        internal AuthorizationInfo GetAuthorizationInfo(OperationContext operationContext)
        {
            return new AuthorizationInfo
            {
                OperationName = operationContext.GetOperationName(),
                Credential = operationContext.GetCredential(m_DomainEntitiesProvider),
            };
        }

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService((System.Reflection.MethodBase.GetCurrentMethod().DeclaringType));
    }
}
