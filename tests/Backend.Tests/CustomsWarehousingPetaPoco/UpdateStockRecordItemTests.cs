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
                    db.Execute($"CREATE TABLE {poco.TableName} ({string.Join(", ", poco.Columns.Keys)})");
                }
                db.Execute("INSERT INTO [CustomsWarehouse].[StockItem] (StockItemID, OwnerID, RowVersion) VALUES (@0, @1, 0)", item, owner);
                db.Execute("INSERT INTO [CustomsWarehouse].[StockParty] (StockPartyID) VALUES (@0)", owner);
                db.Execute("INSERT INTO [CustomsWarehouse].[StockRemovalView] (StockRemovalID, StockItemID, RemovalStateID) VALUES (@0, @1, '976110C4-F7D4-4316-9A3E-920ABFF2F363')", removal, item);
            }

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
    }
}
