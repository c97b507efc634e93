/*
 * Finds the query token manager that belongs to the current operation's instance context. When the
 * extension or its manager is missing, it logs an error and returns null.
 */
using System;
using System.ServiceModel;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Service.Common.QueryToken
{
    public class QueryTokenManagerProvider : IQueryTokenManagerProvider
    {
        #region Implementation of IQueryTokenManagerProvider
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
        public IQueryTokenManager GetQueryTokenManager()
        {
            // Must run inside a service operation, because the instance context comes from
            // OperationContext.Current.
            return GetQueryTokenManager(OperationContext.Current.InstanceContext);
        }

        private IQueryTokenManager GetQueryTokenManager(InstanceContext instanceContext)
        {
            var extension = instanceContext.Extensions.Find<IQueryTokenExtension>();
            if (extension == null)
            {
                Logger.Error("Query Token Extension not found - Methods that depend on paged queries will have limited functionality");
            }
            else if (extension.QueryTokenManager == null)
            {
                Logger.Error("Query Token Manager not found - Methods that depend on paged queries will have limited functionality");
            }
            else
            {
                return extension.QueryTokenManager;
            }
            // Callers get null in both failure cases, so they must handle null rather than expect
            // an exception.
            return null;
        }
        #endregion
    }
}
