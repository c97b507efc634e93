/*
 * Calls the orchestration service through channels from the ServiceClient base, opening a
 * disposable proxy for each call and disposing it when the call returns. The request overloads
 * forward one-way WCF messages. StartProcessWithBusinessObjectSummary packs its four arguments
 * into a business object request and routes it through the matching overload.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Server.Client;
using System.Reflection;
using CYRETIX.Sequoia.OrchestrationEngine;

namespace CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine
{
    /// <summary>
    /// Client class for communicating with Orchestration Engine service
    /// </summary>
    public class OrchestrationEngineServiceClient : ServiceClient<IOrchestrationService>, IOrchestrationEngineServiceClient
    {
        #region Fields
        /// <summary>
        /// One static logger shared by all instances, keyed on the type that declares this field.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion
        #region Constructors

        public OrchestrationEngineServiceClient(string configurationEndPointName)
            : base(configurationEndPointName)
        {
            Logger.DebugFormat("Creating a new OrchestrationEngineServiceClient using endpoint name:[{0}]", configurationEndPointName);
        }
        #endregion

        #region  IOrchestrationEngineServiceClient  Members

        public void StartProcess(StartProcessWithWcfObjectRequest request)
        {
            // The using block disposes the proxy even if the call throws, so no channel is left
            // open after a request.
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.StartProcess(request);
            }
        }

        public void StartProcess(StartProcessWithCyretixBusinessObjectRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.StartProcess(request);
            }
        }

       
        public void StartProcess(ISequoiaMessage receivedMessage, string sourceGateway, Guid messageLogId)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.StartProcess(receivedMessage, sourceGateway, messageLogId);
            }
        }


        public void StartProcessWithBusinessObjectSummary(BusinessObjectSummary entity, ProcessUri processUri, string client, Guid userId)
        {
            // Fields map one to one: Client and UserId go into message headers, Entity and
            // ProcessUri into the body.
            StartProcess(new StartProcessWithCyretixBusinessObjectRequest { Entity = entity, ProcessUri = processUri, Client = client, UserId = userId });
        }
 
        #endregion
    }
}
