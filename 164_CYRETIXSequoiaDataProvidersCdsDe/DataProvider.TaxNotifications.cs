/*
 * Reads and writes CDS declaration data through PetaPoco. It finds the newest tax notification for
 * a declaration, lists offline import declarations that still need uploading, inserts or updates
 * the final supplementary declaration details for a declaration, and sets the action on message
 * log rows. Each public method opens its own database from m_DatabaseProvider and disposes of it
 * when it finishes. SaveCdsCfspFsdDetails is the only method that also enlists. Rows come back as
 * POCOs and are turned into contract data objects, either by InjectFrom or by MessageLogMapper.
 */
namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Common;
    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Common.Logging;
    using global::PetaPoco;
    using Omu.ValueInjecter;
    using Pocos;
    using Sequoia.DataProvider.Contracts;
    using Sequoia.DataProvider.Contracts.Model;

    public partial class DataProvider : ICdsDeclarationDataProvider
    {
        /// <summary>
        /// Works on a database the caller supplies and does not dispose of it. Because of TOP 1 the
        /// list holds at most one notification, and it is empty when the declaration has no TAX log
        /// row.
        /// </summary>
        private List<CdsNotificationMessagePoco> GetTaxNotifications(IDatabase database, Guid cdsDeclarationId)
        {
            // Links each log row to its notifications through CdsMessageLogID and keeps only TAX
            // rows for the declaration. Sorting CreatedOn descending makes TOP 1 take the newest
            // log row.
            var cdsTaxNotificationPocosSql = Sql
                .Builder
                .Append(
                    @"SELECT TOP 1 TN.*
            FROM Cds.CdsMessageLog TL
            JOIN Cds.CdsNotificationMessage TN ON TN.CdsMessageLogID = TL.CdsMessageLogID
            WHERE TL.CdsDeclarationID = @0 AND TL.MessageType = 'TAX'
            ORDER BY TL.CreatedOn DESC",

                    cdsDeclarationId);

            Logger.Debug(x => x.Message(string.Format("Fetching latest tax notification for Cds Declaration Id: [{0}]", cdsDeclarationId)));

            var cdsTaxNotificationPocos = database.Fetch<CdsNotificationMessagePoco>(cdsTaxNotificationPocosSql);

            // Because of TOP 1 the count logged here can only be 0 or 1.
            Logger.Debug(x => x.Message(string.Format("Database found [{0}] tax notifications", cdsTaxNotificationPocos.Count)));

            return cdsTaxNotificationPocos;
        }

        /// <summary>
        /// Retrieves the offline Declarations to upload to Helios.
        /// </summary>
        public IList<ICdsOfflineImportDeclarationData> GetCdsOfflineImportDeclarationsToUploadToHelios()
        {
            Logger.Debug(x => x.Message("Request to get CDS Offline Declaration to upload to Helios."));

            // An empty list is returned when no declaration matches the filter.
            var cdsOfflineImportDeclarationsToSave = new List<ICdsOfflineImportDeclarationData>();

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    Logger.Debug(x => x.Message("Fetching CDS import offline declaration from database to upload to Helios"));

                    // A declaration is selected when it has no correlation row, when its
                    // correlation has no recorded row version, or when it has changed since it was
                    // correlated. For example, a RowVersion of 12 against a CorrelatedRowVersion
                    // of 10 is selected, while 10 against 10 is not. Procedure codes that begin
                    // with 71 are always left out.
                    var cdsOfflineImportDeclarationPocosSql = Sql
                        .Builder
                        .Select("*")
                        .From("[Cds].[CdsOfflineImportDeclaration] [COID]")
                        .LeftJoin("[Cds].[CdsOfflineImportHeliosCorrelation] [COIHC]")
                        .On("[COIHC].[CdsOfflineImportDeclarationID] = [COID].[CdsOfflineImportDeclarationID]")
                        .Where("[COID].[CustomsProcedureCode] NOT LIKE '71%' " + //As Migrated O+SD is excluded from this list
                                 "AND ([COIHC].[CdsOfflineImportHeliosCorrelationID] IS NULL " +
                                 "OR ([COIHC].[CorrelatedRowVersion] IS NULL OR " +
                                 "[COID].[RowVersion] > [COIHC].[CorrelatedRowVersion]))");

                    var cdsOfflineImportDeclarationPocos = database.Fetch<CdsOfflineImportDeclarationPoco>(
                        cdsOfflineImportDeclarationPocosSql);

                    //+Map all POCOs to DataObjects
                    foreach (var cdsOfflineImportDeclarationPoco in cdsOfflineImportDeclarationPocos)
                    {
                        ICdsOfflineImportDeclarationData cdsOfflineImportDeclarationData =
                            new CdsOfflineImportDeclarationData();

                        // A null row still adds an empty data object, so the result keeps one
                        // entry per fetched row.
                        if (cdsOfflineImportDeclarationPoco != null)
                        {
                            // ValueInjecter's default InjectFrom copies the properties that have
                            // the same name and type from the POCO to the data object.
                            cdsOfflineImportDeclarationData.InjectFrom(cdsOfflineImportDeclarationPoco);
                        }
                        
                        cdsOfflineImportDeclarationsToSave.Add(cdsOfflineImportDeclarationData);
                    }
                }
            }
            catch (Exception ex)
            {
                // The bare throw rethrows the original exception with its stack trace, so the
                // caller never receives a partly built list.
                Logger.Error(x => x.Message("Exception occurred while fetching CDS Offline Declaration to upload to Helios").Exception(ex));
                throw;
            }

            return cdsOfflineImportDeclarationsToSave;
        }

        /// <summary>
        /// Saves Cds Cfsp Fsd Details
        /// </summary>
        public void SaveCdsCfspFsdDetails(ICdsFinalSupplementaryDeclarationDetailsData dataToSave)
        {
            if (string.IsNullOrEmpty(dataToSave.BranchReference))
            {
                Logger.Debug(x => x.Message(string.Format("Received request to save CFSP FSD details for authorised trader EORI: [{0}]", dataToSave.AuthorisedTraderEori)));    
            }

            Logger.Debug(x => x.Message(string.Format("Received request to save CFSP FSD details for authorised trader EORI: [{0}] with the branch reference : [{1}]", dataToSave.AuthorisedTraderEori, dataToSave.BranchReference)));

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                // The details lookup and the insert or update below both run inside the scope
                // returned by Enlist, which is disposed of before the database.
                using (database.Enlist())
                {
                    // Finds the details row by CdsDeclarationId, so a declaration has one saved
                    // row that is updated on later calls. FirstOrDefault returns null when no row
                    // exists yet, which leads to the insert branch.
                    var cdsCfspFsdDetailsPoco = database.FirstOrDefault<CdsFinalSupplementaryDeclarationDetailsPoco>(
                        "WHERE [CdsDeclarationID] = @0", dataToSave.CdsDeclarationId);

                    if (cdsCfspFsdDetailsPoco != null)
                    {
                        Logger.Debug(x => x.Message(string.Format("Updating existing CFSP FSD details for authorised trader with EORI: [{0}] and reporting period : [{1:yyyyMM}]", dataToSave.AuthorisedTraderEori, dataToSave.ReportingPeriod)));

                        // The update branch changes only these three fields. All other stored
                        // columns keep their current values.
                        cdsCfspFsdDetailsPoco.AuthorisedTraderEori = dataToSave.AuthorisedTraderEori;
                        cdsCfspFsdDetailsPoco.BranchReference = dataToSave.BranchReference;
                        cdsCfspFsdDetailsPoco.ReportingPeriod = dataToSave.ReportingPeriod;

                        database.Update(cdsCfspFsdDetailsPoco);
                    }
                    else
                    {
                        Logger.Debug(x => x.Message(string.Format("Inserting CFSP FSD details for authorised trader with EORI: [{0}] and reporting period : [{1:yyyyMM}]", dataToSave.AuthorisedTraderEori, dataToSave.ReportingPeriod)));

                        cdsCfspFsdDetailsPoco = new CdsFinalSupplementaryDeclarationDetailsPoco();
                        // The insert branch copies every property whose name and type match from
                        // the incoming data.
                        cdsCfspFsdDetailsPoco.InjectFrom(dataToSave);

                        // The new key is set after the injection, so it replaces any identifier
                        // value the injection copied.
                        cdsCfspFsdDetailsPoco.CdsFinalSupplementaryDeclarationDetailsId = GuidComb.NewComb();

                        database.Insert(cdsCfspFsdDetailsPoco);
                    }
                }
            }
        }

        /// <summary>
        /// Gets Last Tax Notification Message
        /// </summary>
        public ICdsMessageNotificationData GetLastTaxNotificationMessage(Guid cdsDeclarationId)
        {
            // Uses the same query as GetTaxNotifications. Here FirstOrDefault returns a single
            // POCO, or null, rather than a list.
            var cdsTaxNotificationPocosSql = Sql
                .Builder
                .Append(
                    @"SELECT TOP 1 TN.*
            FROM Cds.CdsMessageLog TL
            JOIN Cds.CdsNotificationMessage TN ON TN.CdsMessageLogID = TL.CdsMessageLogID
            WHERE TL.CdsDeclarationID = @0 AND TL.MessageType = 'TAX'
            ORDER BY TL.CreatedOn DESC",

                    cdsDeclarationId);

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(x => x.Message("Fetching latest tax notification for Cds Declaration Id: [{0}]", cdsDeclarationId));

                var cdsTaxNotificationPoco = database.FirstOrDefault<CdsNotificationMessagePoco>(cdsTaxNotificationPocosSql);


                // A declaration with no TAX log row gives null back to the caller instead of an
                // empty object.
                if (cdsTaxNotificationPoco == null)
                {
                    Logger.Debug(x => x.Message("Found no tax notification for Cds Declaration Id: [{0}]", cdsDeclarationId));

                    return null;
                }

                // MessageLogMapper turns the notification POCO into the contract data type.
                return new MessageLogMapper().GetNotificationMessageData(cdsTaxNotificationPoco);
            }
        }

        /// <summary>
        /// Changes every log row that has the given MessageId. The row count from Execute is
        /// discarded, so a MessageId that matches nothing is not reported.
        /// </summary>
        public void UpdateCdsMessageLogActionByMessageId(int messageId, string messageAction)
        {
            // @0 takes the action and @1 takes the message id, matching the argument order passed
            // to Execute below.
            string updateStatement =       "UPDATE [Cds].[CdsMessageLog]" +
                                           "SET [MessageAction] = @0 " +
                                           "WHERE [MessageId] = @1";
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(x => x.Message("About to invoke database to update MessageAction with query value: [{0}] containing parameters: [{1}] [{2}]", updateStatement, messageAction, messageId));
                database.Execute(updateStatement, messageAction, messageId);
            }
        }
    }
}
