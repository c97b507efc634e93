/*
 * Runs the Sequoia archiving DataProvider against SQLite tables laid out like the Ncts, CRM and
 * System schemas. xUnit creates a new class instance for each test, and each instance's provider
 * uses its own random temporary folder, so the constructor builds empty tables for every test.
 * AddMovement inserts one movement row, and the tests check which movements are archivable before
 * a cut-off and what an archivable movement carries.
 */
using System;
using System.Linq;
using CYRETIX.Archiving.SequoiaDataProvider;
using Xunit;

namespace Backend.Tests.Archiving
{
    public class SequoiaDataProviderTests
    {
        /// <summary>
        /// In these tests, movements with this status id are the only ones the provider returns as
        /// archivable.
        /// </summary>
        private static readonly Guid Released = new Guid("116C053E-91DF-4E08-AAF8-9FC000867200");

        private readonly SqliteDatabaseProvider m_Databases = new SqliteDatabaseProvider("Ncts", "CRM", "System");

        public SequoiaDataProviderTests()
        {
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("CREATE TABLE [Ncts].[NctsMovement] (NctsMovementID GUID, LocalReference TEXT, MovementReference TEXT, ConsignorID GUID, ConsigneeID GUID, NctsStatusID GUID, StatusDateTime DATETIME, CreatedOn DATETIME, ModifiedOn DATETIME, IsDeleted BIT)");
                db.Execute("CREATE TABLE [Ncts].[NctsShipmentConsignment] (NctsMovementID GUID, ShipmentID GUID, AgentInventoryID GUID)");
                db.Execute("CREATE TABLE [Ncts].[NctsDeclaration] (NctsDeclarationID GUID, NctsMovementID GUID, IsDeleted BIT)");
                db.Execute("CREATE TABLE [CRM].[Account] (AccountID GUID, ShortCode TEXT, Name TEXT)");
                db.Execute("CREATE TABLE [System].[Document] (DocumentID GUID, [Key] GUID, Name TEXT, RelativeFileName TEXT)");
            }
        }

        private Guid AddMovement(Guid status, DateTime statusDate, Guid consignorId)
        {
            var id = Guid.NewGuid();
            using (var db = m_Databases.GetDatabase())
            {
                // The column order is id, LRN, MRN, consignor, a NULL consignee, status, the
                // status date used twice (as StatusDateTime and CreatedOn), a NULL ModifiedOn, and
                // IsDeleted 0.
                db.Execute("INSERT INTO [Ncts].[NctsMovement] VALUES (@0, @1, @2, @3, NULL, @4, @5, @5, NULL, 0)", id, "LRN-" + id, "MRN-" + id, consignorId, status, statusDate);
            }

            return id;
        }

        [Fact]
        public void ReleasedMovementsBeforeTheArchiveDateAreArchivableUntilDeleted()
        {
            var provider = new DataProvider(m_Databases);
            // Of the three movements, only this one has the Released status with a date before the
            // cut-off; the second is released after the cut-off and the third has another status.
            var old = AddMovement(Released, new DateTime(2020, 1, 1), Guid.Empty);
            AddMovement(Released, new DateTime(2024, 1, 1), Guid.Empty);
            AddMovement(Guid.NewGuid(), new DateTime(2020, 1, 1), Guid.Empty);

            var ids = provider.GetArchivableNctsMovementIds(new DateTime(2021, 1, 1));
            Assert.Equal(new[] { old }, ids.Select(x => x.EntityId));
            // The decision date reported is the movement's status date.
            Assert.Equal(new DateTime(2020, 1, 1), ids[0].DecisionDate);

            // Once the hierarchy is deleted, the movement no longer appears as archivable.
            provider.DeleteNctsMovementHierarchy(old);
            Assert.Empty(provider.GetArchivableNctsMovementIds(new DateTime(2021, 1, 1)));
        }

        [Fact]
        public void ArchivableMovementCarriesItsConsignorLinksAndDocuments()
        {
            var consignor = Guid.NewGuid();
            var shipment = Guid.NewGuid();
            var declaration = Guid.NewGuid();
            // The consignor id points at the Account row inserted below; the consignee stays NULL,
            // and the provider turns that into an empty string.
            var id = AddMovement(Released, new DateTime(2020, 1, 1), consignor);
            using (var db = m_Databases.GetDatabase())
            {
                // The provider formats the consignor as "[ShortCode] Name", which here gives
                // "[ACME] Acme Ltd".
                db.Execute("INSERT INTO [CRM].[Account] VALUES (@0, 'ACME', 'Acme Ltd')", consignor);
                // AgentInventoryID is NULL, and the assertions show the agent-inventory list comes
                // back empty.
                db.Execute("INSERT INTO [Ncts].[NctsShipmentConsignment] VALUES (@0, @1, NULL)", id, shipment);
                db.Execute("INSERT INTO [Ncts].[NctsDeclaration] VALUES (@0, @1, 0)", declaration, id);
                // Of the two documents, only the one keyed by the movement's declaration id is
                // returned.
                db.Execute("INSERT INTO [System].[Document] VALUES (@0, @1, 'T1', 't1.pdf'), (@2, @3, 'Other', 'x.pdf')", Guid.NewGuid(), declaration, Guid.NewGuid(), Guid.NewGuid());
            }

            var movement = new DataProvider(m_Databases).GetArchivableNctsMovement(id);

            Assert.Equal("LRN-" + id, movement.Lrn);
            Assert.Equal("[ACME] Acme Ltd", movement.Consignor);
            Assert.Equal(string.Empty, movement.Consignee);
            Assert.Equal(new[] { shipment }, movement.AssociatedShipmentIds);
            Assert.Empty(movement.AssociatedAgentInventoryIds);
            Assert.Equal("t1.pdf", Assert.Single(movement.Documents).RelativeFileName);
        }
    }
}
