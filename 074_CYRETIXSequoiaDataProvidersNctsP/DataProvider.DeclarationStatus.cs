/*
 * Reads and writes NCTS rows through PetaPoco: it soft-deletes an EU customs office, looks up a
 * profile description by guarantee reference, and runs direct UPDATE statements that change a
 * declaration's status or lock flag. Each method opens its own database from m_DatabaseProvider
 * inside a using block, so the connection is disposed even when the call throws. Any exception is
 * logged as an error and then rethrown unchanged, so callers still receive the original exception.
 */
using System;
using System.Linq;
using CYRETIX.Common.Extensions;
using CYRETIX.Common.Logging;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Domain;
using System.Data;
using PetaPoco;
using CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco
{
    /// <summary>
    /// PetaPoco implementation of the NCTS data provider
    /// </summary>
    public partial class DataProvider : INctsDataProvider
    {
        /// <summary>
        /// Deletes a Eu customs office from the database
        /// </summary>
        /// <param name="euCustomsOfficeId">The ID of the Eu office to delete from the database</param>
        /// <param name="requestingUserId">The ID of user requesting the delete action</param>
        public void DeleteEuCustomsOffice(Guid euCustomsOfficeId, Guid requestingUserId)
        {
            Logger.Debug(x => x.Message("About to delete EuCustomsOffice in the database with ID: [{0}]", euCustomsOfficeId));
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // SingleOrDefault returns null when no row has this ID and throws when more
                    // than one row matches.
                    var officeToDelete = database.SingleOrDefault<EuCustomsOfficePoco>("WHERE [EuCustomsOfficeID] = @0", euCustomsOfficeId);

                    if (officeToDelete == null)
                    {
                        // The throw is inside the try, so the catch below also logs this case as
                        // an unexpected error before rethrowing it.
                        throw new InvalidOperationException(string.Format("No Eu Customs office found with ID [{0}]", euCustomsOfficeId));
                    }

                    // The office is only marked inactive, so the row and its ID stay in the table
                    // and references to it are not broken.
                    officeToDelete.IsActive = false;
                    // ModifiedOn takes the server's local time from DateTime.Now, not UTC.
                    officeToDelete.ModifiedOn = DateTime.Now;
                    officeToDelete.ModifiedBy = requestingUserId;
                    // Update writes every mapped column of the fetched object back to the row
                    // matched by its primary key.
                    database.Update(officeToDelete);
                    Logger.Debug(x => x.Message("EuCustomsOffice was successfully deleted"));
                }
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Unexpected error occurred while trying to delete EuCustomsOffice with ID: [{0}]", euCustomsOfficeId).Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Gets the Profile description associated with a given guarantee reference
        /// </summary>
        /// <param name="guaranteeReference">The guarantee reference to get the Profile Description for</param>
        /// <returns>A string containing the profile description, if exists - otherwise null</returns>
        public string GetProfileDescriptionAssociatedWithGuaranteeReference(string guaranteeReference)
        {
            Logger.Debug(x => x.Message("Getting Profile Description associated with Guarantee Reference:[{0}]", guaranteeReference));
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    string profileDescription = null;
                    // The join reaches the profile through NctsProfileID, so a guarantee whose
                    // profile row is missing yields no result.
                    var query = Sql.Builder.Select("ProfileDescription")
                    .From("[Ncts].[NctsProfileGuarantee]")
                    .InnerJoin("[Ncts].[NctsProfile]").On("[NctsProfileGuarantee].[NctsProfileID] = [NctsProfile].[NctsProfileID]")
                    .Where("GuaranteeReferenceNumber = @0", guaranteeReference);
                    Logger.Debug(x => x.Message("Executing query [{0}]", query.SQL));
                       // FirstOrDefault returns null when nothing matches. If several guarantees
                       // share the reference, it returns one of their descriptions, and with no
                       // ORDER BY the one chosen is not fixed.
                       profileDescription =  database.FirstOrDefault<String>(query);
                    return profileDescription;
                }
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("An unexpected exception occured during GetProfileDescriptionAssociatedWithGuaranteeReference").Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Change the status of a Ncts Declaration
        /// </summary>
        /// <param name="nctsDeclarationIdentifier">The ID of the Ncts Declaration to update</param>
        /// <param name="statusId">The ID of the new status</param>
        public void UpdateNctsDeclarationStatus(Guid nctsDeclarationIdentifier, Guid statusId)
        {
            Logger.Debug(x => x.Message(string.Format("About to Update Ncts Status with ID: [{0}]", nctsDeclarationIdentifier)));
            // Each fragment numbers its own parameters from @0, and PetaPoco renumbers them when
            // the fragments are joined. Here statusId, DateTime.Now and the declaration ID become
            // three separate parameters.
            var sql = Sql.Builder
                    .Append(@"UPDATE [Ncts].[NctsDeclaration] SET [NctsDeclarationStatusID]=@0, [ModifiedOn]=@1", statusId, DateTime.Now)
                    .Where(@"[NctsDeclarationID] = @0", nctsDeclarationIdentifier);
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // Execute's affected-row count is ignored, so an ID that matches no
                    // declaration completes without error.
                    database.Execute(sql);
                }
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message(string.Format("An unexpected exception occured when UpdateNctsStatus was invoked for NctsDeclarationID: [{0}]", nctsDeclarationIdentifier)).Exception(exception));
                throw;
            }
        }

        public void ToggleNctsDeclarationLockState(Guid primaryKey, bool isLocked)
        {
            // The flag is sent as 1 or 0. Unlike the status update, this statement leaves
            // ModifiedOn unchanged.
            var sql = Sql.Builder.Append(@"UPDATE [Ncts].[NctsDeclaration] SET [IsLocked]= @0", isLocked ? 1 : 0)
                .Where(@"[NctsDeclarationID] = @0", primaryKey);
            // The word "lock" or "unlock" is used only in the debug message below.
            var lockTypeToDisplayInLog = isLocked ? "lock" : "unlock";
            Logger.Debug(x => x.Message(string.Format("About to {0} NCTS declaration matching ID: [{1}]", lockTypeToDisplayInLog, primaryKey)));
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // As with the status update, locking an ID that matches no row changes nothing
                    // and raises no error.
                    database.Execute(sql);
                }
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message(string.Format("An unexpected exception occurred when ToggleNctsDeclarationLockState was invoked for NctsDeclarationID: [{0}]", primaryKey)).Exception(exception));
                throw;
            }
        }

    }
}
