/*
 * Runs the volumetrics data provider against a SQLite database from the archiving test helpers,
 * after the test creates the volumetrics table itself. Three entries are added and read back with
 * the ids the provider assigned. One is backdated past the cutoff directly in SQL and another is
 * deleted by id, leaving one.
 */
using System;
using System.Linq;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.VolumetricsLoggingDataProvider;
using Xunit;

namespace Backend.Tests.ServiceMonitor
{
    // The service monitor's volumetrics store ([System].[Volumetrics]): what VolumetricsService adds is read back whole by the
    // transmission scheduler, which deletes what it sent; the maintenance scheduler deletes the expired ones.
    public class VolumetricsLoggingDataProviderTests
    {
        [Fact]
        public void Added_volumetrics_are_read_back_and_deleted_when_sent_or_expired()
        {
            var databases = new SqliteDatabaseProvider("System");
            using (var db = databases.GetDatabase())
            {
                // Creates the table with the three columns the provider reads and writes.
                db.Execute("CREATE TABLE [System].[Volumetrics] (VolumetricsID GUID PRIMARY KEY, CreatedOn DATETIME, Volumetric TEXT)");
            }

            var provider = new VolumetricsLoggingDataProvider(databases);
            provider.AddVolumetric("old");
            provider.AddVolumetric("sent");
            provider.AddVolumetric("kept");

            var all = provider.GetAllVolumetrics();
            // Sorted because the order in which rows come back is not checked.
            Assert.Equal(new[] { "kept", "old", "sent" }, all.Select(x => x.Volumetric).OrderBy(x => x));
            using (var db = databases.GetDatabase())
            {
                // AddVolumetric takes only the text, so the entry's creation time is moved 40 days
                // back with SQL to make it expire under the 30-day cutoff below.
                db.Execute("UPDATE [System].[Volumetrics] SET CreatedOn = @0 WHERE VolumetricsID = @1", DateTime.Now.AddDays(-40), all.Single(x => x.Volumetric == "old").VolumetricsId);
            }

            provider.DeleteExpiredVolumetrics(DateTime.Now.AddDays(-30));
            // The id comes from the earlier read-back, since the provider assigned it.
            provider.DeleteVolumetricsByIds(new[] { all.Single(x => x.Volumetric == "sent").VolumetricsId });

            Assert.Equal(new[] { "kept" }, provider.GetAllVolumetrics().Select(x => x.Volumetric));
        }
    }
}
