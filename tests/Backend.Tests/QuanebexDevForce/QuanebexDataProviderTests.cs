/*
 * Saves one warehouse location and one inter-shed removal through a persistence manager on the
 * "default" data source. It then reads each back through QuanebexDataProvider by its key and
 * compares every field set. A freshly made key must give null, not an exception.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.DataProviders.Quanebex.DevForce;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.QuanebexDevForce
{
    public class QuanebexDataProviderTests
    {
        // the provider's calls each work through a new persistence manager connected to the "default" data source; the
        // service account sign-in is the one DeclarationDevForce's tests stand in for
        private readonly QuanebexDataProvider m_Provider = new QuanebexDataProvider(new DomainEntitiesProvider(new UnityContainer()), null, null);

        [Fact]
        public void WarehouseLocationIsReadBackByItsKey()
        {
            var id = Guid.NewGuid();
            var badge = Guid.NewGuid();
            var seed = new PersistenceManager(true, "default");
            var location = seed.CreateEntity<QuanebexWarehouseLocation>();
            // The key is set through the entity's indexer by column name, so the saved row has the
            // id the test later asks for.
            location[QuanebexWarehouseLocationDataRow.QuanebexWarehouseLocationIDEntityColumn.ColumnName] = id;
            location.BadgeID = badge;
            location.Location = "BAY-7";
            location.Description = "Cold store";
            location.IsActive = true;
            // The entity must be added to the manager before SaveChanges writes it.
            location.AddToManager();
            seed.SaveChanges();

            // Read through the provider, not seed, so the result comes from the stored row and not
            // from seed's own entity.
            var found = m_Provider.GetWarehouseLocation(id);

            Assert.Equal(id, found.Id);
            Assert.Equal(badge, found.BadgeId);
            Assert.Equal("BAY-7", found.Location);
            Assert.Equal("Cold store", found.Description);
            Assert.True(found.IsActive);
            // A random key matches no row, and the provider answers with null.
            Assert.Null(m_Provider.GetWarehouseLocation(Guid.NewGuid()));
        }

        [Fact]
        public void InterShedRemovalIsReadBackByItsKey()
        {
            var id = Guid.NewGuid();
            var inventory = Guid.NewGuid();
            var shed = Guid.NewGuid();
            var seed = new PersistenceManager(true, "default");
            var removal = seed.CreateEntity<InterShedRemoval>();
            // Set the same way as the location's key, by the key column's name.
            removal[InterShedRemovalDataRow.IdEntityColumn.ColumnName] = id;
            removal.QuanebexInventoryId = inventory;
            removal.ShedId = shed;
            removal.AddToManager();
            seed.SaveChanges();

            var found = m_Provider.GetInterShedRemoval(id);

            Assert.Equal(id, found.Id);
            Assert.Equal(inventory, found.QuanebexInventoryId);
            Assert.Equal(shed, found.ShedId);
            // As with locations, an unknown key gives null.
            Assert.Null(m_Provider.GetInterShedRemoval(Guid.NewGuid()));
        }
    }
}
