/*
 * Seeds two agent inventory rows, one live and one flagged deleted, then checks that the data
 * provider finds the live row by its id and returns null for the deleted one.
 */
using System;
using CYRETIX.Sequoia.DataProviders.AgentInventory.DevForce;
using FensaFen.Persistence;
using Xunit;

namespace Backend.Tests.AgentInventory
{
    public class AgentInventoryDataProviderTests
    {
        [Fact]
        public void AgentInventoryIsFoundByItsKeyUnlessDeleted()
        {
            // each provider call works through a new persistence manager connected to the "default" data source
            var seed = new PersistenceManager(true, "default");
            var live = AddInventory(seed, "12345675", false);
            var deleted = AddInventory(seed, "12345686", true);
            // The rows must be saved before the provider is queried; the provider works through
            // managers of its own, which see only saved data.
            seed.SaveChanges();

            var provider = new AgentInventoryDataProvider(null, null);

            var found = provider.GetAgentInventory(live);
            // The id and master number read back are the ones AddInventory wrote.
            Assert.Equal(live, found.AgentInventoryId);
            Assert.Equal("12345675", found.AirWaybillMaster);
            // The deleted row is stored the same way as the live one, so a null here comes from
            // its IsDeleted flag and not from a missing row.
            Assert.Null(provider.GetAgentInventory(deleted));
        }

        /// <summary>
        /// Creates one row with every column below filled in, uses the master number as the Key
        /// too, and returns the new id. The row is only attached to the manager, so it reaches the
        /// data source when the caller saves.
        /// </summary>
        static Guid AddInventory(PersistenceManager manager, string master, bool isDeleted)
        {
            var id = Guid.NewGuid();
            var inventory = manager.CreateEntity<ListAgentInventoryView>();
            inventory[ListAgentInventoryView.AgentInventoryIDEntityColumn.ColumnName] = id;
            inventory[ListAgentInventoryView.AirWaybillMasterEntityColumn.ColumnName] = master;
            inventory[ListAgentInventoryView.IsDeletedEntityColumn.ColumnName] = isDeleted;
            inventory[ListAgentInventoryView.KeyEntityColumn.ColumnName] = master;
            inventory[ListAgentInventoryView.NominatedAgentIDEntityColumn.ColumnName] = Guid.NewGuid();
            inventory[ListAgentInventoryView.AgentCodeEntityColumn.ColumnName] = "AGT";
            inventory[ListAgentInventoryView.IsAgentPrearrivalEntityColumn.ColumnName] = false;
            inventory[ListAgentInventoryView.CreatedOnEntityColumn.ColumnName] = new DateTime(2024, 5, 1);
            inventory.AddToManager();
            return id;
        }
    }
}
