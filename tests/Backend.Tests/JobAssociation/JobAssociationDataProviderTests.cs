/*
 * Checks how JobAssociationDataProvider links an ICS declaration to a job, using a SQLite database
 * with a [Job] schema. xUnit creates a new instance for each test, so the constructor builds fresh
 * job task, task status and link tables every time and seeds one job task. Linking the same
 * declaration to the same job twice should leave a single link, and linking it to another job
 * should throw.
 */
using System;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Identity;
using CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco;
using Xunit;

namespace Backend.Tests.JobAssociation
{
    public class JobAssociationDataProviderTests
    {
        /// <summary>
        /// Passed as the job type on every link call; the value is used as given.
        /// </summary>
        private static readonly Guid ImportAirJobType = new Guid("A851D7FB-E561-49A0-BAF8-9E0700BC5C19");
        private readonly SqliteDatabaseProvider m_Databases = new SqliteDatabaseProvider("Job");

        public JobAssociationDataProviderTests()
        {
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("CREATE TABLE [Job].[JobTask] (JobTaskId GUID, TaskName TEXT, TaskKey TEXT, DefaultDisplayLocation INT)");
                db.Execute("CREATE TABLE [Job].[JobTaskStatus] (JobTaskStatusId GUID, JobHeaderID GUID, JobTaskID GUID, DisplayOrder INT, IsCompleted INT, CompletedOn DATETIME, CompletedBy GUID, IsDeleted INT, CreatedOn DATETIME, CreatedBy GUID, ModifiedOn DATETIME, ModifiedBy GUID, RowVersion INT)");
                db.Execute("CREATE TABLE [Job].[JobTaskStatusIcsDeclaration] (JobTaskStatusIcsDeclarationID GUID, JobTaskStatusID GUID, IcsDeclarationID GUID)");
                // The only job task row, with its name, task key and default display location.
                db.Execute("INSERT INTO [Job].[JobTask] VALUES (@0, 'Customs action', 'jobTask://imports.air.customsAction', 100)", Guid.NewGuid());
            }
        }

        [Fact]
        public void AnIcsDeclarationIsLinkedToOneJobOnly()
        {
            var provider = new JobAssociationDataProvider(m_Databases);
            var credential = new SequoiaCredential { UserId = Guid.NewGuid() };
            var job = Guid.NewGuid();
            var ics = Guid.NewGuid();

            provider.LinkIcsDeclarationToJob(job, ImportAirJobType, ics, credential);
            // Repeating the same link must not add a second row.
            provider.LinkIcsDeclarationToJob(job, ImportAirJobType, ics, credential);

            Assert.Equal(job, provider.GetJobLinkedToIcsDeclaration(ics));
            using (var db = m_Databases.GetDatabase())
            {
                // One link row despite the two calls.
                Assert.Equal(1, db.ExecuteScalar<int>("SELECT COUNT(*) FROM [Job].[JobTaskStatusIcsDeclaration]"));
            }

            // Once linked, the declaration cannot move to another job; the attempt throws.
            Assert.Throws<InvalidOperationException>(() => provider.LinkIcsDeclarationToJob(Guid.NewGuid(), ImportAirJobType, ics, credential));
        }
    }
}
