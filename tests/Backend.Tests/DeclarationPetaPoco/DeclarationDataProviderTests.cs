/*
 * Tests the PetaPoco DataProvider for declarations against a SQLite database from
 * SqliteDatabaseProvider, building each table with plain SQL. The helpers insert type and
 * declaration rows and return their new ids, so a test chains them to set up its data. Each test
 * then calls the provider and reads results back through a fresh connection.
 */
using System;
using System.Linq;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration;
using CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco;
using Xunit;

namespace Backend.Tests.DeclarationPetaPoco
{
    public class DeclarationDataProviderTests
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so the constructor below creates the three
        /// base tables again for each test.
        /// </summary>
        private readonly SqliteDatabaseProvider m_Databases = new SqliteDatabaseProvider("Declaration");

        public DeclarationDataProviderTests()
        {
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("CREATE TABLE [Declaration].[DeclarationType] (DeclarationTypeID GUID, Code TEXT)");
                db.Execute("CREATE TABLE [Declaration].[Declaration] (DeclarationID GUID, DeclarationTypeID GUID)");
                db.Execute("CREATE TABLE [Declaration].[OfflineImport] (DeclarationID GUID, DeclarationSubTypeID GUID)");
            }
        }

        private Guid AddType(string code)
        {
            var id = Guid.NewGuid();
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("INSERT INTO [Declaration].[DeclarationType] VALUES (@0, @1)", id, code);
            }

            return id;
        }

        /// <summary>
        /// With a sub type id, the declaration also gets an OfflineImport row, which is what makes
        /// it an offline import in these tests.
        /// </summary>
        private Guid AddDeclaration(Guid typeId, Guid? offlineSubTypeId = null)
        {
            var id = Guid.NewGuid();
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("INSERT INTO [Declaration].[Declaration] VALUES (@0, @1)", id, typeId);
                if (offlineSubTypeId.HasValue)
                {
                    db.Execute("INSERT INTO [Declaration].[OfflineImport] VALUES (@0, @1)", id, offlineSubTypeId.Value);
                }
            }

            return id;
        }

        [Fact]
        public void DeclarationTypeIsItsCodeAndAnOfflineImportGivesItsSubType()
        {
            var provider = new DataProvider(null, m_Databases);
            var export = AddDeclaration(AddType("EXP"));
            var offline = AddDeclaration(AddType("OLI"), AddType("OLI-AIR"));

            Assert.Equal("EXP", provider.GetDeclarationType(export));
            // The offline declaration's own type is OLI, but the expected answer is the code of
            // its sub type.
            Assert.Equal("OLI-AIR", provider.GetDeclarationType(offline));
            // An id with no declaration row yields an empty string, not null.
            Assert.Equal(string.Empty, provider.GetDeclarationType(Guid.NewGuid()));
        }

        [Fact]
        public void ArrivalUpdateStepsTheAmendmentsOwnRowVersion()
        {
            var declaration = AddDeclaration(AddType("IMP"));
            var sadHeaderId = Guid.NewGuid();
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("ALTER TABLE [Declaration].[Declaration] ADD COLUMN ModifiedOn DATETIME");
                db.Execute("ALTER TABLE [Declaration].[Declaration] ADD COLUMN ModifiedBy GUID");
                // The default of 7 fills RowVersion for the declaration row that was added before
                // this column existed.
                db.Execute("ALTER TABLE [Declaration].[Declaration] ADD COLUMN RowVersion INT NOT NULL DEFAULT 7");
                db.Execute("CREATE TABLE [Declaration].[SadHeader] (SadHeaderID GUID, DeclarationID GUID, TypeSubDivisionsID GUID, RowVersion INT)");
                db.Execute("CREATE TABLE [Declaration].[Amendment] (AmendmentID GUID, SadHeaderID GUID, Reason TEXT, Time DATETIME, RowVersion INT)");
                db.Execute("INSERT INTO [Declaration].[SadHeader] VALUES (@0, @1, NULL, 4)", sadHeaderId, declaration);
                db.Execute("INSERT INTO [Declaration].[Amendment] VALUES (@0, @1, 'Late', @2, 1)", Guid.NewGuid(), sadHeaderId, DateTime.Now);
            }

            new DataProvider(null, m_Databases).UpdateDeclarationForArrival(declaration, Guid.NewGuid(), Guid.NewGuid(), null, null, "Arrived");

            using (var db = m_Databases.GetDatabase())
            {
                // The amendment started at 1 and ends at 2: its own value plus one, not the
                // declaration's 7 or the SAD header's 4.
                Assert.Equal(2, db.ExecuteScalar<int>("SELECT RowVersion FROM [Declaration].[Amendment]"));
            }
        }

        [Fact]
        public void FrontiersAfterAChunkWithoutSummariesAreLinkedToTheFsd()
        {
            // Of these 2001 frontiers only the last gets a summary row. Whatever leading chunk of
            // ids the provider handles first therefore finds no summaries, and the row is reached
            // only after that chunk.
            var frontiers = Enumerable.Range(0, 2001)
                .Select(x => (IUnreportedCfspDeclarationSummary)new UnreportedCfspDeclarationSummary { Id = Guid.NewGuid() }).ToList();
            var fsdDeclarationId = Guid.NewGuid();
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("CREATE TABLE [Declaration].[CfspFrontierSummary] (CfspFrontierSummaryID GUID, DeclarationID GUID, IsdDueReportedOnFsdID GUID)");
                db.Execute("INSERT INTO [Declaration].[CfspFrontierSummary] VALUES (@0, @1, NULL)", Guid.NewGuid(), frontiers.Last().Id);
            }

            new DataProvider(null, m_Databases).LinkFrontiersToFsd(fsdDeclarationId, frontiers);

            using (var db = m_Databases.GetDatabase())
            {
                // The single summary row must now carry the FSD declaration id.
                Assert.Equal(fsdDeclarationId, db.ExecuteScalar<Guid>("SELECT IsdDueReportedOnFsdID FROM [Declaration].[CfspFrontierSummary]"));
            }
        }
    }
}
