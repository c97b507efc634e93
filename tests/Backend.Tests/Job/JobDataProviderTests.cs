/*
 * Checks that JobDataProvider.GetDeclarationsLinkedToJob, run against a SQLite database with a
 * [System] schema, returns a declaration only when its JobDeclaration row names the job and is not
 * marked deleted.
 */
using System;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.DataProviders.Job.PetaPoco;
using Xunit;

namespace Backend.Tests.Job
{
    public class JobDataProviderTests
    {
        [Fact]
        public void DeclarationsLinkedToAJobLeaveOutDeletedLinksAndOtherJobs()
        {
            var databases = new SqliteDatabaseProvider("System");
            var job = Guid.NewGuid();
            var linked = Guid.NewGuid();
            using (var db = databases.GetDatabase())
            {
                // A minimal JobDeclaration table with just the columns these rows fill.
                db.Execute("CREATE TABLE [System].[JobDeclaration] (JobDeclarationID GUID, JobHeaderID GUID, DeclarationID GUID, IsDeleted INT)");
                // A live link to the job, the one declaration expected back.
                db.Execute("INSERT INTO [System].[JobDeclaration] VALUES (@0, @1, @2, 0)", Guid.NewGuid(), job, linked);
                // IsDeleted set to 1, so this link to the same job must be left out.
                db.Execute("INSERT INTO [System].[JobDeclaration] VALUES (@0, @1, @2, 1)", Guid.NewGuid(), job, Guid.NewGuid());
                // A live link to another job, which must also be left out.
                db.Execute("INSERT INTO [System].[JobDeclaration] VALUES (@0, @1, @2, 0)", Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid());
            }

            var declarations = new JobDataProvider(null, databases, null).GetDeclarationsLinkedToJob(job);

            // Exactly one id, the live link's declaration.
            Assert.Equal(new[] { linked }, declarations);
        }
    }
}
