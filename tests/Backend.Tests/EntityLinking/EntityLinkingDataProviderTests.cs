/*
 * Checks the entity-linking data provider against SQLite tables in three schemas: linking air
 * waybills to a shipment and finding them by type, and linking a declaration to a job, which
 * completes the job's open customs task, then unlinking it. The constructor creates the air
 * waybill tables; the job test creates its own job tables and rows before using the provider.
 * AddAirWaybill inserts a bare air waybill of a given type and returns its ID for linking.
 */
using System;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco;
using Xunit;

namespace Backend.Tests.EntityLinking
{
    public class EntityLinkingDataProviderTests
    {
        /// <summary>
        /// The provider is given these three schema names; the SQL below uses them as table
        /// prefixes.
        /// </summary>
        private readonly SqliteDatabaseProvider m_Databases = new SqliteDatabaseProvider("System", "Transportation", "Job");

        /// <summary>
        /// xUnit builds a new instance for each test, so these tables are created afresh for every
        /// test.
        /// </summary>
        public EntityLinkingDataProviderTests()
        {
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("CREATE TABLE [System].[ShipmentAirWaybill] (ShipmentAirWaybillID GUID, ShipmentID GUID, AirWaybillID GUID)");
                db.Execute("CREATE TABLE [Transportation].[AirWaybill] (AirWaybillID GUID, AirWaybillType INT)");
            }
        }

        private Guid AddAirWaybill(int type)
        {
            var id = Guid.NewGuid();
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("INSERT INTO [Transportation].[AirWaybill] VALUES (@0, @1)", id, type);
            }

            return id;
        }

        [Fact]
        public void AirWaybillsLinkedToAShipmentAreFoundByTypeAndUnlinked()
        {
            var provider = new DataProvider(m_Databases);
            var shipment = Guid.NewGuid();
            // The test relies on type 0 being found as the master air waybill and type 1 as the
            // house one.
            var master = AddAirWaybill(0);
            var house = AddAirWaybill(1);

            provider.LinkAirWaybillToShipment(master, shipment);
            provider.LinkAirWaybillToShipment(house, shipment);

            Assert.Equal(master, provider.GetMasterAirWaybillAssociatedToShipment(shipment));
            Assert.Equal(house, provider.GetHouseAirWaybillAssociatedToShipment(shipment));
            Assert.Equal(shipment, provider.GetShipmentAssociatedWithAirWaybill(house));

            // Only the house air waybill is unlinked; the master link stays.
            provider.UnLinkAirWaybillFromShipment(house);
            // The house query answers Guid.Empty when nothing is linked, while the shipment query
            // answers null.
            Assert.Equal(Guid.Empty, provider.GetHouseAirWaybillAssociatedToShipment(shipment));
            Assert.Null(provider.GetShipmentAssociatedWithAirWaybill(house));
        }

        [Fact]
        public void LinkingADeclarationCompletesTheJobsOpenCustomsTaskAndUnlinkingReopensIt()
        {
            var job = Guid.NewGuid();
            var declaration = Guid.NewGuid();
            using (var db = m_Databases.GetDatabase())
            {
                // JobTaskStatusDeclaration and JobDeclaration start empty and are there for the
                // provider to write into.
                db.Execute("CREATE TABLE [Job].[JobType] (JobTypeID GUID, BuilderKey TEXT, IsImport INT, IsExport INT)");
                db.Execute("CREATE TABLE [Job].[JobHeader] (JobHeaderID GUID, JobTypeID GUID)");
                db.Execute("CREATE TABLE [Job].[JobTask] (JobTaskID GUID, TaskName TEXT, TaskKey TEXT, DefaultDisplayLocation INT, ModifiedOn DATETIME)");
                db.Execute("CREATE TABLE [Job].[JobTaskStatus] (JobTaskStatusID GUID, JobHeaderID GUID, JobTaskID GUID, DisplayOrder INT, IsCompleted INT, CompletedOn DATETIME, CompletedBy GUID, IsDeleted INT, CreatedOn DATETIME, CreatedBy GUID, ModifiedOn DATETIME, ModifiedBy GUID, RowVersion INT)");
                db.Execute("CREATE TABLE [Job].[JobTaskStatusDeclaration] (JobTaskStatusDeclarationID GUID, JobTaskStatusID GUID, DeclarationID GUID, IsDeleted INT)");
                db.Execute("CREATE TABLE [System].[JobDeclaration] (JobDeclarationID GUID, JobHeaderID GUID, DeclarationID GUID, IsDeleted INT)");
                var jobType = Guid.NewGuid();
                var task = Guid.NewGuid();
                db.Execute("INSERT INTO [Job].[JobType] VALUES (@0, 'jobType://imports.air', 1, 0)", jobType);
                db.Execute("INSERT INTO [Job].[JobHeader] VALUES (@0, @1)", job, jobType);
                db.Execute("INSERT INTO [Job].[JobTask] VALUES (@0, 'Customs action', 'jobTask://imports.air.customsAction', 100, NULL)", task);
                // The job's single task status starts open and not deleted; @3 fills both
                // timestamps and @4 both user columns.
                db.Execute("INSERT INTO [Job].[JobTaskStatus] VALUES (@0, @1, @2, 100, 0, NULL, NULL, 0, @3, @4, @3, @4, 0)", Guid.NewGuid(), job, task, DateTime.Now, Guid.NewGuid());
            }

            var provider = new DataProvider(m_Databases);
            provider.LinkJobToDeclaration(declaration, job, Guid.NewGuid());
            using (var db = m_Databases.GetDatabase())
            {
                Assert.True(db.ExecuteScalar<bool>("SELECT IsCompleted FROM [Job].[JobTaskStatus] WHERE JobHeaderID = @0", job));
            }

            provider.UnlinkJobFromDeclaration(declaration, Guid.NewGuid());
            using (var db = m_Databases.GetDatabase())
            {
                // Counting open, undeleted rows holds whether the old row is reopened or a new
                // open one is added, but there must be exactly one.
                Assert.Equal(1, db.ExecuteScalar<int>("SELECT COUNT(*) FROM [Job].[JobTaskStatus] WHERE JobHeaderID = @0 AND IsCompleted = 0 AND IsDeleted = 0", job));
            }
        }
    }
}
