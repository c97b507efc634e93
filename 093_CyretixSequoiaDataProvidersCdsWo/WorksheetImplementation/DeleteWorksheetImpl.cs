/*
 * Soft-deletes a worksheet header: it loads the header by ID, marks it deleted, stamps the
 * modification time and replaces its reference with a caller-supplied value, then saves it back. A
 * missing header is logged and ignored, and the worksheet's rows are not touched here.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.Poco;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    public class DeleteWorksheetImpl
    {
        public void DeleteWorksheet(Guid worksheetIdToDelete, IDatabase database, string deletionFormattedJobReference)
        {
            Sql fetchWorksheetCommand = Sql.Builder.Select("*")
                                           .From("[CdsWorksheet].[CdsWorksheetHeader]")
                                           .Where("[WorksheetHeaderID] = @0", worksheetIdToDelete);


            // FirstOrDefault returns null when no header matches, which the check below turns into
            // a logged no-op.
            CdsWorksheetHeaderPoco poco = database.FirstOrDefault<CdsWorksheetHeaderPoco>(fetchWorksheetCommand);

            if (poco == null)
            {
                Logger.Debug(
                    x =>
                    x.Message(
                        string.Format(
                            "No worksheet found matcing ID: [{0}]. Unable to delete worksheet",
                            worksheetIdToDelete)));
                return;
            }

            poco.IsDeleted = true;
            // DateTime.Now gives local server time, not UTC.
            poco.ModifiedOn = DateTime.Now;
            poco.WorksheetReference = deletionFormattedJobReference;

            database.Update(poco);
        }

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
