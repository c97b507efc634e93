/*
 * Creates the query token manager for one instance context from the QueryTokenManager
 * configuration section, and disposes it when resources are cleared. The type named in
 * configuration is loaded by reflection, given the page size and time to live, and initialised
 * before the extension is usable.
 */
using System;
using System.Configuration;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Common.Session;

namespace CYRETIX.Sequoia.Service.Common.QueryToken
{
    public class QueryTokenManagerExtension : IQueryTokenExtension, IClearResources
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
        public IQueryTokenManager QueryTokenManager { get; set; }

        public QueryTokenManagerExtension()
        {
            try
            {
                var configuration = (QueryTokenManagerConfiguration)ConfigurationManager.GetSection("QueryTokenManager");
                // Creates a first instance from the assembly and type names, then a second one
                // from that object's runtime type; the second instance is the one kept.
                var handle = Activator.CreateInstance(configuration.AssemblyName, configuration.TypeName);
                QueryTokenManager = (IQueryTokenManager) Activator.CreateInstance(handle.Unwrap().GetType());
                QueryTokenManager.PageSize = configuration.PageSize;
                QueryTokenManager.TimeToLive = configuration.TimeToLive;
                QueryTokenManager.Initialise();
            }
            catch (Exception e)
            {
                // Construction failures are logged and rethrown, so the initializer never adds an
                // extension whose manager failed to build.
                Logger.Error("Unable to Create Query Token Manager", e);
                throw;
            }
        }

        #region Implementation of ISessionExtension

        public void Attach(InstanceContext owner)
        {
            Logger.Debug("A QueryTokenManagerExtension has been attached to the InstanceContext");
        }

        public void Detach(InstanceContext owner)
        {
            Logger.Debug("A QueryTokenManagerExtension has been detached from the InstanceContext");
        }

        #endregion Implementation of ISessionExtension

        #region Implementation of IClearResources

        public void ClearResources()
        {
            QueryTokenManager?.Dispose();
        }
        #endregion
    }
}
