// Written for the build from its caller (Sequoia/Service/.../EntityLinkingService.cs): unlinks an agent inventory and its job, from
// whichever side the request names (as UnlinkAgentInventoryFromDeclaration does), audited to the caller's user.
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.EntityLinkingService.Proxies;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;

namespace CYRETIX.Sequoia.EntityLinkingService.EntityLinkingServiceImpl
{
    internal class UnlinkAgentInventoryFromJobImpl
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IEntityLinkingDataProvider m_DataProvider;
        private readonly IPublisherServiceProxy m_PublisherServiceProxy;
        private readonly ICredential m_Credential;

        public UnlinkAgentInventoryFromJobImpl(IEntityLinkingDataProvider dataProvider, IPublisherServiceProxy publisherServiceProxy, ICredential credential)
        {
            m_DataProvider = dataProvider;
            m_PublisherServiceProxy = publisherServiceProxy;
            m_Credential = credential;
        }

        internal UnlinkAgentInventoryFromJobResponse UnlinkAgentInventoryFromJob(UnlinkAgentInventoryFromJobRequest request)
        {
            // At least one id is required; with both null the request is rejected here, before
            // logging or any data provider call.
            if (!request.AgentInventoryId.HasValue && !request.JobHeaderId.HasValue) throw new InvalidOperationException("Missing mandatory AgentInventoryID or JobHeaderID");

            Logger.Debug(x => x.Message("Unlinking AgentInventory [{0}] from Job [{1}]", request.AgentInventoryId, request.JobHeaderId));
            // The inventory id takes precedence. Given AgentInventoryId A and JobHeaderId J, only
            // UnlinkAgentInventoryFromJob(A, user) runs and J is ignored; the job-side call is
            // made only when the inventory id is absent.
            if (request.AgentInventoryId.HasValue)
            {
                m_DataProvider.UnlinkAgentInventoryFromJob(request.AgentInventoryId.Value, m_Credential.UserId);
            }
            else
            {
                // JobHeaderId.Value cannot throw here, since the guard above ensures it has a
                // value whenever AgentInventoryId does not.
                m_DataProvider.UnlinkJobFromAgentInventory(request.JobHeaderId.Value, m_Credential.UserId);
            }

            // The response is empty, so success is shown only by no exception being thrown.
            return new UnlinkAgentInventoryFromJobResponse();
        }
    }
}
