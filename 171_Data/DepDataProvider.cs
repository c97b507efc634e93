/*
 * Reads and writes DEP header rows, and reads their response rows, through PetaPoco, copying
 * between database POCOs and small private data classes with ValueInjecter. Each public method
 * asks the injected provider for its own database and enlists it before any query, so calls share
 * no connection, only the provider and the logger. Lookups by UCR go through GetDepHeaderPoco,
 * which narrows duplicate headers down to one row. Status updates go through SetDepStatus, which
 * turns an enum value into a fixed lookup key. Most public methods log a failure and then rethrow
 * it unchanged.
 */
using System;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Dep.PetaPoco.Domain;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DataProviders.Dep.PetaPoco
{
    /// <summary>
    /// Lives only to implement the fetch/insert/update calls to the database via PetaPoco
    /// </summary>
    public class DepDataProvider : IDepDataProvider
    {
        // Field members
        private readonly IDatabaseProvider m_DatabaseProvider;
        /// <summary>
        /// In a field initializer the current method is the constructor, so DeclaringType resolves
        /// to DepDataProvider and the logger is named after this class.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        // Constructors
        public DepDataProvider(IDatabaseProvider databaseProvider)
        {
            // Only the provider is kept; every call gets a fresh database from it and disposes it
            // at the end of its using block.
            m_DatabaseProvider = databaseProvider;
        }

        // Interface implementation
        public IDepHeaderData CreateDepHeader(IDepHeaderData depHeaderToCreate)
        {
            m_Logger.Debug(x => x.Message("Request received to Create DepHeader"));
            try
            {
                // The id is assigned before the copy below, so the inserted row and the returned
                // object carry the same value. The caller's object is changed in place, and any
                // non-empty id passed in is kept as it is.
                if (depHeaderToCreate.DepHeaderId == Guid.Empty)
                {
                    depHeaderToCreate.DepHeaderId = GuidComb.NewComb();
                }

                var depHeaderPoco = new DepHeaderPoco();
                // ValueInjecter copies properties whose names and types match. POCO properties the
                // interface lacks keep their default values.
                depHeaderPoco.InjectFrom(depHeaderToCreate);
                // This is set after the injection, so a new row always starts at zero whatever the
                // input held. UpdateDepState adds one per update, so a header that is created and
                // then updated twice ends at 2.
                depHeaderPoco.RowVersion = 0;

                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        database.Insert(depHeaderPoco);
                    }
                }

                m_Logger.Debug(x => x.Message("Record was inserted into the database with ID: [{0}]", depHeaderToCreate.DepHeaderId));

                // The same instance that was passed in is returned, now holding the id, rather
                // than a row read back from the database.
                return depHeaderToCreate;
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected exception occured whilst trying to Create a DepHeader").Exception(ex));
                // A bare throw keeps the original stack trace, so the caller sees the provider or
                // PetaPoco exception itself.
                throw;
            }
        }

        public IDepResponseData GetResponseToDepArrival(string declarationUcr, string declarationUcrPartNumber)
        {
            m_Logger.Debug(x => x.Message(string.Format("Request received to get DepResponse for DepHeader with Ducr: [{0}] and DucrPart: [{1}]", declarationUcr, declarationUcrPartNumber)));
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        // Duplicate headers for the same UCR and part are narrowed to one by
                        // GetDepHeaderPoco. A null result means no row matched at all.
                        var depHeaderPoco = GetDepHeaderPoco(database, declarationUcr, declarationUcrPartNumber);
                        if (depHeaderPoco == null)
                        {
                            m_Logger.Debug(x => x.Message(string.Format("DepHeader with Ducr: [{0}] and DucrPart: [{1}] not found", declarationUcr, declarationUcrPartNumber)));
                            return null;
                        }
                        //Get the latest response
                        var depResponsePoco = database.Fetch<DepResponsePoco>("WHERE DepHeaderID = @0", depHeaderPoco.DepHeaderId).OrderByDescending(x => x.ResponseDateTime).ToList().FirstOrDefault();



                        // All responses for the header are loaded and sorted in memory by
                        // ResponseDateTime, newest first. A null result here means the header
                        // exists but has no responses, which the caller cannot tell apart from a
                        // missing header.
                        if (depResponsePoco == null)
                        {
                            m_Logger.Debug(x => x.Message(string.Format("DepResponse with DepHeader Id [{0}] not found", depHeaderPoco.DepHeaderId)));
                            return null;
                        }

                        var depResponseData = new DepResponseData();
                        // Copied by matching names, so the EpuNUmber property must be spelled the
                        // same way on the POCO to be filled.
                        depResponseData.InjectFrom(depResponsePoco);
                        return depResponseData;
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message(string.Format("An unexpected exception occured whilst trying to get DepResponse for DepHeader with Ducr: [{0}] and DucrPart: [{1}]", declarationUcr, declarationUcrPartNumber)).Exception(ex));
                throw;
            }
        }

        public IDepHeaderData GetDepHeader(Guid depHeaderId)
        {
            m_Logger.Debug(x => x.Message(string.Format("Request received to get DepHeader with Id [{0}]", depHeaderId)));
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        // This looks up by primary id and does not check IsDeleted, so a
                        // soft-deleted header is still returned here, unlike in
                        // GetDepHeaderByDeclarationId.
                        var depHeaderPoco = database.SingleOrDefault<DepHeaderPoco>("WHERE DepHeaderID = @0", depHeaderId);

                        if (depHeaderPoco == null)
                        {
                            m_Logger.Debug(x => x.Message(string.Format("DepHeader with Id [{0}] not found", depHeaderId)));
                            return null;
                        }
                        else
                        {
                            //Return the Dep Header Data
                            IDepHeaderData depHeaderData = new DepHeaderData();
                            depHeaderData.InjectFrom(depHeaderPoco);
                            return depHeaderData;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message(string.Format("An unexpected exception occured whilst trying to get a DepHeader with Id [{0}]", depHeaderId)).Exception(ex));
                throw;
            }
        }

        public void DeleteDepHeader(Guid depHeaderId)
        {
            m_Logger.Debug(x => x.Message(string.Format("About to delete DepHeader [{0}]", depHeaderId)));
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                using (database.Enlist())
                {
                    // This physically removes rows by id and ignores the affected count, so an
                    // unknown id passes silently. There is no catch here, so failures reach the
                    // caller without the error log the other methods write.
                    database.Delete<DepHeaderPoco>("WHERE DepHeaderID = @0", depHeaderId);
                }
            }
        }

        public IDepHeaderData GetDepHeaderByDeclarationId(Guid declarationId)
        {
            m_Logger.Debug(x => x.Message(string.Format("Request received to get DepHeader with Id [{0}]", declarationId)));
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        // Soft-deleted headers are excluded. If several live headers share the
                        // declaration, whichever row the database returns first is used.
                        var depHeaderPoco = database.FirstOrDefault<DepHeaderPoco>("WHERE [DeclarationID] = @0 AND [IsDeleted] = 0", declarationId);

                        if (depHeaderPoco == null)
                        {
                            m_Logger.Debug(x => x.Message(string.Format("DepHeader with declaration Id [{0}] not found", declarationId)));
                            return null;
                        }
                        else
                        {
                            // Return the Dep Header Data
                            IDepHeaderData depHeaderData = new DepHeaderData();
                            depHeaderData.InjectFrom(depHeaderPoco);
                            return depHeaderData;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message(string.Format("An unexpected exception occured whilst trying to get a declaration with Id [{0}]", declarationId)).Exception(ex));
                throw;
            }
        }

        public void UpdateDepState(Guid depHeaderId, DepStatus depStatus)
        {
            try
            {
                m_Logger.Debug(x => x.Message(string.Format("Request received to Update DEP Header ID: [{0}] with DEP status [{1}]", depHeaderId, depStatus)));
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {

                        // The whole row is loaded so that Update writes every column back, with
                        // only the state and RowVersion changed.
                        var depHeaderPoco = database.SingleOrDefault<DepHeaderPoco>("WHERE [DepHeaderId] = @0", depHeaderId);

                        if (depHeaderPoco == null)
                        {
                            m_Logger.Debug(x => x.Message("Unable to Update DEP Header ID: [{0}] with Dep status [{1}]", depHeaderId, depStatus));
                            // A missing header is only logged at debug level; the caller gets no
                            // error and nothing is written.
                            return;
                        }

                        // An unmapped status throws here, before Update, so a bad value never
                        // leaves a half-changed row.
                        SetDepStatus(depStatus, depHeaderPoco);

                        // Each successful status change raises RowVersion by exactly one from the
                        // value just read.
                        depHeaderPoco.RowVersion = depHeaderPoco.RowVersion + 1;
                        database.Update(depHeaderPoco);
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected exception occured when trying to Update DEP state").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Method used to update the DEP Status using the FK reference from the look up table to ensure consistent update of the DEP status. 
        /// Takes the out the possibily of having spelling mistakes during DEP status update 
        /// </summary>
        private void SetDepStatus(DepStatus depStatus, DepHeaderPoco poco)
        {
            // Each case writes a fixed key that must exist in the lookup table. A new DepStatus
            // member needs its own case here, or every update with it throws at the default
            // branch.
            switch (depStatus)
            {
                case DepStatus.NoMatchingDeclarationFound:
                    poco.DepStateId = new Guid("2FAD05D8-5779-4839-A137-9E8400D6BF0F");
                    break;
                case DepStatus.MultipleMatchingDeclarationsFound:
                    poco.DepStateId = new Guid("7E2E4FC0-F388-44AE-9C1D-9E8400E967D8");
                    break;
                case DepStatus.IdentifierFormatError:
                    poco.DepStateId = new Guid("9B01A7DE-908E-4DE8-A1D6-9E8400E99547");
                    break;
                case DepStatus.ImportMovement:
                    poco.DepStateId = new Guid("ADAD4A73-601F-4707-9F76-9E8400E9A89C");
                    break;
                case DepStatus.ResponseSent:
                    poco.DepStateId = new Guid("304334FA-E0BF-4316-983D-9E8400E9BF3E");
                    break;
                case DepStatus.ResponseSendFailed:
                    poco.DepStateId = new Guid("89CB21E1-E822-492D-96E9-9E8400E9E199");
                    break;
                case DepStatus.ArrivalAgainstLocalMovementRecord:
                    poco.DepStateId = new Guid("9AEA8A2F-6E3B-4D37-9D6B-9E8400E9EE56");
                    break;
                case DepStatus.ArrivalAgainstDiscontinuedMovement:
                    poco.DepStateId = new Guid("99C092B6-AA21-49C9-A940-9E8400E9FC53");
                    break;
                case DepStatus.ArrivalAgainstNonMovementDeclaration:
                    poco.DepStateId = new Guid("CE6A7A61-9880-44D4-B93A-9E8400EA0414");
                    break;
                case DepStatus.ProceedWithMovement:
                    poco.DepStateId = new Guid("8738F15B-4F12-43F2-8951-9E8400EA11FA");
                    break;
                case DepStatus.ArrivalHasBeenNotified:
                    poco.DepStateId = new Guid("8D23BF1F-C131-40D4-9103-9E8400EA1BC9");
                    break;
                case DepStatus.TimedOutAwaitingPositiveCustomsStatus:
                    poco.DepStateId = new Guid("49603228-4F58-4255-B390-9E8400EA26A2");
                    break;
                case DepStatus.ArrivalUnnotifiedByTheUser:
                    poco.DepStateId = new Guid("43434DA8-A41F-4280-A430-9E8400EA3645");
                    break;
                case DepStatus.NoOutboundMovement:
                    poco.DepStateId = new Guid("0913E099-421E-4894-AF6E-9E8400EA40E8");
                    break;
                case DepStatus.DuplicateArrivalRejected:
                    poco.DepStateId = new Guid("FCDF9EB5-F1F9-48B1-AF45-9E8400EA4D39");
                    break;
                case DepStatus.StopWindowBegun:
                    poco.DepStateId = new Guid("3DC95AF2-C3E8-4DD8-B9B7-9EE500DEFD56");
                    break;
                case DepStatus.StopWindowClosedFailedToComplete:
                    poco.DepStateId = new Guid("563E89F0-498F-4CAC-AFEE-9F120097954A");
                    break;
                case DepStatus.SiteCutOffWindowClosedFailedToComplete:
                    poco.DepStateId = new Guid("C9BBA0BA-C420-4CB4-A854-A15800A46E0F");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("depStatus");

            }
        }

        private DepHeaderPoco GetDepHeaderPoco(global::PetaPoco.IDatabase database, string declarationUcr, string declarationUcrPartNumber)
        {
            m_Logger.Debug(x => x.Message(string.Format("About to fetch DEP header(s) with UCR: [{0}] and Pt No.[{1}]", declarationUcr, declarationUcrPartNumber)));
            // COALESCE makes a null part number and an empty one equal. Passing null matches
            // stored rows whose part is NULL or '', and passing "2" matches only rows with "2".
            var depHeaderPocos = database.Fetch<DepHeaderPoco>("WHERE DeclarationUcr = @0 AND COALESCE(DeclarationUcrPartNumber, '') = COALESCE(@1, '')", declarationUcr, declarationUcrPartNumber);
            // A single match is returned even if it has no customs status; selection rules apply
            // only to zero or several rows.
            if (depHeaderPocos.Count == 1)
            {
                m_Logger.Debug(x => x.Message(string.Format("Found single DEP header with: [{0}] and Pt No.[{1}]", declarationUcr, declarationUcrPartNumber)));
                return depHeaderPocos.FirstOrDefault();
            }
            // With zero or several rows, a header that has a customs status code is preferred.
            var depHeader = FetchAcceptedArrivalsFromDepHeader(depHeaderPocos, declarationUcr);

            if (depHeader == null)
            {
                m_Logger.Debug(x => x.Message(string.Format("No accepted DEP arrivals found with DEP header ID: [{0}]. About to fetch most recent non arrived DEP header", declarationUcr)));
                // If no header has a customs status, the newest by CreatedOn is taken. With an
                // empty list this also gives null.
                return FetchNonAcceptedArrviedDepHeaderPoco(depHeaderPocos, declarationUcr);
            }

            return depHeader;
        }

        private DepHeaderPoco FetchNonAcceptedArrviedDepHeaderPoco(System.Collections.Generic.List<DepHeaderPoco> depHeaderPocos, string declarationUcr)
        {

            m_Logger.Debug(x => x.Message(string.Format("Found multiple un arrived DEP header(s) with: [{0}]. fetching the most recent DEP header record based on Creation Date Time", declarationUcr)));
            // For headers created at 09:00 and 11:00, the 11:00 one comes first and is returned.
            // At this point none of the list has a customs status, because an accepted header
            // would have been picked earlier.
            return
                depHeaderPocos.OrderByDescending(x => x.CreatedOn).ToList().FirstOrDefault();
        }

        private DepHeaderPoco FetchAcceptedArrivalsFromDepHeader(System.Collections.Generic.List<DepHeaderPoco> depHeaderPocos, string declarationUcr)
        {
            //Filter the only arrived Poco
            var acceptedDepHeaders = depHeaderPocos.Where(x => x.CustomsStatusCodeId.HasValue).ToList();

            // Exactly one header with a customs status code is returned directly.
            if (acceptedDepHeaders.Count == 1)
            {
                return acceptedDepHeaders.FirstOrDefault();
            }
            else
            {
                // This branch runs for zero as well as several accepted headers. With zero,
                // FirstOrDefault on the empty list gives null, which sends GetDepHeaderPoco to its
                // CreatedOn fallback. With customs times of 10:00 and 12:00, the 12:00 header
                // wins; null times sort last when descending.
                m_Logger.Debug(x => x.Message(string.Format("Found multiple accepted DEP header(s) with: [{0}], fetching the most recent accepted DEP header record based on Customs Status Date Time", declarationUcr)));
                return
                    acceptedDepHeaders.Select(x => x).OrderByDescending(x => x.CustomsStatusDateTime).ToList().FirstOrDefault();
            }
        }

        #region Local types for data transfer

        /// <summary>
        /// Private carrier for header data returned to callers. Its property names must match
        /// DepHeaderPoco, or InjectFrom leaves those values at their defaults.
        /// </summary>
        private class DepHeaderData : IDepHeaderData
        {
            public Guid DepHeaderId { get; set; }

            public Guid? DeclarationId { get; set; }

            public Guid DepStateId { get; set; }

            public Guid BadgeId { get; set; }

            public Guid? CustomsStatusCodeId { get; set; }

            public DateTime? ArrivalDateTime { get; set; }

            public string DeclarationUcr { get; set; }

            public string DeclarationUcrPartNumber { get; set; }

            public DateTime? CustomsStatusDateTime { get; set; }

            public string MovementReference { get; set; }

            public bool IsDeleted { get; set; }

            public DateTime CreatedOn { get; set; }

            public Guid CreatedBy { get; set; }

            public DateTime ModifiedOn { get; set; }

            public Guid ModifiedBy { get; set; }
        }

        /// <summary>
        /// Private carrier for the newest response. It is filled from DepResponsePoco by matching
        /// property names and types.
        /// </summary>
        private class DepResponseData : IDepResponseData
        {
            public Guid DepResponseId { get; set; }

            public Guid DepHeaderId { get; set; }

            public Guid IcsCodeId { get; set; }

            public Guid EntryRouteId { get; set; }

            public Guid StatusOfExportEntryId { get; set; }

            public DateTime GoodsArrivalDateTime { get; set; }

            public string EpuNUmber { get; set; }

            public DateTime ResponseDateTime { get; set; }
        }

        #endregion
    }
}
