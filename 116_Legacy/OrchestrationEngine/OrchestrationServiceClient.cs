/*
 * Sends InvokeServerProcess requests to the orchestration engine service through a proxy from the
 * ServiceClient base, opened and disposed per call. The entity identifier is mapped to a DTO
 * before sending. One overload takes the user id from the caller. The other reads it from the
 * Credential held by the base class, which the constructor taking an ICredential supplies, and
 * refuses to send without it.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.OrchestrationEngineService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.OrchestrationEngineService.ServiceContracts;
using System.Reflection;

namespace CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine
{
    
    /// <summary>
    /// Client class for communicating with Orchestration Engine service
    /// </summary>
    public class OrchestrationServiceClient : ServiceClient<IOrchestrationEngineServiceEx>,IOrchestrationServiceClient
    {
        #region Fields
        /// <summary>
        /// Static logger shared by all instances, keyed on this class's type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion
        #region Constructors

        public OrchestrationServiceClient(string configurationEndPointName)
            : base(configurationEndPointName)
        {
            Logger.DebugFormat("Creating a new OrchestrationServiceClient using endpoint name:[{0}]", configurationEndPointName);
        }

        /// <summary>
        /// Passes the credential to the base; the three-argument InvokeServerProcess overload needs
        /// it.
        /// </summary>
        public OrchestrationServiceClient(string configurationEndPointName, ICredential credential)
            : base(configurationEndPointName,credential)
        {
            Logger.DebugFormat("Creating a new OrchestrationServiceClient using endpoint name:[{0}]",configurationEndPointName);
        }

        #endregion

        #region InvokeServerProcess Overloads

        /// <summary>
        /// The user id is sent as given, without any check against the credential.
        /// </summary>
        public void InvokeServerProcess(IEntityIdentifier entityIdentifier, string processToInvoke, string client, Guid userId)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.InvokeServerProcess(new InvokeServerProcessRequest { EntityIdentifier = EntityIdentifierDtoMapper.ToDto(entityIdentifier), ProcesstoInvoke = processToInvoke, Client = client, UserId = userId });
            }
        }

        public void InvokeServerProcess(IEntityIdentifier entityIdentifier, string processToInvoke, string client)
        {
            // Checked before any proxy is opened: a missing credential, or one whose UserId is
            // Guid.Empty, throws InvalidPropertyValueException naming Credential, so no request
            // goes out without a user.
            if (Credential == null || Credential.UserId == Guid.Empty)
            {
                throw new InvalidPropertyValueException("Credential");
            }

            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.InvokeServerProcess(new InvokeServerProcessRequest { EntityIdentifier = EntityIdentifierDtoMapper.ToDto(entityIdentifier), ProcesstoInvoke = processToInvoke, Client = client, UserId = Credential.UserId });
            }
        }


        #endregion

    }
}
