/*
 * Updates the correlation record of an offline import declaration when a response to its save
 * request arrives. The public entry point switches on the payload's communication type: a sync
 * response goes to the success path, a sync transient fault goes to the failure path, and any
 * other type throws. Both paths take the declaration id from the AssociatedEntityId metadata and
 * load the correlation record through the injected data provider. They then clear
 * LastAttemptDateTime and upsert the record, and the success path also stores the RowVersion
 * metadata. A missing record is logged as a warning and nothing is written.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Mpe.Helios.Interfaces;
using CYRETIX.Sequoia.Common.Domain.Events;
using MethodBase = System.Reflection.MethodBase;

namespace CYRETIX.Sequoia.Mpe.Helios.Factory.Handlers
{
    /// <summary>
    /// Handler to process response object received from GMD
    /// </summary>
    public class SaveOliResponseHandler : IGuaranteedMessageDeliveryResponseHandler
    {
        //logger
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Injected provider shared by both paths; each path reads the record with it first and
        /// writes the changed record back with an upsert afterwards.
        /// </summary>
        private readonly IHeliosGuaranteedMessageDeliveryServiceDataProvider m_DataProvider;

        /// <summary>
        /// Constructor for handler
        /// </summary>
        /// <param name="dataProvider">instance of service to communication with database</param>
        public SaveOliResponseHandler(IHeliosGuaranteedMessageDeliveryServiceDataProvider dataProvider)
        {
            m_DataProvider = dataProvider;
        }

        /// <summary>
        /// Processes a response for save offline import declaration
        /// </summary>
        /// <param name="heliosMessagePayload">heliosMessagePayload</param>
        public void ProcessDeliveredMessageResponse(HeliosMessagePayload heliosMessagePayload)
        {
            Logger.Debug(x => x.Message("Received request to process response for Save Offline Import Declaration with communication type [{0}]", heliosMessagePayload.CommunicationType));

            // Only these two communication types are handled; every other value reaches the
            // default branch.
            switch (heliosMessagePayload.CommunicationType)
            {
                case MessageCommunicationType.SyncResponse:
                    ProcessSuccessfulOliSaved(heliosMessagePayload);
                    break;

                case MessageCommunicationType.SyncTransientFaultError:
                    ProcessUnsuccessfulOliSaveAttempt(heliosMessagePayload);
                    break;

                default:
                    var message = string.Format("Invalid :[{0}] communication type set for Offline Declaration ", heliosMessagePayload.CommunicationType.ToString());
                    // The id is parsed here only for the error text; if the metadata value is not
                    // a GUID, Guid.Parse throws its own exception before this one is built.
                    message += string.Format(
                        "with CdsOfflineImportDeclarationID: [{0}", Guid.Parse(heliosMessagePayload.GetMetaDataValue("AssociatedEntityId")));
                    throw new Exception(message);
            }
        }

        private void ProcessUnsuccessfulOliSaveAttempt(HeliosMessagePayload heliosMessagePayload)
        {
            // Parsed up front, so a payload whose AssociatedEntityId is not a GUID throws before
            // any logging or data access.
            var offlineImportDeclarationId = Guid.Parse(heliosMessagePayload.GetMetaDataValue("AssociatedEntityId"));

            Logger.Warn(x => x.Message("An attempt to correlate CDS offline import declaration with CdsOfflineImportDeclarationID: [{0}] failed. Invoking data provider to update correlation table by removing the LastAttemptDateTime in order to retry.", offlineImportDeclarationId));

            Logger.Debug(x => x.Message("Invoking data provider to Get CDS Offline Import Declaration Correlation Data with CdsOfflineImportDeclarationID: [{0}]", offlineImportDeclarationId));
            // Unlike the success path, no row version is taken from the payload here, so
            // CorrelatedRowVersion keeps whatever value the stored record already had.
            var cdsOfflineImportDeclarationCorrelationData = m_DataProvider.GetCdsOfflineImportDeclarationCorrelationData(offlineImportDeclarationId);

            if (cdsOfflineImportDeclarationCorrelationData == null)
            {
                Logger.Warn(x => x.Message("Expected to find a CDS correlation record for CdsOfflineImportDeclarationID: [{0}] but nothing was found", offlineImportDeclarationId));
                // Returns without an upsert or an exception, so a missing record ends processing
                // after the warning alone.
                return;
            }

            // Clearing the last-attempt time is the only change written on this path; the warning
            // above ties it to a retry.
            cdsOfflineImportDeclarationCorrelationData.LastAttemptDateTime = null;

            Logger.Debug(x => x.Message("Invoking data provider to update CdsOfflineImportDeclarationID: [{0}]", offlineImportDeclarationId));
            m_DataProvider.UpsertCdsOfflineImportDeclarationCorrelationData(cdsOfflineImportDeclarationCorrelationData);
        }

        private void ProcessSuccessfulOliSaved(HeliosMessagePayload heliosMessagePayload)
        {
            var offlineImportDeclarationId = Guid.Parse(heliosMessagePayload.GetMetaDataValue("AssociatedEntityId"));

            Logger.Debug(x => x.Message("Request to save Offline Import Declaration was successful for CdsOfflineImportDeclarationID: [{0}]", offlineImportDeclarationId));
            Logger.Debug(x => x.Message("Invoking data provider to Get CDS Offline Import Declaration Correlation Data with CdsOfflineImportDeclarationID: [{0}]", offlineImportDeclarationId));
            var cdsOfflineImportDeclarationCorrelationData = m_DataProvider.GetCdsOfflineImportDeclarationCorrelationData(offlineImportDeclarationId);

            if (cdsOfflineImportDeclarationCorrelationData == null)
            {
                Logger.Warn(x => x.Message("Expected to find a CDS correlation record for CdsOfflineImportDeclarationID: [{0}] but nothing was found", offlineImportDeclarationId));
                return;
            }

            cdsOfflineImportDeclarationCorrelationData.LastAttemptDateTime = null;

            // RowVersion metadata must be an integer string; for example, "7" sets
            // CorrelatedRowVersion to 7. Any other value makes int.Parse throw here, before the
            // upsert below, so nothing is written for this response.
            cdsOfflineImportDeclarationCorrelationData.CorrelatedRowVersion = int.Parse(heliosMessagePayload.GetMetaDataValue("RowVersion"));

            Logger.Debug(x => x.Message("Invoking data provider to update CdsOfflineImportDeclarationID: [{0}]", offlineImportDeclarationId));
            // The record is written back only after both fields are set, so a single upsert
            // carries the cleared time and the new row version together.
            m_DataProvider.UpsertCdsOfflineImportDeclarationCorrelationData(cdsOfflineImportDeclarationCorrelationData);
        }
    }
}
