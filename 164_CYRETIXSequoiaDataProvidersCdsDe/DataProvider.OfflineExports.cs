/*
 * Stores offline export declarations and their message log through PetaPoco. Every method gets its
 * own database from m_DatabaseProvider inside a using block, so calls share no connection. Saving
 * inserts a new row at RowVersion 0. Updating reads the row by id, overwrites it, bumps
 * RowVersion, and then copies the status onto linked CdsDeclaration rows. Message log entries get
 * their own id on insert, can later be stamped with a Helios message id, and are read back with
 * the payload decoded by message type.
 */
namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    using System;
    using System.Data;
    using System.Collections.Generic;

    using CYRETIX.Common;
    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Sequoia.CdsDeclarationService.Model;
    using CYRETIX.Common.Logging;
    using global::PetaPoco;
    using Pocos;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using System.Linq;

    public partial class DataProvider : ICdsDeclarationDataProvider
    {
        #region Public Methods


        /// <summary>
        /// Builds a new row from the input and inserts it, then returns a fresh data object rather
        /// than the input. The returned object carries the generated id and RowVersion 0; any id or
        /// RowVersion on the input is ignored.
        /// </summary>
        public ICdsOfflineExportDeclarationData SaveOfflineExportDeclaration(ICdsOfflineExportDeclarationData cdsOfflineExportDeclarationToSave)
        {
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    // The primary key always comes from GuidComb.NewComb here, never from the
                    // caller, so saving the same input twice creates two rows with different ids.
                    var cdsOfflineExportDeclaration = new CdsOfflineExportDeclarationPoco()
                    {
                        CdsOfflineExportDeclarationId = GuidComb.NewComb(),
                        DeclarationStatusId = cdsOfflineExportDeclarationToSave.DeclarationStatusId,
                        UniqueConsignmentReference = cdsOfflineExportDeclarationToSave.UniqueConsignmentReference,
                        MovementReferenceNumber = cdsOfflineExportDeclarationToSave.MovementReferenceNumber,
                        ImportClearanceStatus = cdsOfflineExportDeclarationToSave.ImportClearanceStatus,
                        StatusOfEntry = cdsOfflineExportDeclarationToSave.StatusOfEntry,
                        CreatedOn = cdsOfflineExportDeclarationToSave.CreatedOn,
                        ModifiedOn = cdsOfflineExportDeclarationToSave.ModifiedOn,
                        RowVersion = 0
                    };

                    db.Insert(cdsOfflineExportDeclaration);

                    // CreatedOn and ModifiedOn are read back from the input rather than the poco,
                    // but they hold the same values that were just inserted.
                    return new CdsOfflineExportDeclarationData()
                    {
                        UniqueConsignmentReference = cdsOfflineExportDeclaration.UniqueConsignmentReference,
                        MovementReferenceNumber = cdsOfflineExportDeclaration.MovementReferenceNumber,
                        DeclarationStatusId = cdsOfflineExportDeclaration.DeclarationStatusId,
                        CdsOfflineExportDeclarationId = cdsOfflineExportDeclaration.CdsOfflineExportDeclarationId,
                        ImportClearanceStatus = cdsOfflineExportDeclaration.ImportClearanceStatus,
                        StatusOfEntry = cdsOfflineExportDeclaration.StatusOfEntry,
                        RowVersion = cdsOfflineExportDeclaration.RowVersion,
                        CreatedOn = cdsOfflineExportDeclarationToSave.CreatedOn,
                        ModifiedOn = cdsOfflineExportDeclarationToSave.ModifiedOn
                    };
                }
            }
            catch (Exception ex)
            {
                // Logging and rethrowing with a bare throw keeps the original stack trace for the
                // caller.
                Logger.Error(x => x
                    .Message("Exception occurred while saving CDS offline export declaration")
                    .Exception(ex));

                throw;
            }
        }


        /// <summary>
        /// Loads the stored row by id, copies every editable field from the caller onto it, and
        /// saves it. RowVersion is taken from the stored row, not the caller's object: a stored
        /// value of 3 is written and returned as 4, whatever RowVersion the caller passed.
        /// </summary>
        public ICdsOfflineExportDeclarationData UpdateOfflineExportDeclaration(ICdsOfflineExportDeclarationData cdsOfflineExportDeclarationToUpdate)
        {
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    var query = Sql
                        .Builder
                        .Select("*")
                        .From("[Cds].[CdsOfflineExportDeclaration]")
                        .Where("[CdsOfflineExportDeclarationID] = @0", cdsOfflineExportDeclarationToUpdate.CdsOfflineExportDeclarationId);

                    // PetaPoco's First throws when no row has this id. That happens before any
                    // write, so an unknown id changes nothing; the exception is logged and
                    // rethrown below.
                    var exportDeclarationToUpdate = db.First<CdsOfflineExportDeclarationPoco>(query);

                    exportDeclarationToUpdate.UniqueConsignmentReference = cdsOfflineExportDeclarationToUpdate.UniqueConsignmentReference;
                    exportDeclarationToUpdate.DeclarationStatusId = cdsOfflineExportDeclarationToUpdate.DeclarationStatusId;
                    exportDeclarationToUpdate.MovementReferenceNumber = cdsOfflineExportDeclarationToUpdate.MovementReferenceNumber;
                    exportDeclarationToUpdate.ImportClearanceStatus = cdsOfflineExportDeclarationToUpdate.ImportClearanceStatus;
                    exportDeclarationToUpdate.StatusOfEntry = cdsOfflineExportDeclarationToUpdate.StatusOfEntry;
                    exportDeclarationToUpdate.CreatedOn = cdsOfflineExportDeclarationToUpdate.CreatedOn;
                    exportDeclarationToUpdate.ModifiedOn = cdsOfflineExportDeclarationToUpdate.ModifiedOn;
                    // Incremented on the loaded value so the returned object reflects what was
                    // written.
                    exportDeclarationToUpdate.RowVersion = exportDeclarationToUpdate.RowVersion + 1;

                    db.Update(exportDeclarationToUpdate);

                    // Runs after the declaration row is saved and copies its new status onto every
                    // CdsDeclaration that references this offline export declaration. Zero
                    // matching rows is allowed and does nothing.
                    db.Execute("Update [Cds].[CdsDeclaration] SET [DeclarationStatusID] = @0 WHERE [AssociatedOfflineExportDeclarationID] = @1", cdsOfflineExportDeclarationToUpdate.DeclarationStatusId, cdsOfflineExportDeclarationToUpdate.CdsOfflineExportDeclarationId);

                    // Built from the row as written, so RowVersion here is the incremented value.
                    return new CdsOfflineExportDeclarationData()
                    {
                        UniqueConsignmentReference = exportDeclarationToUpdate.UniqueConsignmentReference,
                        MovementReferenceNumber = exportDeclarationToUpdate.MovementReferenceNumber,
                        DeclarationStatusId = exportDeclarationToUpdate.DeclarationStatusId,
                        CdsOfflineExportDeclarationId = exportDeclarationToUpdate.CdsOfflineExportDeclarationId,
                        ImportClearanceStatus = exportDeclarationToUpdate.ImportClearanceStatus,
                        StatusOfEntry = exportDeclarationToUpdate.StatusOfEntry,
                        RowVersion = exportDeclarationToUpdate.RowVersion,
			            CreatedOn = exportDeclarationToUpdate.CreatedOn,
                        ModifiedOn = exportDeclarationToUpdate.ModifiedOn
                    }; 
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x
                    .Message("Exception occurred while updating a CDS offline export declaration")
                    .Exception(ex));

                throw;
            }
        }


        /// <summary>
        /// Deletes the row by primary key. An id that matches no row is not treated as an error,
        /// because the affected-row count is discarded.
        /// </summary>
        public void DeleteCdsOfflineExportDeclaration(Guid primaryKeyOfRecordToBeDeleted)
        {
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    // The id is formatted into the message here, before the logger sees it.
                    Logger.Debug(x => x.Message(string.Format("Invoking database to Delete CDS OLI with ID: [{0}]", primaryKeyOfRecordToBeDeleted)));

                    db.Delete<CdsOfflineExportDeclarationPoco>("WHERE [CdsOfflineExportDeclarationID] = @0", primaryKeyOfRecordToBeDeleted);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x
                    .Message(string.Format("An unexpected exception occured whilst deleting CDS OLE with ID: [{0}]", primaryKeyOfRecordToBeDeleted))
                    .Exception(ex));

                throw;
            }
        }


        /// <summary>
        /// Inserts a message log row under a newly generated id and returns that id. The caller
        /// needs it to attach the Helios id later through
        /// SetHeliosMessageIdOnCdsOfflineExportMessageLog.
        /// </summary>
        public Guid CreateOfflineExportMessage(ICdsOfflineExportNotificationMessageLogData cdsOfflineExportMessageLogData)
        {
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    var messageIdToUse = GuidComb.NewComb();

                    var message = new CdsOfflineExportMessageLogPoco()
                    {
                        CdsOfflineExportDeclarationId = cdsOfflineExportMessageLogData.CdsOfflineExportDeclarationId,
                        CdsOfflineExportMessageLogId = messageIdToUse,
                        HeliosMessageId = cdsOfflineExportMessageLogData.HeliosMessageId,
                        MessageType = cdsOfflineExportMessageLogData.MessageType,
                        MessageDateTime = cdsOfflineExportMessageLogData.MessageDateTime,
                        MessageId = cdsOfflineExportMessageLogData.SequoiaMessageId,
                        MessagePayload = cdsOfflineExportMessageLogData.MessagePayload,
                        SubmittedBy = cdsOfflineExportMessageLogData.SubmittedBy
                    };

                    db.Insert(message);

                    return messageIdToUse;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x
                    .Message("An unexpected exception occured whilst creating a CDS Offline Export Message")
                    .Exception(ex));

                throw;
            }
        }


        /// <summary>
        /// Returns every log entry for one declaration, in the order the database returns them.
        /// Each entry's payload is decoded into either a request or a notification, never both.
        /// </summary>
        public IList<ICdsOfflineExportNotificationMessageLogData> GetOfflineExportMessages(Guid cdsOfflineExportDeclarationId)
        {
            // Logged outside the try, so it is written even when the query later fails.
            Logger.Debug(x => x.Message("Processing request to retreive all offline export messages for OLE declaration matching primary key: [{0}]", cdsOfflineExportDeclarationId));

            try
            {
                var sql = Sql.Builder.Select("*")
                    .From("[CDS].[CdsOfflineExportMessageLog] [COEML]")
                    .Where("[COEML].CdsOfflineExportDeclarationID = @0", cdsOfflineExportDeclarationId);

                IList<ICdsOfflineExportNotificationMessageLogData> messages = new List<ICdsOfflineExportNotificationMessageLogData>();

                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    var data = db.Fetch<CdsOfflineExportMessageLogPoco>(sql);

                    // No matching rows yields an empty list rather than null.
                    if (data == null || !data.Any())
                    {
                        return new List<ICdsOfflineExportNotificationMessageLogData>();
                    }

                    foreach (var message in data)
                    {
                        ICdsOfflineExportNotificationMessageLogData cdsOfflineExportMessageLogData = new CdsOfflineExportNotificationMessageLogData()
                        {
                            CdsOfflineExportDeclarationId = message.CdsOfflineExportDeclarationId,
                            CdsOfflineExportMessageId = message.CdsOfflineExportMessageLogId,
                            HeliosMessageId = message.HeliosMessageId,
                            MessageDateTime = message.MessageDateTime,
                            MessageType = message.MessageType,
                            SequoiaMessageId = message.MessageId,
                            SubmittedBy = message.SubmittedBy
                        };
                        
                        // Only the type "Query Submitted" is read as a request, matched
                        // case-insensitively. Any other type, including unknown ones, falls
                        // through to the notification decoder, so entries stored with "query
                        // submitted" or "QUERY SUBMITTED" are also decoded as requests.
                        if (message.MessageType.Equals("Query Submitted", StringComparison.OrdinalIgnoreCase))
                        {
                            var msg = OfflineExportDeclarationMessageMapper.GetRequestMessageDataFromJsonPayload(message.MessagePayload);
                            cdsOfflineExportMessageLogData.OfflineExportMessageRequest = msg;
                            messages.Add(cdsOfflineExportMessageLogData);
                            // Skips the notification branch so each entry is added to the list
                            // exactly once.
                            continue;
                        }

                        // The payload's text is what the mapper parses, so a payload that does not
                        // fit the notification shape surfaces here as an exception, which is
                        // logged and rethrown.
                        var nofication = OfflineExportDeclarationMessageMapper.GetNotificationMessageDataFromJsonPayload(message.MessagePayload);
                        cdsOfflineExportMessageLogData.OfflineExportMessageNotification = nofication;
                        messages.Add(cdsOfflineExportMessageLogData);
                    }

                    return messages;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured whilst retreiving CDS Offline Export Messages")
                    .Exception(ex));
                throw;
            }
        }


        /// <summary>
        /// Stamps a Helios message id onto an existing log row by its log id. This method has no
        /// try/catch, so database errors reach the caller without being logged here. An id that
        /// matches no row updates nothing and raises no error.
        /// </summary>
        public void SetHeliosMessageIdOnCdsOfflineExportMessageLog(Guid cdsExportMessageLogId, Guid heliosMessageId)
        {
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                const string UpdateStatement = "UPDATE [Cds].[CdsOfflineExportMessageLog] SET [HeliosMessageID] = @0 WHERE [CdsOfflineExportMessageLogID] = @1";

                // Writes the statement and both parameter values to the debug log before running
                // it.
                Logger.Debug(x => x.Message("About to invoke database to execute the following SQL statement: [{0}] with HeliosMessageID: [{1}] and CdsOfflineExportMessageLogID [{2}]", UpdateStatement, heliosMessageId, cdsExportMessageLogId));

                db.Execute(UpdateStatement, heliosMessageId, cdsExportMessageLogId);
            }
        }



        #endregion
    }
}
