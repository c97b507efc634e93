/*
 * Continues the DataProvider partial with special mention deletion, transit status lookup,
 * fallback profile and serial number access, and saving EU customs offices. Each public method
 * opens its own database from m_DatabaseProvider. The serial number and customs office writes run
 * inside database.Enlist(). Deleting a special mention reuses UpdateDeclarationItemRowVersion so
 * the owning item's RowVersion moves on. SaveEuCustomsOffice chooses between an insert helper and
 * an update helper by whether the ID is empty.
 */
using System;
using System.Data.SqlTypes;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain;
using PetaPoco;
using System.Data.SqlClient;
using System.Data;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco
{
    public partial class DataProvider : INctsDataProvider
    {
        /// <summary>
        /// The row is loaded first because its NctsDeclarationItemId is needed for the RowVersion
        /// bump after the delete. A missing ID is logged and ignored without touching the item.
        /// </summary>
        public void DeleteSpecialMention(Guid specialMentionId)
        {
            Logger.Debug(x => x.Message("About to delete special mention with id {0}", specialMentionId));

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    var sql = Sql.Builder.Select("*").From("[Ncts].[SpecialMention]")
                                                        .Where("[SpecialMentionID] = @0", specialMentionId);

                    var specialMention = database.FirstOrDefault<SpecialMentionPoco>(sql);

                    if(specialMention == null)
                    {
                        Logger.Debug(x => x.Message("Unable to delete special mention as SpecialMentionId: [{0}] cannot be found in database", specialMentionId));
                        return;
                    }

                    // The delete has already executed when the bump runs. If the owning item is
                    // missing, the bump throws, and that exception is logged below and rethrown.
                    database.Execute("Delete from Ncts.SpecialMention Where SpecialMentionID = @0", specialMentionId);
                    
                    UpdateDeclarationItemRowVersion(specialMention, database);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when Deleting special mention with ID: [{0}]", specialMentionId).Exception(ex) );
                throw;
            }
        }

        /// <summary>
        /// Returns the status of the first matching movement that has a non-empty status ID, or
        /// null when there is none.
        /// </summary>
        public INctsTransitStatusData GetNctsTransitStatus(string localReferenceNumber, string movementReferenceNumber)
        {            
            NctsTransitStatusData returnResult = null;

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                // Because of the inner join, movements without a matching status row are never
                // returned.
                var query = Sql.Builder.Select("*")
                    .From("[Ncts].[NctsMovement] [NM]")
                    .InnerJoin("[Ncts].[NctsStatus] [NS]").On("[NM].[NctsStatusID] = [NS].[NctsStatusID]");

                BuildWhereClause(query, localReferenceNumber, movementReferenceNumber);

                // The split order is movement then status, matching the column order that SELECT *
                // produces for the two joined tables.
                database.Fetch<NctsMovementPoco, NctsStatusPoco, NctsMovementPoco >((nctsMovementPoco, statusPoco) =>
                {
                    if (returnResult == null)
                    {
                        // Once a result exists, later rows are ignored, so with several matches
                        // the first row wins. There is no ORDER BY, so that order is not fixed.
                        if (nctsMovementPoco.NctsStatusId != Guid.Empty)
                        {
                            returnResult = new NctsTransitStatusData
                                            {
                                                LocalReferenceNumber = nctsMovementPoco.LocalReference,
                                                MovementReferenceNumber = nctsMovementPoco.MovementReference,
                                                TransitStatus = statusPoco.Description
                                            };
                        }
                    }

                    return nctsMovementPoco;
                }, query);                
            }

            return returnResult;
        }

        public INctsProfileFallbackData GetNctsFallbackForProfile(string profileDescription)
        {
            // A null or empty description returns null without querying. Otherwise the first
            // profile with exactly that description is returned, or null.
            if(string.IsNullOrEmpty(profileDescription))
                return null;
            
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var query = Sql.Builder.Select("*").From("[Ncts].[NctsProfile]").Where("[ProfileDescription] = @0", profileDescription);

                var nctsProfilePoco = database.FirstOrDefault<NctsProfilePoco>(query);
                if (nctsProfilePoco == null)
                    return null;

                // Unlike GetNctsFallbackProfilesAssociatedToUser, this does not copy
                // ProfileDescription into the result.
                return new NctsProfileFallbackData
                {
                    NctsProfileId = nctsProfilePoco.NctsProfileId,
                    BusinessContinuityAuthorisationNumber = nctsProfilePoco.BusinessContinuityAuthorisationNumber,
                    EndSerialNumber = nctsProfilePoco.EndSerialNumber,
                    GuaranteeReference = nctsProfilePoco.GuaranteeReference,
                    NextSerialNumber = nctsProfilePoco.NextSerialNumber,
                    NctsGuaranteeTypeId = nctsProfilePoco.GuaranteeTypeId,
                    AuthorisedConsignor = nctsProfilePoco.AuthorisedConsignorName,
                };
            }
        }

        public int GetNextNctsFallbackSerialNumber(Guid profileId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // PetaPoco passes the SqlParameter object through as @1 as it is, so the
                    // stored procedure's output lands in that same object and can be read after
                    // Execute.
                    using (database.Enlist())
                    {
                        // Create the output parameter with all settings, including Value
                        var nextSerialNumberResultParameter = new SqlParameter("@NextSerialNumberReturnValue", SqlDbType.Int) { Direction = ParameterDirection.Output, Value = 0, Size = 20 };
                        // Use Parameter for storedproc execution
                        var nextSerialNumberSql = Sql.Builder.Append(";EXEC [Ncts].[GetNextNctsFallbackSerialNumber] @0, @1 OUTPUT", profileId, nextSerialNumberResultParameter);
                        // excute the storedproc
                        database.Execute(nextSerialNumberSql);
                        // Read the value out the parameter entity and return it
                        return (int)nextSerialNumberResultParameter.Value;
                    }
                }
            }
            catch (SqlException ex)
            {
                // SQL errors are replaced by an InvalidOperationException with no message or inner
                // exception, so the details survive only in this log entry.
                Logger.Error(x => x.Message("An exception in GetNextNctsFallbackSerialNumber, SQL Error: ").Exception(ex));
                throw new InvalidOperationException();
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured in GetNextNctsFallbackSerialNumber").Exception(ex));
                throw;
            }
        }

        public Guid SaveEuCustomsOffice(IEuCustomsOfficeData dataToSave)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                using (database.Enlist())
                {
                    // A null input or an empty ID goes to insert. Any other ID must already exist,
                    // or the update helper throws InvalidOperationException.
                    if (dataToSave == null || dataToSave.EuCustomsOfficeId == default(Guid))
                        return SaveNewEuCustomsOfficeData(dataToSave, database);
                    
                    return UpdateExistingEuCustomsOffice(dataToSave, database);
                }
            }
        }

        private Guid UpdateExistingEuCustomsOffice(IEuCustomsOfficeData euCustomsOfficeDataToSave, IDatabase database)
        {
            Logger.Debug(x => x.Message("About to update EU Customs Office Data"));
            // Starting the SQL with WHERE lets PetaPoco generate the SELECT from the POCO's table
            // mapping.
            var poco = database.Fetch<EuCustomsOfficePoco>("WHERE [EuCustomsOfficeID] = @0", euCustomsOfficeDataToSave.EuCustomsOfficeId).FirstOrDefault();
            if (poco == null)
            {                
                Logger.Warn(x => x.Message("Unable to update EU Customs Office Data as EuCustomsOfficeId [{0}] cannot be found in database", euCustomsOfficeDataToSave.EuCustomsOfficeId));
                throw new InvalidOperationException(string.Format("Unable to update EU Customs Office Data as EuCustomsOfficeId [{0}] cannot be found in database", euCustomsOfficeDataToSave.EuCustomsOfficeId));
            }

            // Copies only the editable fields. CreatedOn, CreatedBy, ValidFrom, NctsEntryDate and
            // IsActive keep their stored values.
            UpdatePocoFromDataObject(poco, euCustomsOfficeDataToSave);

            database.Update(poco);

            Logger.Debug(x => x.Message("EU Customs Office with ID: {0} successfully updated", poco.EuCustomsOfficeId));

            return poco.EuCustomsOfficeId;
        }

        private void UpdatePocoFromDataObject(EuCustomsOfficePoco poco, IEuCustomsOfficeData euCustomsOfficeDataToSave)
        {
            poco.CustomsOfficeReference = euCustomsOfficeDataToSave.CustomsOfficeReference;
            poco.MainOfficeReference = euCustomsOfficeDataToSave.MainOfficeReference;
            poco.HigherAuthorityReference = euCustomsOfficeDataToSave.HigherAuthorityReference;
            poco.Name = euCustomsOfficeDataToSave.Name;
            poco.Street1 = euCustomsOfficeDataToSave.Street1;
            poco.Street2 = euCustomsOfficeDataToSave.Street2;
            poco.Street3 = euCustomsOfficeDataToSave.Street3;
            poco.State = euCustomsOfficeDataToSave.State;
            poco.City = euCustomsOfficeDataToSave.City;
            poco.PostCode = euCustomsOfficeDataToSave.PostCode;
            poco.CountryId = euCustomsOfficeDataToSave.CountryId;
            poco.TelephoneNumber = euCustomsOfficeDataToSave.TelephoneNumber;
            poco.FaxNumber = euCustomsOfficeDataToSave.FaxNumber;
            poco.EmailAddress = euCustomsOfficeDataToSave.EmailAddress;
            poco.ModifiedBy = euCustomsOfficeDataToSave.ModifiedBy;
            poco.ModifiedOn = euCustomsOfficeDataToSave.ModifiedOn;
            // Derived from the caller's RowVersion rather than the stored one, so an incoming 4 is
            // saved as 5.
            poco.RowVersion = euCustomsOfficeDataToSave.RowVersion + 1;
        }

        private Guid SaveNewEuCustomsOfficeData(IEuCustomsOfficeData euCustomsOfficeDataToSave, IDatabase database)
        {
            Logger.Debug(x => x.Message("About to add EU Customs Office data"));

            var pocoToSave = new EuCustomsOfficePoco();

            pocoToSave.InjectFrom(euCustomsOfficeDataToSave);
            // After injection the ID is replaced with a new comb ID, and IsActive is forced to
            // true, so GetEuCustomsOfficeData, which filters on IsActive, can find the new office.
            pocoToSave.EuCustomsOfficeId = GuidComb.NewComb();
            pocoToSave.IsActive = true;

            database.Insert(pocoToSave);

            Logger.Debug(x => x.Message("EU Customs Office with ID: {0} successfully added", pocoToSave.EuCustomsOfficeId));

            return pocoToSave.EuCustomsOfficeId;
        }

    }
}
