/*
 * Acts as the WCF service authorization manager: for each incoming call it finds the authorization
 * provider registered for the hosting service type and lets that provider decide. The providers
 * and the domain entities provider are resolved from Unity once, in the constructor, so providers
 * registered later are not seen. Services with no matching provider are let through. An unknown
 * service type, an empty operation name or any exception denies access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Common.Extensions;
using Microsoft.Practices.Unity;
using System.ServiceModel;
using System.Reflection;

namespace CYRETIX.Sequoia.Service.Common.Authorization
{
    public class SequoiaServiceAuthorizationManager : ServiceAuthorizationManager
    {
        private readonly List<IAuthorizationProvider> m_AuthorizationProviders;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly AuthorizationInfoBuilder m_AuthorizationInfoBuilder;

        public SequoiaServiceAuthorizationManager(IUnityContainer unityContainer)
        {
            // Materialized into a list so every call scans the same snapshot; list order decides
            // which provider wins when several share a service type name.
            m_AuthorizationProviders = unityContainer.ResolveAll<IAuthorizationProvider>().ToList();
            m_DomainEntitiesProvider = unityContainer.Resolve<IDomainEntitiesProvider>();
            m_AuthorizationInfoBuilder = new AuthorizationInfoBuilder(m_DomainEntitiesProvider);
        }

        public override bool CheckAccess(OperationContext operationContext)
        {
            try
            {
                var serviceName = operationContext.GetServiceTypeName();

                if (string.IsNullOrEmpty(serviceName))
                {
                    serviceName = "UNKNOWN";
                    Logger.Error(_ => _.Message("An error ocurred while determining access for the current OperationContext on service:[{0}]. Access denied.", serviceName));
                    return false;
                }
                
                // Service type names are compared case-insensitively, and the first matching
                // provider is used.
                var authorizationProvider = m_AuthorizationProviders.FirstOrDefault(it => it.ServiceTypeName.Equals(serviceName, StringComparison.OrdinalIgnoreCase));

                if (authorizationProvider == null)
                {
                    // When no provider is registered for this service, the call is not checked and
                    // access is granted.
                    return true;
                }
                  
                var authorizationInfo = m_AuthorizationInfoBuilder.GetAuthorizationInfo(operationContext);

                // An empty name comes from a missing or unreadable Action header, or one ending in
                // '/'. The call is refused before any provider sees it.
                if (string.IsNullOrEmpty(authorizationInfo.OperationName))
                {
                    return false;
                }

                return authorizationProvider.Authorize(authorizationInfo);
            }
            catch (Exception ex)
            {
                Logger.Error(_ => _.Message("An error ocurred while determining access for the current OperationContext").Exception(ex));
                return false;
            }
        }

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService((System.Reflection.MethodBase.GetCurrentMethod().DeclaringType));
    }
}
