/*
 * Base for per-service authorization providers that pass each call to the operation provider
 * listing its operation name, falling back to a fixed allow or deny default. Subclasses pass the
 * full service type name that the authorization manager matches on.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Service.Common.Authorization
{
    public abstract class ServiceAuthorizationProviderBase : IAuthorizationProvider
    {
        public string ServiceTypeName { get; private set; }

        public List<IOperationAuthorizationProvider> OperationAuthorizationProviders { get; set; }

        private readonly ServiceAuthorizationBehaviorDefault m_ServiceAuthorizationBehavior;

        protected ServiceAuthorizationProviderBase( string serviceTypeName, ServiceAuthorizationBehaviorDefault serviceAuthorizationBehavior)
        {
            ServiceTypeName = serviceTypeName;
            m_ServiceAuthorizationBehavior = serviceAuthorizationBehavior;
            OperationAuthorizationProviders = new List<IOperationAuthorizationProvider>();
        }

        public bool Authorize(AuthorizationInfo authorizationInfo)
        {
            // The list is publicly settable and may be null, in which case every operation gets
            // the service default.
            if (OperationAuthorizationProviders == null)
            {
                return m_ServiceAuthorizationBehavior == ServiceAuthorizationBehaviorDefault.Allow;
            }

            // The first operation provider whose names contain the called operation wins.
            // Operations listed by none get the default: with Allow they pass, and with any other
            // value they are refused.
            var operationAuthorizationProvider = OperationAuthorizationProviders.FirstOrDefault(it => it.OperationNames.Contains(authorizationInfo.OperationName));

            if (operationAuthorizationProvider == null)
            {
                return m_ServiceAuthorizationBehavior == ServiceAuthorizationBehaviorDefault.Allow;
            }

            return operationAuthorizationProvider.Authorize(authorizationInfo);
        }
    }
}
