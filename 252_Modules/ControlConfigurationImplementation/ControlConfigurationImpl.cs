/*
 * Reads and writes the job costing control configuration and treats it as a single record: both
 * the read and the save use the first row the ControlConfigurationPoco query returns.
 * GetControlConfiguration copies that row into a JobCostingControlConfigurationData, or returns
 * null when the table is empty. SaveControlConfiguration looks up the same first row and updates
 * it in place if it exists, or inserts a new row if it does not. Both paths copy values with
 * ValueInjecter's InjectFrom, which matches properties by name.
 */
using System;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain;
using Omu.ValueInjecter;
using PetaPoco;
using ControlConfigurationData = CYRETIX.Sequoia.DataProvider.Contracts.Model.IJobCostingControlConfigurationData;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.ControlConfigurationImplementation
{
    internal class ControlConfigurationImpl
    {
        private readonly IDatabaseProvider m_DatabaseProvider;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public ControlConfigurationImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        internal ControlConfigurationData GetControlConfiguration()
        {
            using (var dao = m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(x => x.Message("About to query database for Control Configuration"));
                // The condition filters nothing, so this yields whichever row the query returns
                // first, or null when the table has no rows.
                var controlConfigurationPoco = dao.FirstOrDefault<ControlConfigurationPoco>("WHERE 1=1");

                if (controlConfigurationPoco == null)
                {
                    return null;
                }

                var controlConfigurationData = new JobCostingControlConfigurationData();
                Logger.Debug(x => x.Message("Mapping ControlConfigurationPoco to JobCostingControlConfigurationData to return"));
                controlConfigurationData.InjectFrom(controlConfigurationPoco);

                Logger.Debug(x => x.Message(string.Format("Returning control configuration with ID: [{0}]", controlConfigurationData.ControlConfigurationId)));
                return controlConfigurationData;

            }
        }

        internal void SaveControlConfiguration(ControlConfigurationData dataToSave)
        {
            using (var dao = m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(x => x.Message("About to query database for Control Configuration"));
                // The same first row decides between update and insert. While any row exists,
                // repeated saves keep rewriting that one record instead of adding new rows.
                var existingConfigurationPoco = dao.FirstOrDefault<ControlConfigurationPoco>("WHERE 1=1");

                if (existingConfigurationPoco != null)
                {
                    //update
                    UpdateConfigurationData(dataToSave, existingConfigurationPoco, dao);
                }
                else
                {
                    //insert
                    InsertControlConfigurationData(dataToSave, dao);
                }
            }
        }

        private static void InsertControlConfigurationData(ControlConfigurationData dataToSave, IDatabase database)
        {
            var poco = new ControlConfigurationPoco();
            // If the caller supplies no ID, a new comb GUID is written back into the caller's own
            // dataToSave object. This has to happen before InjectFrom so that the poco carries the
            // ID into the insert.
            if (dataToSave.ControlConfigurationId == Guid.Empty) dataToSave.ControlConfigurationId = GuidComb.NewComb();
            Logger.Debug(x => x.Message(string.Format("Abount to insert new record for Control Configuration ID: {0}", poco.ControlConfigurationId)));
            poco.InjectFrom(dataToSave);

            database.Insert(poco);
        }

        private static void UpdateConfigurationData(ControlConfigurationData dataToSave, ControlConfigurationPoco existingPoco, IDatabase database)
        {
            Logger.Debug(x => x.Message(string.Format("Abount to update existing record for Control Configuration ID: {0}", existingPoco.ControlConfigurationId)));
            // The caller's ID is overwritten with the stored one, so the update always targets the
            // existing row even when dataToSave held a different or empty ID. This also changes
            // the caller's object as a side effect.
            dataToSave.ControlConfigurationId = existingPoco.ControlConfigurationId;
            existingPoco.InjectFrom(dataToSave);
            database.Update(existingPoco);
        }


    }
}
