/*
 * Holds the outgoing events of the declaration service and the check that runs before a
 * declaration's manual clearance is set or unset. PublishDeclarationClearanceNotification builds a
 * clearance payload from the entity linking client, the job service client and the domain entities
 * provider, then publishes it as XML. PublishJobLinksUpdateEvent publishes a binary-serialized job
 * identifier instead. Both post synchronously through a new PublisherServiceClient to the
 * recipient "multicast" and differ in their EventOperation name. CanModifyClearanceStatus gathers
 * every reason a change is refused rather than stopping at the first, so callers treat an empty
 * list as permission.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.LookupService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;

using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;

#region


#endregion


namespace CYRETIX.Sequoia.DeclarationService
{
    public partial class DeclarationService : IDeclarationService
    {
        // GetUnarrivedRoadDeclarations: another version of the copy in DeclarationService.ExplicitImplementations.cs, which builds

        // ArriveRoadDeclarations: another version of the copy in DeclarationService.ArrivalAndStatus.cs, which builds

        // CreateDeclarationDefaults: another version of the copy in DeclarationService.ArrivalAndStatus.cs, which builds

        // GetDeclarationItemCountAssociatedToShipments: another version of the copy in DeclarationService.ArrivalAndStatus.cs, which builds

        // InterrogateUnclearedImportDeclarations: another version of the copy in DeclarationService.ArrivalAndStatus.cs, which builds

        // UpdateDeclarationStatusByNaturalKey: another version of the copy in DeclarationService.ArrivalAndStatus.cs, which builds

        // SetManualClearanceState: another version of the copy in DeclarationService.ClearanceState.cs, which builds

        // UpdateDeclarationIcsCode: another version of the copy in DeclarationService.ClearanceState.cs, which builds

        #region PublishEvents
        private  void PublishDeclarationClearanceNotification(IGbDeclaration declaration, IEntityIdentifier declarationIdentifier)
        {
            Logger.Debug(x => x.Message("Gathering required information to publish declarationClearanceNotification for DeclarationID: [{0}]", declaration.Id));

            // The payload is built completely before anything is sent, so a failure while
            // gathering it means nothing is published.
            DeclarationClearanceNotificationPayload declarationClearanceNotification =
                new DeclarationClearanceNotificationPayloadGenerator(
                    EntityLinkingServiceClient,
                    JobServiceClient,
                    DomainEntitiesProvider)
                        .GetClearanceNotificationEventPayload(declaration, declarationIdentifier);

            Logger.Debug(x => x.Message("About to publish declarationClearanceNotification for DeclarationID: [{0}]", declaration.Id));

            var publisher = new PublisherServiceClient();
            // PublishMessageSync waits on the publisher. The payload goes as XML text from the
            // injected serializer, and this message sets no Sender, unlike the job links update.
            publisher.PublishMessageSync(
                new PublicationMessage
                    {
                       Content = m_XmlSerialization.SerializeObjectToXml(declarationClearanceNotification),
                       Recepient = "multicast",
                       EventOperation = "declarationClearanceNotification"
                    });
        }

    
        private void PublishJobLinksUpdateEvent(IEntityIdentifier jobIdentifier)
        {
            // The identifier travels binary-serialized rather than as XML, so receivers of
            // "jobLinksUpdate" must deserialize it the same way.
            new PublisherServiceClient().PublishMessageSync(
                new PublicationMessage
                {
                    Sender = "DeclarationService",
                    EventOperation = "jobLinksUpdate",
                    Recepient = "multicast",
                    Content = jobIdentifier.BinarySerializeObject(),                        
                });
        }

        #endregion PublishEvents

        /// <summary>
        /// Each failed check adds one resource message. Example: setting clearance (isCleared true)
        /// on an "Accepted" import declaration with no linked agent inventory gives an empty list.
        /// Unsetting a declaration whose PreClearanceDeclarationStatusId is null, with every other
        /// check passing, gives exactly one reason.
        /// </summary>
        private List<string> CanModifyClearanceStatus(IGbDeclarationData declarationData, bool isCleared)
        {
            var cannotModifyReasons = new List<string>();

            //Verify declaration state
            if (isCleared &&
                !new[] { "Accepted", "Accepted and queried", "Accepted and permitted to progress" }.Contains(
                    declarationData.DeclarationStatus))
            {
                // The status test applies only when setting clearance. Contains on the array uses
                // default string equality, so only these three exact texts pass; any other
                // spelling or casing is refused.
                cannotModifyReasons.Add(Properties.Resources.CannotSetManualClearanceInvalidStateMessage);
            }

            //Verify if declaration type is IMPORT
            var declarationTypeLookup = m_LookupService.GetSingleLookup<IDeclarationTypeLookup>("Id = '{0}'", declarationData.DeclarationTypeId);

            // The import check runs both when setting and when unsetting.
            if (!declarationTypeLookup.IsImport)
            {
                cannotModifyReasons.Add(Properties.Resources.CannotSetManualClearanceDeclarationTypeNotImport);
            }

            Logger.Debug(x => x.Message("Invoking entity linking service to get agent inventory linked to DeclarationID: [{0}]", declarationData.DeclarationId));

            var agentLinking = EntityLinkingServiceClient.GetAgentInventoryLinkedToDeclaration(declarationData.DeclarationId);

            // Any linked agent inventory blocks the change in either direction.
            if (agentLinking != null)
            {
                cannotModifyReasons.Add(Properties.Resources.CannotSetManualClearanceWhenAssociatedToAgentInventory);
            }

            if (!isCleared)
            {
                // Unsetting requires PreClearanceDeclarationStatusId to hold a value; setting does
                // not look at it.
                if (declarationData.PreClearanceDeclarationStatusId.HasValue == false)
                {
                    cannotModifyReasons.Add(
                        Properties.Resources.CannotUnsetManualClearanceWhenDeclarationWasNotManuallyCleared);
                }                
            }

            return cannotModifyReasons;
        }
    }
}
