/*
 * Finds the user ID for the current service call. It reads the principal from the session's
 * persistence extension, or from the provider's shared SOAP extension when the session has none,
 * then casts its identity to AppIdentity and returns that UserID.
 */
using System;
using System.ServiceModel;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;
using FensaFen.Common.EntityModel;

// ReSharper disable CheckNamespace
namespace CYRETIX.Sequoia.Api.Services
// ReSharper restore CheckNamespace
{
    internal class OperationContextChecker
    {
        internal Guid GetUserIdFromOperationContext(IPersistenceControllerProvider persistenceControllerProvider)
        {
            var extension = OperationContext.Current.InstanceContext.Extensions.Find<IPersistenceManagerSessionExtension>();
            var identity = extension.Principal != null
                                ? extension.Principal.Identity as AppIdentity
                                : persistenceControllerProvider.PersistenceManagerSessionExtension.Principal.Identity as AppIdentity;
            return identity.UserID;
        }
    }
}
