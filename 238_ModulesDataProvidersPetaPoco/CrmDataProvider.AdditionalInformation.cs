/*
 * Reads account note alerts, and reads and writes CDS additional information, for the CRM data
 * provider; each method opens its own database from m_DatabaseProvider. Additional information is
 * held per account. GetCrmCdsAdditionalInformation reads an account's rows,
 * DeleteCrmCdsAdditionalInformationForAccount removes all of them, and
 * SaveCrmCdsAdditionalInformation only inserts and never updates. The two writes log a failure and
 * rethrow it, while the two reads catch nothing.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models;
using ExpectedPocos = CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models;
using Omu.ValueInjecter;
using PetaPoco;

#endregion

namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco
{
    public partial class CrmDataProvider : ICrmDataProvider
    {
        #region Methods

        /// <summary>
        /// Returns the active alerts of the given type on the given accounts. A note matches only
        /// if its alert types include one whose InternalKey equals alertType, its account is
        /// active, and its alert window contains the current local time; a null start or end counts
        /// as open. PetaPoco expands the accountIds list into the IN clause as one parameter per
        /// id.
        /// </summary>
        public IList<ICrmAccountNoteData> GetActiveAccountNotes(IList<Guid> accountIds, string alertType)
        {
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                var query = Sql.Builder
                    .Select("[AN].[ClientNoteID], [ACC].[Name], [ANL].[DisplayOrder], [AN].[ClientNote]")
                    .From("[Crm].[AccountNote] [AN]")
                    .InnerJoin("[Crm].[AccountNoteAlertLevel] [ANL]").On("[ANL].[AccountNoteAlertLevelID] = [AN].[AccountNoteAlertLevelID]")
                    .InnerJoin("[Crm].[Account] [ACC]").On("[ACC].[AccountID] = [AN].[AccountID]")
                    .InnerJoin("[Crm].[AccountNoteAccountAlertType] [ANAAT]").On("[ANAAT].[AccountNoteID] = [AN].[ClientNoteID]")
                    .InnerJoin("[Crm].[AccountNoteAlertType] [ANAT]").On("[ANAT].[AccountNoteAlertTypeID] = [ANAAT].[AccountNoteAlertTypeID]")
                    .Where("[AN].[AccountID] in (@0) AND [ANAT].[InternalKey] = @1 AND [ACC].[IsActive] = 'true' AND (([AN].[AlertStartDate] IS NULL OR [AN].[AlertStartDate] < @2) AND ([AN].[AlertEndDate] IS NULL OR [AN].[AlertEndDate] > @2)) ", accountIds, alertType, DateTime.Now);

                Logger.Debug(x => x.Message($"About to perform the following query: [{query}] " + $"with args: AccountIds: [{string.Join(", ", accountIds)}] InternalKey: [{alertType}]"));

                // The ?. operator passes a null fetch result on as null; otherwise each row
                // becomes an AccountNoteData, and the list is returned as the interface type.
                return db.Fetch<AccountNotePoco>(query)?.Select(x => new AccountNoteData
                    {
                        CrmAccountNoteId = x.ClientNoteId,
                        AlertLevel = x.AlertLevel,
                        AccountName = x.AccountName,
                        ClientNote = x.ClientNote
                    }).Cast<ICrmAccountNoteData>().ToList();
            }
        }

        /// <summary>
        /// Returns all [Crm].[CdsAdditionalInformation] rows of the account, each copied by
        /// InjectFrom; a null fetch gives an empty list.
        /// </summary>
        public IList<ICrmCdsAdditionalInformationData> GetCrmCdsAdditionalInformation(Guid accountId)
        {
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                var query = Sql.Builder.Select("*")
                    .From("[Crm].[CdsAdditionalInformation]")
                    .Where("[AccountID] = @0", accountId);

                Logger.Debug(x => x.Message($"About to perform the following query: [{query}] " + $"With args: AccountId: [{string.Join(", ", accountId)}]"));

                var result = db.Fetch<CdsAdditionalInformationPoco>(query);

                if (result == null)
                    return new List<ICrmCdsAdditionalInformationData>();

                Logger.Debug(x => x.Message($"About to return [{result.Count}] addtional infromation data records"));

                return result.Select(x =>
                {
                    var amended = new CrmCdsAdditionalInformationData();

                    amended.InjectFrom(x);

                    return amended;

                }).Cast<ICrmCdsAdditionalInformationData>().ToList();
            }
        }

        public void DeleteCrmCdsAdditionalInformationForAccount(Guid accountId)
        {
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {

                    using (db.Enlist())
                    {
                        var query = Sql.Builder.Append("Delete")
                            .From("[Crm].[CdsAdditionalInformation]")
                            .Where("[AccountID] = @0", accountId);

                        Logger.Debug(x => x.Message($"About to perform the following query: [{query}]" + $"With args: AccountId: [{accountId}]"));

                        db.Execute(query);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message($"Error occurred while deleting additional information details for AccountID: [{accountId}]")
                                   .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Inserts each record as a new row. A record with an empty id gets a new id from
        /// GuidComb.NewComb, and a record that already has an id keeps it. All inserts run inside
        /// the one enlisted database.
        /// </summary>
        public void SaveCrmCdsAdditionalInformation(IList<ICrmCdsAdditionalInformationData> additionalInformation)
        {
            Logger.Debug(x => x.Message("Request received to SaveCrmCdsAdditionalInfomration details"));

            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    foreach (var additional in additionalInformation)
                    {
                        var poco = new CdsAdditionalInformationPoco();
                        poco.InjectFrom(additional);

                        if (poco.CdsAdditionalInformationId == Guid.Empty)
                        {
                            poco.CdsAdditionalInformationId = GuidComb.NewComb();
                        }

                        Logger.Debug(x => x.Message($"About to insert CdsAdditionalInformationPoco for AccountID: [{poco.AccountId}] "));

                        db.Insert(poco);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x => x.Message(
                        "Unexpected exception occurred when saving Crm.CdsAdditionalInformation records")
                        .Exception(ex));
                throw;
            }
        }

        #endregion Methods
    }
}
