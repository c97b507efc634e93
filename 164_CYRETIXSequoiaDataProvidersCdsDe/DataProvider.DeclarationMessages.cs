/*
 * Reads and writes CDS declaration data through PetaPoco, and each method opens its own database
 * from m_DatabaseProvider and disposes it before returning. Read methods build SQL with
 * Sql.Builder, fetch pocos and copy each one into a contract data object with ValueInjecter's
 * InjectFrom, which matches properties by name, so callers get interface-typed data rather than
 * rows. The two write methods run their statements inside db.Enlist(), so that related statements
 * share one enlisted scope. Message logs go through MessageLogMapper in both directions.
 */
namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    using CYRETIX.Common.DataAccess.PetaPoco;

    using Omu.ValueInjecter;

    using global::PetaPoco;

    public partial class DataProvider : ICdsDeclarationDataProvider
    {
        #region Public Methods

        /// <summary>
        /// Returns the data elements linked as optional to the given regime. Link rows whose
        /// IsActive is not 'True' are left out, and a regime with no active links gives an empty
        /// list.
        /// </summary>
        public IList<ICdsDeclarationDataElementData> GetOptionalDataElements(Guid declarationRegimeId)
        {
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                var query = Sql.Builder.Select("*")
                    .From("[Cds].[CdsDeclarationDataElement] [DataElement]")
                    .InnerJoin("[Cds].[CdsDeclarationRegimeOptionalDataElement] [LINK]")
                    .On("[LINK].[DeclarationDataElementID] = [DataElement].[DeclarationDataElementID]")
                    .Where("[LINK].[DeclarationRegimeID] = @0 And [LINK].IsActive = 'True'", declarationRegimeId);

                // ToList runs the mapping at once, inside the using block, so the caller gets a
                // finished list and not a lazy sequence.
                return db.Fetch<DeclarationDataElementPoco>(query).Select(poco =>
                    {
                        ICdsDeclarationDataElementData data = new CdsDeclarationDataElementData();
                        data.InjectFrom(poco);
                        return data;
                    }).ToList();
            }
        }

        /// <summary>
        /// Deletes all items of one declaration and then its header row. Any exception is logged
        /// with the declaration ID and rethrown with a bare throw, which keeps the original stack
        /// trace.
        /// </summary>
        public void DeleteCdsDeclaration(Guid cdsDeclarationId)
        {
            try 
            {
                using (IDatabase db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        // Items are deleted before the header, and both statements filter on the
                        // same DeclarationID value.
                        Sql deleteItemsCommand = Sql.Builder.Append("Delete")
                            .From("[Cds].[CdsDeclarationItem]")
                            .Where("[DeclarationID] = @0", cdsDeclarationId);

                        Logger.Debug(x => x.Message("The command timeout for this request is set to 5 mins to ensure that the CDS declaration can be deleted when it is associated to many worksheet transitional rows."));
                        // 300 seconds is 5 minutes. It is set before either Execute call, so both
                        // deletes get the longer timeout.
                        db.CommandTimeout = 300;

                        Logger.Debug(x => x.Message(string.Format("About to perform the following query:[{0}]", deleteItemsCommand) + string.Format("With args: Declaration:[{0}]", cdsDeclarationId)));

                        db.Execute(deleteItemsCommand);

                        Sql deleteHeaderCommand = Sql.Builder.Append("Delete")
                            .From("[Cds].[CdsDeclaration]")
                            .Where("[DeclarationID] = @0", cdsDeclarationId);

                        Logger.Debug(x => x.Message(string.Format("About to perform the following query:[{0}]", deleteHeaderCommand) + string.Format("With args: Declaration:[{0}]", cdsDeclarationId)));

                        db.Execute(deleteHeaderCommand);
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred while deleting Cds declaration items and declaration Cds declration ID: [{0}]", cdsDeclarationId).Exception(ex));
                throw;
            }
            
        }

        /// <summary>
        /// Never returns null: when no row matches, the caller gets a new
        /// CdsDeclarationIdentifierData whose properties keep their default values.
        /// </summary>
        public ICdsDeclarationIdentifierData GetCdsDeclarationIdentifierInformation(Guid cdsDeclarationId)
        {
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(x => x.Message("About to fetch CDS declaration identifier information with CDS declaration ID: {0}", cdsDeclarationId));

                // PetaPoco completes a bare WHERE fragment into a SELECT for the poco's mapped
                // table.
                var cdsDeclarationPoco = db.FirstOrDefault<CdsDeclarationIdentifierPoco>("WHERE [DeclarationID] = @0", cdsDeclarationId);
                var data = (ICdsDeclarationIdentifierData)new CdsDeclarationIdentifierData();
                if (cdsDeclarationPoco != null)
                {
                    data.InjectFrom(cdsDeclarationPoco);
                }

                return data;
            }
        }

        /// <summary>
        /// Returns every row with no filter, mapped in a loop. An empty table gives an empty list.
        /// </summary>
        public IList<ICdsSpecificCircumstanceTypeData> GetSpecificCircumstanceTypes()
        {
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(x => x.Message("Invoking database to Get CdsSpecificCircumstanceTypes"));

                Sql query = Sql.Builder.Select("*")
                    .From("[Cds].[CdsSpecificCircumstanceType]");
                var pocos = db.Fetch<CdsSpecificCircumstanceTypePoco>(query);
                IList<ICdsSpecificCircumstanceTypeData> data = new List<ICdsSpecificCircumstanceTypeData>();
                foreach (var poco in pocos)
                {
                    ICdsSpecificCircumstanceTypeData cdsSpecificCircumstanceTypeData = new CdsSpecificCircumstanceTypeData();
                    cdsSpecificCircumstanceTypeData.InjectFrom(poco);
                    data.Add(cdsSpecificCircumstanceTypeData);
                }
                return data;
            }
        }

        /// <summary>
        /// Returns every method of payment with no filter, mapped the same way as the optional data
        /// elements.
        /// </summary>
        public IList<ICdsTransportChargesMethodOfPaymentData> GetTransportChargesMethodsOfPayment()
        {
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(x => x.Message("Invoking database to get CDS Transport Charges Methods Of Payment"));

                Sql query = Sql.Builder.Select("*")
                    .From("[Cds].[CdsTransportChargesMethodOfPayment]");
                return db.Fetch<CdsTransportChargesMethodOfPaymentPoco>(query).Select(poco =>
                {
                    ICdsTransportChargesMethodOfPaymentData cdsTransportChargesMethodOfPaymentData = new CdsTransportChargesMethodOfPaymentData();
                    cdsTransportChargesMethodOfPaymentData.InjectFrom(poco);
                    return cdsTransportChargesMethodOfPaymentData;
                }).ToList();
            }
        }

        /// <summary>
        /// The mapper builds a header poco with an optional Notification and an optional Request.
        /// The header is inserted first, and each child is inserted only when it is not null.
        /// </summary>
        public void SaveCdsMessageLog(ICdsMessageData messageData)
        {
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                using (db.Enlist())
                {
                    Logger.Debug(x => x.Message("About to insert new message log poco for MessageID: [{0}]", messageData.MessageLogId));

                    var messageLogPoco = new MessageLogMapper().MapMessageLogToNewPoco(messageData);

                    // The children are inserted after this header insert, inside the same enlisted
                    // scope.
                    db.Insert(messageLogPoco);

                    if (messageLogPoco.Notification != null)
                    {
                        db.Insert(messageLogPoco.Notification);
                    }

                    if (messageLogPoco.Request != null)
                    {
                        db.Insert(messageLogPoco.Request);
                    }
                }   
            }
        }

        /// <summary>
        /// Returns an empty list, never null, when GetMessageLogs gives back null.
        /// </summary>
        public IList<ICdsMessageData> GetDeclarationMessages(Guid cdsDeclarationId)
        {
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(x => x.Message("Querying Database to see if an existing message log exists for CDSDeclarationID: [{0}]", cdsDeclarationId));

                // The condition and its parameter are handed to GetMessageLogs along with the open
                // db, so the query runs on this database instance.
                IList<CdsMessageLogPoco> messageLogPocos = GetMessageLogs(db, "[CdsDeclarationID] = @0", cdsDeclarationId);

                if (messageLogPocos == null)
                {
                    Logger.Debug(x => x.Message("Database returned no message logs for CDSDeclarationID [{0}]", cdsDeclarationId));
                    return new List<ICdsMessageData>();
                }
                Logger.Debug(x => x.Message("About to map database object(s) to data"));

                var mapper = new MessageLogMapper();

                // One mapper instance converts every poco in the list.
                return messageLogPocos.Select(x => mapper.MapPocoToData(x)).ToList();
            }
        }

        #endregion
    }
}
