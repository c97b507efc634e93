/*
 * Builds the client used to talk to the Api service and makes it available to the rest of the
 * program. The client is created from the configuration and callback and logged on with the
 * configured credentials. Only then is it registered as the container's ISequoiaApiServiceClient
 * instance, which IntermediaryMessageProcessor later resolves. Any failure is logged and rethrown
 * to the caller.
 */
using System;
using System.Reflection;
using System.Security.Authentication;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.IntermediaryService.Contracts;
using CYRETIX.Sequoia.Api.IntermediaryService.ServiceClient;

using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.IntermediaryService
{
    public class SequoiaApiServiceClientFactory
    {
        #region Public Methods

        public ISequoiaApiServiceClient CreateSequoiaApiServiceClient(
            ApiIntermediaryConfiguration configuration, SequoiaApiServiceCallback sequoiaApiServiceCallback, 
            IUnityContainer unityContainer)
        {
            try
            {
                ISequoiaApiServiceClient sequoiaApiServiceClient = GetSequoiaApiServiceClient(
                    configuration, sequoiaApiServiceCallback, unityContainer);

                // Logon comes before registration, so a client that fails authentication never
                // becomes resolvable from the container.
                Logon(configuration, sequoiaApiServiceClient);

                unityContainer.RegisterInstance(sequoiaApiServiceClient);

                return sequoiaApiServiceClient;
            }
            catch (Exception ex)
            {
                Logger.Error(
                    "Failed to create a service proxy. No messages can be processed until a connection is established and authenticated.", 
                    ex);
                // Rethrowing with a bare throw keeps the original stack trace.
                throw;
            }
        }

        #endregion

        #region Methods

        private SequoiaApiServiceClient GetSequoiaApiServiceClient(
            ApiIntermediaryConfiguration configuration, SequoiaApiServiceCallback sequoiaApiServiceCallback, 
            IUnityContainer unityContainer)
        {
            return new SequoiaApiServiceClient(sequoiaApiServiceCallback, configuration, unityContainer);
        }

        private void Logon(
            ApiIntermediaryConfiguration configuration, ISequoiaApiServiceClient sequoiaApiServiceClient)
        {
            Logger.Info("Authenticating against Api Service...");

            var authenticationResult = sequoiaApiServiceClient.Logon(
                new SequoiaLogonRequest { UserName = configuration.UserName, Password = configuration.Password });
                
            // A response that arrives but is not authenticated becomes an AuthenticationException
            // carrying the response's debug text. The factory therefore treats it like a
            // connection failure.
            if (!authenticationResult.Authenticated)
            {
                Logger.Warn("Authentication failed. View error logs for details");

                throw new AuthenticationException(
                    string.Format(
                        "Api Service authentication failed using the provided credentials.\r\n LogonResponse:[{0}]", 
                        authenticationResult.ToDebugString()));
            }

            Logger.Info("Authenticated against Api Service");
        }

        #endregion

        #region Static Fields

        private static readonly ILoggingService Logger =
            new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion
    }
}
