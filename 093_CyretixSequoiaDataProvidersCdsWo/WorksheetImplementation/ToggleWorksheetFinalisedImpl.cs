/*
 * Flips the finalised state of the worksheet header found by its reference.
 * ToggleWorksheetFinalised loads the header inside an enlisted database scope. It hands the header
 * to FinaliseUnfinaliseWorksheet to change the fields in memory, then writes it back with Update.
 * If no header matches, it logs and returns with nothing changed.
 */
using System;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.Poco;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    public class ToggleWorksheetFinalisedImpl
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly IDatabaseProvider m_DatabaseProvider;

        public ToggleWorksheetFinalisedImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        public void ToggleWorksheetFinalised(string worksheetReference)
        {
            using (IDatabase db = m_DatabaseProvider.GetDatabase())
            {
                using (db.Enlist())
                {
                    Sql sql = Sql.Builder
                        .Select("*")
                        .From("[CdsWorksheet].[CdsWorksheetHeader]")
                        .Where("[WorksheetReference] = @0", worksheetReference);

                    // If several headers share the reference, only the first one returned is
                    // toggled.
                    var poco = db.FirstOrDefault<CdsWorksheetHeaderPoco>(sql);
                    if (poco == null)
                    {
                        Logger.Debug(x => x.Message("No worksheet found matcing reference [{0}]. Unable to finalise / unfinalise worksheet", worksheetReference));
                        return;
                    }

                    FinaliseUnfinaliseWorksheet(worksheetReference, poco);
                    db.Update(poco);
                }
            }

        }

        private static void FinaliseUnfinaliseWorksheet(string worksheetReference, CdsWorksheetHeaderPoco poco)
        {
            // The direction is chosen from Finalised alone, not from WorksheetStatus. A null date
            // means finalise, and any date means un-finalise.
            if (poco.Finalised == null)
            {
                Logger.Debug(x => x.Message("Adout to finalsie worksheet matching reference [{0}]", worksheetReference));
                poco.Finalised = DateTime.Now;
                poco.WorksheetStatus = (int)WorksheetStatus.Finalised;
            }
            else
            {
                Logger.Debug(x => x.Message("Adout to un-finalsie worksheet matching reference [{0}]", worksheetReference));
                poco.Finalised = null;
                // Un-finalising always sets Created, whatever status the header had before it was
                // finalised. Starting from an unfinalised header, two toggles in a row therefore
                // end at Created.
                poco.WorksheetStatus = (int)WorksheetStatus.Created;
            }
            // ModifiedOn is set on both paths and uses local time, like Finalised.
            poco.ModifiedOn = DateTime.Now;
        }
    }
}
