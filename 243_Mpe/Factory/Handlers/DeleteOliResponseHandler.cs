/*
 * Handles the reply to a guaranteed-delivery request that asked Helios to delete a CDS offline
 * import declaration. ProcessDeliveredMessageResponse branches on the payload's communication
 * type. On Error, it clears LastAttemptDateTime on the stored correlation record, which the log
 * describes as enabling a retry. On Success, it hard-deletes the declaration through the CDS
 * declaration service client. Any other type throws. Both branches identify the declaration by the
 * "AssociatedEntityId" metadata value, parsed as a Guid.
 */
using System;
using System.Reflection;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Mpe.Helios.Interfaces;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;

namespace CYRETIX.Sequoia.Mpe.Helios.Factory.Handlers
{
    public class DeleteOliResponseHandler : IGuaranteedMessageDeliveryResponseHandler
    {
        /// <summary>
        /// Static, so one logger is shared by all instances; reflection supplies the declaring type
        /// as its name.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IHeliosGuaranteedMessageDeliveryServiceDataProvider m_DataProvider;

        private ICdsDeclarationServiceClient m_CdsDeclarationService;

        /// <summary>
        /// Created on first access through the factory and cached in m_CdsDeclarationService, so
        /// later calls on this instance reuse the same client.
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                return m_CdsDeclarationService ??
                       (m_CdsDeclarationService = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>());
            }
        }

        public DeleteOliResponseHandler(IServiceClientFactory serviceClientFactory, 
            IDomainEntitiesProvider domainEntitiesProvider,
            IHeliosGuaranteedMessageDeliveryServiceDataProvider dataProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_DataProvider = dataProvider;
        }

        public void ProcessDeliveredMessageResponse(HeliosMessagePayload heliosMessagePayload)
        {
            Logger.Debug(x=>x.Message("Received request to process response for Delete Offline Import Declaration with communication type [{0}]", heliosMessagePayload.CommunicationType));
            
            // The MRN is used only in log and exception messages; neither branch passes it on.
            var declarationMrn = heliosMessagePayload.GetMetaDataValue("MovementReferenceNumber");

            switch (heliosMessagePayload.CommunicationType)
            {
                case MessageCommunicationType.Error:
                    Logger.Error(x =>x.Message("Request to delete Offline Import Declaration was unsuccessful for declaration with MRN [{0}] ",declarationMrn));
                    ProcessUnsuccessfulOliSaveAttempt(heliosMessagePayload);
                    break;
                case MessageCommunicationType.Success:
                    Logger.Debug(x=>x.Message("Request to delete Offline Import Declaration was successful for declaration with MRN [{0}], Invoking DeleteOfflineImportDeclaration.",declarationMrn));
                    ProcessSuccessfulOliDeletion(heliosMessagePayload);
                    break;
                // Only Error and Success are handled; any other value ends here with a plain
                // Exception carrying the type and MRN.
                default:
                    throw new Exception(string.Format("Invalid :[{0}] communication type set for Offline Declaration with Movement Reference Number: [{1}]",heliosMessagePayload.CommunicationType.ToString(),declarationMrn));
            }
        }


        private void ProcessUnsuccessfulOliSaveAttempt(HeliosMessagePayload heliosMessagePayload)
        {
            // Guid.Parse throws on a null or malformed value, and this method has no try block, so
            // that exception reaches the caller unlogged.
            var offlineImportDeclarationId = Guid.Parse(heliosMessagePayload.GetMetaDataValue("AssociatedEntityId"));

            Logger.Warn(x=>x.Message("An attempt to delete CDS offline import declaration with CdsOfflineImportDeclarationID: [{0}] from Helios failed. Invoking data provider to update correlation table by removing the LastAttemptDateTime in order to retry.",offlineImportDeclarationId));
            Logger.Debug(x=>x.Message("Invoking data provider to Get CDS Offline Import Declaration Correlation Data with CdsOfflineImportDeclarationID: [{0}]",offlineImportDeclarationId));
            
            var cdsOfflineImportDeclarationCorrelationData = m_DataProvider.GetCdsOfflineImportDeclarationCorrelationData(offlineImportDeclarationId);
            // A missing correlation record is only logged; nothing is written and no exception is
            // raised.
            if(cdsOfflineImportDeclarationCorrelationData==null)
            {
                Logger.Warn(x=>x.Message("Expected to find a CDS correlation record for CdsOfflineImportDeclarationID: [{0}] but nothing was found",offlineImportDeclarationId));
                return;
            }

            // Only this field is reset; the rest of the fetched record is written back unchanged
            // by the upsert below.
            cdsOfflineImportDeclarationCorrelationData.LastAttemptDateTime = null;

            Logger.Debug(x=>x.Message("Invoking data provider to update CdsOfflineImportDeclarationID: [{0}]",offlineImportDeclarationId));
            m_DataProvider.UpsertCdsOfflineImportDeclarationCorrelationData(cdsOfflineImportDeclarationCorrelationData);
        }

        private void ProcessSuccessfulOliDeletion(HeliosMessagePayload heliosMessagePayload)
        {
            try
            {
                // Unlike the error path, parsing happens inside the try, so a malformed id is
                // logged as an unexpected error before being rethrown.
                var oliPrimaryKey = Guid.Parse(heliosMessagePayload.GetMetaDataValue("AssociatedEntityId"));

                Logger.Debug(x=>x.Message("Invoking CDS Declaration for hard delete CDS offline import declaration with ID: [{0}]",oliPrimaryKey));
                // The raw Guid is wrapped into an entity identifier typed for
                // ICdsOfflineImportDeclaration, which is the form the service call expects.
                var cdsOfflineImportDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsOfflineImportDeclaration>(oliPrimaryKey);
                CdsDeclarationServiceClient.DeleteOfflineImportDeclaration(cdsOfflineImportDeclarationIdentifier, hardDelete: true);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred while attempting to delete offline CDS declaration").Exception(ex));
                // A bare throw rethrows with the original stack trace, so the caller still sees
                // the failure after it is logged here.
                throw;
            }
        }

    }
}
