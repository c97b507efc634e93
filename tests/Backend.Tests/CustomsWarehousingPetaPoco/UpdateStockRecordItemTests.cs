/*
 * Checks two update paths of CustomsWarehousingDataProvider against SQLite tables built from the
 * PetaPoco mappings themselves. Each test creates the tables the update touches, inserts the
 * minimum rows, runs one update and reads the result with raw SQL. One saves a stock item with an
 * empty removal list and expects a stored removal to survive; the other gives a header two new
 * parties and expects it to point at them.
 */
using System;
using System.Collections.Generic;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco;
using CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain;
using PetaPoco;
using Xunit;

namespace Backend.Tests.CustomsWarehousingPetaPoco
{
    public class UpdateStockRecordItemTests
    {
        [Fact]
        public void SavingAStockItemAsItWasReadKeepsItsDeletedRemoval()
        {
            // the stock item is read without its removals in the Deleted state, so it comes back to be saved without them
            var databases = new SqliteDatabaseProvider("CustomsWarehouse");
            var item = Guid.NewGuid();
            var owner = Guid.NewGuid();
            var removal = Guid.NewGuid();
            using (var db = databases.GetDatabase())
            {
                foreach (var type in new[] { typeof(EditableStockItemPoco), typeof(StockPartyPoco), typeof(StockItemAiStatementPoco), typeof(StockItemDocumentPoco), typeof(StockRemovalPoco) })
                {
                    var poco = PocoData.ForType(type);
                    // PocoData.ForType gives each mapped type's table name and column names;
                    // SQLite accepts the columns untyped, so every column the provider writes
                    // exists.
                    db.Execute($"CREATE TABLE {poco.TableName} ({string.Join(", ", poco.Columns.Keys)})");
                }
                // The item names its owner, whose party row is inserted next to match the Owner
                // sent in the update.
                db.Execute("INSERT INTO [CustomsWarehouse].[StockItem] (StockItemID, OwnerID, RowVersion) VALUES (@0, @1, 0)", item, owner);
                db.Execute("INSERT INTO [CustomsWarehouse].[StockParty] (StockPartyID) VALUES (@0)", owner);
                // The removal row is tied to the item and given a fixed state id.
                db.Execute("INSERT INTO [CustomsWarehouse].[StockRemovalView] (StockRemovalID, StockItemID, RemovalStateID) VALUES (@0, @1, '976110C4-F7D4-4316-9A3E-920ABFF2F363')", removal, item);
            }

            // StockRemovals is empty, so a provider that deletes removals missing from the list
            // would remove this one; the count below must stay 1.
            new CustomsWarehousingDataProvider(null, databases, null).UpdateStockRecordItem(new StockRecordItemData
            {
                StockItemId = item,
                Owner = new StockPartyData { StockPartyId = owner },
                StockItemDocuments = new List<IStockItemDocumentData>(),
                StockItemAiStatements = new List<IStockItemAiStatementData>(),
                StockRemovals = new List<IStockRemovalData>()
            });

            using (var db = databases.GetDatabase())
            {
                Assert.Equal(1, db.ExecuteScalar<int>("SELECT COUNT(*) FROM [CustomsWarehouse].[StockRemovalView] WHERE StockRemovalID = @0", removal));
            }
        }

        [Fact]
        public void UpdatingAStockHeaderWithNewPartiesLinksTheHeaderToThem()
        {
            var databases = new SqliteDatabaseProvider("CustomsWarehouse");
            var header = Guid.NewGuid();
            using (var db = databases.GetDatabase())
            {
                foreach (var type in new[] { typeof(StockHeaderPoco), typeof(StockPartyPoco), typeof(EditableStockItemPoco) })
                {
                    var poco = PocoData.ForType(type);
                    db.Execute($"CREATE TABLE {poco.TableName} ({string.Join(", ", poco.Columns.Keys)})");
                }
                // The header starts with random depositor and owner ids that match no party row.
                db.Execute("INSERT INTO [CustomsWarehouse].[StockHeader] (StockHeaderID, DepositorID, OwnerID) VALUES (@0, @1, @2)", header, Guid.NewGuid(), Guid.NewGuid());
            }

            // Both parties have names but no ids, so the update must insert them and point
            // DepositorID and OwnerID at the new rows.
            new CustomsWarehousingDataProvider(null, databases, null).UpdateStockHeader(new StockHeaderData
            {
                StockHeaderId = header,
                Depositor = new StockPartyData { Name = "New depositor" },
                Owner = new StockPartyData { Name = "New owner" },
                StockItems = new List<IStockItemData>()
            });

            using (var db = databases.GetDatabase())
            {
                // {0} picks which header column joins to StockParty, so one query reads both
                // names.
                const string partyName = "SELECT P.Name FROM [CustomsWarehouse].[StockHeader] H JOIN [CustomsWarehouse].[StockParty] P ON P.StockPartyID = H.{0} WHERE H.StockHeaderID = @0";
                Assert.Equal("New depositor", db.ExecuteScalar<string>(string.Format(partyName, "DepositorID"), header));
                Assert.Equal("New owner", db.ExecuteScalar<string>(string.Format(partyName, "OwnerID"), header));
            }
        }
    }
}
