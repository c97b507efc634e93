/*
 * Takes a query for accepted declarations, maps each criterion to a domain declaration identifier,
 * and queues a thread-pool work item so the caller gets an empty response straight away. The
 * background work builds CUSDEC send options for each declaration. Its sender code joins the badge
 * role with a location code looked up from the badge's location id. It then resolves the senders
 * from the container and sends with a credential whose user id is empty. A failure on one
 * declaration is logged, and the loop moves on to the next.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.Mpe.Common.Messages;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Imports;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Imports;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
using Microsoft.Practices.Unity;

namespace Cyretix.Sequoia.Mpe.Imports
{
    /// <summary>
    /// Per-call instancing creates a new processor for each request, so the constructor resolves
    /// its dependencies again on every call.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public class ImportMessageProcessor : IImportMessageProcessingService
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IUnityContainer m_UnityContainer;

        public ImportMessageProcessor(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
            m_DomainEntitiesProvider = unityContainer.Resolve<IDomainEntitiesProvider>();
            m_LookupService = unityContainer.Resolve<ISequoiaEntityLookupService>();
        }

        public TransmitQueryForAcceptedDeclarationsResponse TransmitQueryForAcceptedDeclarations(TransmitQueryForAcceptedDeclarationsRequest request)
        {
            // ToList runs the mapping on the request thread, so a mapping exception reaches the
            // caller before any work is queued.
            var gbDeclarationInformationList = request.DeclarationQueryCriteria.Select(x => GbDeclarationInformationDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList();

            ((IThreadPoolWrapper)new ThreadPoolWrapper()).QueueUserWorkItem(_ => CreateAndSenEdiMessages(gbDeclarationInformationList));

            // The response is returned before any message is built, so it reports nothing about
            // the outcome for each declaration.
            return new TransmitQueryForAcceptedDeclarationsResponse();
        }

        private void CreateAndSenEdiMessages(System.Collections.Generic.List<IGbDeclarationIdentifier> gbDeclarationInformationList)
        {
            foreach (var gbDeclarationInformation in gbDeclarationInformationList)
            {
                try
                {
                    // The sender badge is the role followed by the location code; for example,
                    // role R and code LOC give RLOC.
                    var options = MakeSendOptions("DEC", gbDeclarationInformation.Badge.Role + GetLocationCodeFromLocationId(gbDeclarationInformation.Badge.UnLocationId), gbDeclarationInformation.Badge.DefaultGateway);
                    // Both senders are resolved for each declaration rather than once for the
                    // whole list.
                    var messageSender = m_UnityContainer.Resolve<MessageSender>();
                    var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Identity.ICredential>();
                    credential.UserId = Guid.Empty;
                    m_UnityContainer.Resolve<EdiMessageSender>().CreateAndSend(options, messageSender, (CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity)gbDeclarationInformation, credential);
                }
                catch (Exception e)
                {
                    // The exception is only logged, so the caller, which has already had its
                    // response, never learns of the failure.
                    Logger.Error(x => x.Message("An unexpected error occurred while creating and sending an EDI message. The following exception was thrown: {0}", e));
                    continue;
                }
            }
        }

        private EdiMessageSendOptions MakeSendOptions(string messageSubType, string senderBadge, string gatewayName)
        {
            var messageTypeInformation = new EdiMessageTypeInformation("CUSDEC", messageSubType, gatewayName);
            var sendInformation = new EdiMessageSendInformation(new EdiMessagePartyInformation(CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.X121, senderBadge), new EdiMessagePartyInformation(CodeType.X400, GetCspSpecificRecipientCode(gatewayName, senderBadge)), MessageSender.SendAction.QueueIn);
            return new EdiMessageSendOptions(messageTypeInformation, sendInformation);
        }

        private string GetCspSpecificRecipientCode(string gatewayName, string badge)
        {
            // For this gateway the recipient is CHF plus the first three badge characters, e.g.
            // badge RLOC gives CHFRLO. A badge shorter than three characters throws, and the
            // loop's catch logs that throw.
            if (gatewayName.Equals("Drabenix", StringComparison.InvariantCultureIgnoreCase))
            {
                return "CHF" + badge.Substring(0, 3);
            }
            // Every other gateway gets the same fixed recipient code.
            return "CHFIMP";
        }

        private string GetLocationCodeFromLocationId(Guid badgeUnLocationId)
        {
            // The filter matches the lookup row by its Id, and the result's ChiefCode becomes the
            // second part of the sender badge.
            var location = m_LookupService.GetSingleLookup<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IUnLocationLookup>("Id = '{0}'", badgeUnLocationId);
            return location.ChiefCode;
        }
    }
}
