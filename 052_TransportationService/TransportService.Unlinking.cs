/*
 * Private helpers of the transportation service for user lookup, post-print status updates,
 * unlinking entities and posting report data. GetUserInfo combines the user service record with
 * one role chosen by role type into a UserReportInfo, and faults when either is absent. The unlink
 * helpers choose an EntityLinkingService call from the parent's entity type or from which parent
 * the linking service reports. They differ on an unrecognised type: barcode unlinking throws,
 * while collection note unlinking only logs. SerialiseAndSendReferenceData binary-serialises
 * report reference data and posts it to the queue named in settings, logging rather than throwing
 * when the queue step fails.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Transactions;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.PrintClientService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
using CYRETIX.Sequoia.TransportationService.Model;
using CYRETIX.Sequoia.TransportationService.Properties;

namespace CYRETIX.Sequoia.TransportationService
{
    /// <summary>
    /// Transport Service provides a public interfce for operating on transportation and booking entities
    /// </summary>
    public partial class TransportService : ITransportationService
    {
        #region Methods

        /// <summary>
        /// Reads the user by context.UserId from the user service and picks the first role whose
        /// RoleTypeKey matches roleType, ignoring case. For example, roleType "Clerk" matches a
        /// role keyed "CLERK". The result mixes the role's print client and role name with the
        /// user's name and site.
        /// </summary>
        private UserReportInfo GetUserInfo(ICredential context, string roleType)
        {
            var userInformation = UserService.GetUserInformationById(context.UserId);
            if (userInformation == null)
            {
                Logger.Error(x => x.Message("Unable to retrieve user ID"));
                throw new FaultException<UserInfoFault>(new UserInfoFault("Unable to retrieve user ID"), "Unable to retrieve user ID");
            }

            // A null RoleInformation collection is treated the same as having no matching role, so
            // both cases reach the role fault below instead of a null reference error.
            var roleInformation = userInformation.RoleInformation == null ? null : userInformation.RoleInformation.FirstOrDefault(x => x.RoleTypeKey.Equals(roleType, StringComparison.InvariantCultureIgnoreCase));
            if (roleInformation == null)
            {
                Logger.Error(x => x.Message("Unable to retrieve role"));
                throw new FaultException<UserInfoFault>(new UserInfoFault("Unable to retrieve role"), "Unable to retrieve role");
            }

            // UserId is taken from the credential context rather than from the user record.
            return new UserReportInfo
                       {
                           PrintClientName = roleInformation.PrintClientName,
                           UserName = userInformation.UserName,
                           UserRole = roleInformation.RoleName,
                           SiteId = userInformation.SiteId,
                           UserId = context.UserId
                       };
        }

        /// <summary>
        /// Sets a consignment security declaration to the status looked up by the fixed id held in
        /// csdPrintedStatus, then saves it.
        /// </summary>
        private void AfterCsdPrinted(IConsignmentSecurityDeclaration csd)
        {
            Guid csdPrintedStatus = new Guid(@"7F465A1C-39B1-4F09-89A3-A5A300DA6B9B");

            // The lookup uses an Id filter expression formatted from the Guid.
            var printedStatus = m_LookupService.GetSingleLookup<IConsignmentSecurityDeclarationStatusLookup>("Id = '{0}'", csdPrintedStatus);

            // If the status cannot be found, the declaration is left as it is and nothing is
            // saved.
            if (printedStatus == null)
            {
                return;
            }

            csd.Status = printedStatus;

            // The in-memory status change is persisted by converting the declaration to its data
            // form.
            m_DataProvider.UpdateConsignmentSecurityDeclaration(csd.ToData());
        }

        /// <summary>
        /// Unlinks barcode from its parent entity
        /// The enitity should be a shipment or consolidation
        /// </summary>
        /// <param name="barcodeIdentifier">Unique identifier of the barcode label which needs to unlink from its parent</param>
        /// <param name="parentIdentifier">Parent entity. The enitity should be a shipment or consolidation</param>
        private void UnlinkBarcodeFromParent(IEntityIdentifier barcodeIdentifier, IEntityIdentifier parentIdentifier)
        {
            // The entity type is compared exactly, case included. Any type other than IShipment or
            // IConsolidation throws ArgumentOutOfRangeException and nothing is unlinked. Only the
            // barcode identifier goes to the linking service; the parent id is used just for
            // logging.
            switch (parentIdentifier.EntityType)
            {
                case "IShipment":
                    Logger.Debug(x => x.Message("Unlinking Barcode label with ID [{0}] from its parent Shipment ID [{1}]", barcodeIdentifier.Id, parentIdentifier.Id));
                    EntityLinkingService.UnlinkBarcodeLabelFromShipment(barcodeIdentifier);
                    break;
                case "IConsolidation":
                    Logger.Debug(x => x.Message("Unlinking Barcode label with ID [{0}] from its parent Consolidation ID [{1}]", barcodeIdentifier.Id, parentIdentifier.Id));
                    EntityLinkingService.UnlinkBarcodeLabelFromConsolidation(barcodeIdentifier);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("parentIdentifier");
            }
        }

        private static void SerialiseAndSendReferenceData(IReportReferenceData referenceData)
        {
            // Serialisation happens outside the try block, so a serialisation failure propagates
            // to the caller, while anything failing after it is only logged.
            var serialisedObject = CYRETIX.Common.Utilities.BinarySerializeObject(referenceData.ToDto());
            
            try
            {
                string queueName = Settings.Default.ReportEngineQueueName;
                // This exception is raised inside the try block, so an empty or missing queue name
                // ends up in the catch below and is only logged.
                if (string.IsNullOrEmpty(queueName))
                {
                    throw new InvalidOperationException("No queue name defined");
                }
                Logger.Debug("About to create posting queue");
                // A posting queue is created on every call for the configured name, and the
                // serialised bytes are sent as a single message.
                var queue = MessageQueueWrapper<byte[]>.CreatePostingQueue(queueName);
                Logger.Debug("About to send serialised rerefernce data in message queue");
                queue.Send(serialisedObject);
            }
            catch (Exception ex)
            {
                // Errors are swallowed here, so callers cannot tell whether the reference data was
                // queued.
                Logger.Error(x => x.Message("An unexpected error occurred {0}", ex.Message));
            }
        }

        /// <summary>
        /// Unlinks air way bill from entity --> either shipment or consolidation.
        /// </summary>
        /// <param name="entityIdentifier">Unique Identifier of the air way bill which needs to unlink from parent</param>
        private void UnlinkAirWaybillFromEntity(IEntityIdentifier entityIdentifier)
        {
            // A linked shipment is checked first, and a linked consolidation is checked only if
            // there is none, so at most one unlink happens per call. If neither is found, that is
            // not an error and is only logged.
            if (EntityLinkingService.GetShipmentLinkedToAirWaybill(entityIdentifier) != null)
            {
                Logger.Debug(x => x.Message("About to unlink AirWaybill ID [{0}] from Shipment", entityIdentifier.Id));
                EntityLinkingService.UnLinkAirWaybillFromShipment(entityIdentifier);
            }
            else if (EntityLinkingService.GetConsolidationLinkedToAirWaybill(entityIdentifier) != null)
            {
                Logger.Debug(x => x.Message("About to unlink AirWaybill ID [{0}] from Consolidation", entityIdentifier.Id));
                EntityLinkingService.UnLinkAirWaybillFromConsolidation(entityIdentifier);
            }
            else
            {
                Logger.Debug(x => x.Message("AirWaybill with ID [{0}] not linked to anything", entityIdentifier.Id));
            }
        }

        /// <summary>
        /// Unlinks collection note from its parent enitty
        /// The enitity should be job , quanebex or agent inventory
        /// </summary>
        /// <param name="collectionNoteIdentifier">Unique Identifier of the collection note which needs to be unlinked from its parent enitty</param>
        /// <param name="parentIdentifier">Parent enitity. The enitiy should be job , quanebex or agent inventory</param>
        private void UnlinkCollectionNoteFromEnity(IEntityIdentifier collectionNoteIdentifier, IEntityIdentifier parentIdentifier)
        {
            // The entity type is lower-cased before matching, so "IJobHeader" and "ijobheader"
            // both select the job case. An unrecognised type is only logged and not thrown, unlike
            // in UnlinkBarcodeFromParent.
            switch (parentIdentifier.EntityType.ToLower())
            {
                case "ijobheader":
                    Logger.Debug(x => x.Message(string.Format("About to unlink Collection Note with ID [{0}] from Job with ID [{1}] "
                        , collectionNoteIdentifier.Id, parentIdentifier.Id)));
                    EntityLinkingService.UnlinkCollectionNoteFromJob(collectionNoteIdentifier, parentIdentifier);
                    break;
                case "ietsfinventory":
                    Logger.Debug(x => x.Message(string.Format("About to unlink Collection Note with ID [{0}] from QUANEBEX Inventory with ID [{1}] "
                        , collectionNoteIdentifier.Id, parentIdentifier.Id)));
                    EntityLinkingService.UnlinkCollectionNoteFromQuanebexInventory(collectionNoteIdentifier, parentIdentifier);
                    break;
                case "iagentinventory":
                    Logger.Debug(x => x.Message(string.Format("About to unlink Collection Note with ID [{0}] from Agent Inventory with ID [{1}] "
                        , collectionNoteIdentifier.Id, parentIdentifier.Id)));
                    EntityLinkingService.UnlinkCollectionNoteFromAgentInventory(collectionNoteIdentifier, parentIdentifier);
                    break;
                default:
                    Logger.Debug(x => x.Message(string.Format("Unable to unlink Collection Note from Parent [{0}]", parentIdentifier.EntityType)));
                    break;
            }
        }

        #endregion
    }
}
