/*
 * Deletes a CDS declaration and the records tied to it across the services that hold them. A
 * request with a superseding movement reference number but no deletion reason first looks for an
 * offline export associated declaration. If that record has an associated offline export id, the
 * helper deletes it and the method stops. Otherwise the declaration is loaded from the data
 * provider and then either handed to the message processing service, left alone when it cannot be
 * deleted, or deleted in Helios followed by local cleanup in a fixed order. An exception from any
 * step stops every step after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.CdsDeclarationService.CustomExceptions;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using CYRETIX.Sequoia.Server.Client.DataWarehouseService;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        /// <summary>
        /// This method is used to delete the cds declaration.
        /// </summary>
        /// <param name="request">The DeleteCdsDeclarationRequest argument to source the cds declaration.</param>
        /// <returns>An instance of <see cref="DeleteCdsDeclarationResponse"/></returns>
        public DeleteCdsDeclarationResponse DeleteCdsDeclaration(DeleteCdsDeclarationRequest request)
        {
            // The DTO identifier is mapped to a domain identifier once, and its Id drives the
            // lookup query and every downstream service call below.
            var declarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.CdsDeclarationIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(
                x =>
                x.Message(string.Format("Request received to DeleteCdsDeclaration with ID: [{0}] ",
                (declarationIdentifier).Id)));

            // The superseding branch runs only when a superseding MRN is present and the deletion
            // reason is null or empty. When a reason is given, the request takes the normal path
            // even if an MRN is also supplied.
            if (!string.IsNullOrEmpty(request.SupersedingMovementReferenceNumber) && string.IsNullOrEmpty(request.ReasonForDeletion))
            {
                Logger.Debug(
                    x =>
                    x.Message(string.Format("Calling data provider to get offline export associated declaration with Movement Reference Number :[{0}] ",
                    request.SupersedingMovementReferenceNumber)));

                ICdsDeclarationData cdsData = m_DataProvider.GetOfflineAssociatedDeclarationByMovementReferenceNumber(request.SupersedingMovementReferenceNumber);

                // If no associated record is found, or it has no associated offline export
                // declaration id, execution falls through to the normal deletion of the requested
                // declaration.
                if (cdsData != null)
                {
                    if (cdsData.AssociatedOfflineExportDeclarationId.HasValue)
                    {
                        // Delete superseeding declaration
                        DeleteOfflineExportAssociatedDeclaration(request, cdsData);
                        // This early return skips the lookup, the Helios deletion and all cleanup
                        // for the requested declaration.
                        return new DeleteCdsDeclarationResponse();
                    }
                }
            }

            var query = new CYRETIX.Sequoia.Common.Query.SequoiaQuery(string.Format("DeclarationID = '{0}'", (declarationIdentifier).Id));
            // The query filters on DeclarationID and FirstOrDefault takes the first row. No match
            // yields null and the exception below, and with several matches only the first is
            // used.
            var cdsDeclarationInformation = m_DataProvider.GetCdsDeclarationInformationDataList(query).FirstOrDefault();

            if (cdsDeclarationInformation == null)
                throw new DeclarationDoesNotExistException(string.Format("No declaration exists in database with ID: [{0}]", (declarationIdentifier).Id));

            //We need to check if we need to send deletion request to Helios
            if (ShouldSendDeletionRequestToHelios(request, cdsDeclarationInformation))
            {
                // In this branch the deletion is handed to the message processing service with the
                // reason and superseding MRN. The method then returns without touching Helios or
                // local records itself.
                Logger.Debug(
                    x =>
                    x.Message(string.Format("Invoking MessageProcessingService to send deletion request to Helios for declaration with the Movement Reference Number: [{0}]",
                    cdsDeclarationInformation.MovementReferenceNumber)));
                //Processed from message processing service.
                CdsMessageProcessingServiceClient.DeleteCdsDeclaration(declarationIdentifier, request.ReasonForDeletion, request.SupersedingMovementReferenceNumber);
                return new DeleteCdsDeclarationResponse();
            }

            //Can declaration be deleted
            if (!CanDeclarationBeDeleted(cdsDeclarationInformation))
                return new DeleteCdsDeclarationResponse();

            // Reaching here means the Helios hand-off was not chosen and CanDeclarationBeDeleted
            // returned true. When it returns false, the method has already returned the same empty
            // response used for success.
            Logger.Debug(
                x =>
                x.Message(string.Format("Invoking Helios Gateway to delete with the Local Reference Number: [{0}]",
                cdsDeclarationInformation.LocalReferenceNumber)));

            //Delete in Helios
            var response = HeliosGatewayServiceClient.DeleteCdsDeclaration(cdsDeclarationInformation.LocalReferenceNumber);
            // A null response, or a null or empty error list, counts as success. Only a non-empty
            // Errors collection stops the deletion.
            if (response != null && response.Errors != null && response.Errors.Any())
            {
                // Errors are joined with commas for the log, so two entries A and B become "A,B".
                var errors = String.Join(",", response.Errors);
                Logger.Debug(
                   x =>
                   x.Message(string.Format("Deletion of CDS declaration Local Reference Number: [{0}] in Helios  has failed for reason(s): [{1}] ",
                   cdsDeclarationInformation.LocalReferenceNumber,
                   errors))
                   );

                // The fault is thrown before any local cleanup, so after a Helios failure the
                // declaration, its links and its warehouse and notification state are unchanged.
                throw new FaultException<CdsDeclarationStateDoesNotAllowDeletionFault>(new CdsDeclarationStateDoesNotAllowDeletionFault(), "CDS Declaration State does not allow deletion.");
            }

            //Run additional logic for import declarations to revert import removals
            if (new List<Guid>() { Guid.Parse("55810589-0E65-4DCD-912C-A89A00882BC0"), Guid.Parse("8178F155-2E18-4B3D-BA33-A89A00885D83") }.Contains(cdsDeclarationInformation.InternalDeclarationTypeId))
            {
                // Removals are reset only when the internal type id matches one of the two fixed
                // GUIDs in the condition; every other type skips this step.
                Logger.Debug(
                    x =>
                    x.Message(string.Format("Invoking CustomsWarehousingServiceClient to reset removals for Cds Declaration with ID: [{0}] from Agent Inventory", declarationIdentifier.Id))
                    );
                CustomsWarehousingServiceClient.ResetCdsDeclarationRemovals(declarationIdentifier);
            }

            //Always make sure a Cds Declaration is unlinked before deletion. This fix below ensures
            //the deadlocks described in IT09195011, IT09164997, IT09244700 are resolved.
            Logger.Debug(
                       x =>
                       x.Message(string.Format("Invoking EntityLinkingService to Unlink Cds Declaration with ID: [{0}] from Agent Inventory", declarationIdentifier.Id))
                       );
            // Unlinking runs in this order before the row is deleted: agent inventory first, then
            // the job link, then ProcessRemovalOfDepHeaderRecord.
            EntityLinkingServiceClient.UnlinkCdsDeclarationFromAgentInventory(declarationIdentifier);

            //The JobService must be called here (unlike EntityLinkingService/Agent-Inventory)
            //- JobService entires should be removed immediately before the CDSD record deletion:
            //IT09368704 - We had (accidently?), removed the JobService Code before. We now call the JobService cleanup again.
            Logger.Debug(
                       x =>
                       x.Message(string.Format("Invoking JobService to Unlink Cds Declaration with ID: [{0}] from Job", declarationIdentifier.Id))
                       );
            // ProcessRemovalOfDepHeaderRecord returns early when no DEP headers are linked.
            // Otherwise it unlinks every header before deleting any of them.
            JobServiceClient.UnlinkCdsDeclaration(declarationIdentifier);
            //Note the ability to remove Dep Road Header Record to avoid the foreign key deadlock in SQL
            ProcessRemovalOfDepHeaderRecord(declarationIdentifier);

            // The row is deleted by the CdsDeclarationId of the record loaded earlier, not
            // directly by the request identifier.
            Logger.Debug(
                       x =>
                       x.Message(string.Format("Invoking data provider to Delete Cds Declaration with ID: [{0}]", declarationIdentifier.Id))
                       );

            //Delete in CDSDS
            m_DataProvider.DeleteCdsDeclaration(cdsDeclarationInformation.CdsDeclarationId);

            Logger.Debug(
                       x =>
                       x.Message(string.Format("Invoking Data warehouse service to delete CDS with ID: [{0}]", declarationIdentifier.Id))
                       );

            //Invoke the data warehouse service to soft delete CDS
            var dataWarehouseClient = new DataWarehouseServiceClient(Sequoia.CdsDeclarationService.Properties.Settings.Default.DataWarehouseEndpointName);
            // A new warehouse client is built for each call from the endpoint name in the
            // settings, and it runs only after the local row is gone.
            dataWarehouseClient.DeleteCdsDeclaration(declarationIdentifier);

            // The deleted event is reached only if no earlier step threw.
            Logger.Debug(
                x =>
                x.Message("Invoking pub sub to send cdsDeclarationDeleted event for CDS Declaration ID: [{0}]", declarationIdentifier.Id)
            );

            //Publish deleted event
            PublishPubSubMessage(declarationIdentifier, "cdsDeclarationDeleted");

            // Expiring the notification is the last step. An exception here comes after the delete
            // and the publish, and neither is undone.
            Logger.Debug(
                x =>
                x.Message("About to invoke user service to expire notification for declaration with ID: [{0}]", declarationIdentifier.Id)
            );

            // Expire notification
            UserService.ExpireNotification(declarationIdentifier.Id);

            // Every path that completes returns an empty response, and failures reach the caller
            // only as exceptions.
            return new DeleteCdsDeclarationResponse();
        }
    }
}
