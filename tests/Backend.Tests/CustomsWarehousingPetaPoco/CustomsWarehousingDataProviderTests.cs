/*
 * Checks two queries of CustomsWarehousingDataProvider over SQLite: finding removals by state and
 * linking removals to a final supplementary declaration. The constructor builds only the columns
 * those queries use and fills RemovalState with one id per StockRemovalState value through ToId.
 * AddRemoval inserts a removal with its own stock item and customer party, both tied to the shared
 * header and account that find results must report.
 */
using System;
using System.Linq;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using CYRETIX.Sequoia.DataProvider.Contracts.ExtensionMethods;
using CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco;
using Xunit;

namespace Backend.Tests.CustomsWarehousingPetaPoco
{
    public class CustomsWarehousingDataProviderTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so these fields and the constructor's setup
        /// are fresh every time.
        /// </summary>
        private readonly SqliteDatabaseProvider m_Databases = new SqliteDatabaseProvider("CustomsWarehouse");
        private readonly Guid m_Header = Guid.NewGuid();
        private readonly Guid m_Account = Guid.NewGuid();

        public CustomsWarehousingDataProviderTests()
        {
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("CREATE TABLE [CustomsWarehouse].[RemovalState] (RemovalStateID GUID)");
                db.Execute("CREATE TABLE [CustomsWarehouse].[StockItem] (StockItemID GUID, StockHeaderID GUID)");
                db.Execute("CREATE TABLE [CustomsWarehouse].[StockParty] (StockPartyID GUID, AccountID GUID)");
                db.Execute("CREATE TABLE [CustomsWarehouse].[StockRemoval] (StockRemovalID GUID, StockItemID GUID, RemovalCustomerID GUID, " +
                           "WarehouseValueCurrencyID GUID, RemovalStateID GUID, DeclarationID GUID, TimeFinalised DATETIME, ModifiedOn DATETIME, ExceptionMessage TEXT, FsdDeclarationID GUID)");
                // Every enum value gets a row, so any state a test uses has a matching id.
                foreach (StockRemovalState state in Enum.GetValues(typeof(StockRemovalState)))
                {
                    db.Execute("INSERT INTO [CustomsWarehouse].[RemovalState] VALUES (@0)", state.ToId());
                }
            }
        }

        private Guid AddRemoval(StockRemovalState state)
        {
            var item = Guid.NewGuid();
            var customer = Guid.NewGuid();
            var removal = Guid.NewGuid();
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("INSERT INTO [CustomsWarehouse].[StockItem] VALUES (@0, @1)", item, m_Header);
                db.Execute("INSERT INTO [CustomsWarehouse].[StockParty] VALUES (@0, @1)", customer, m_Account);
                // Only the columns the state queries need are set; the rest stay NULL.
                db.Execute("INSERT INTO [CustomsWarehouse].[StockRemoval] (StockRemovalID, StockItemID, RemovalCustomerID, RemovalStateID) VALUES (@0, @1, @2, @3)",
                           removal, item, customer, state.ToId());
            }

            return removal;
        }

        [Fact]
        public void RemovalsAreFoundByTheStatesTheyWereSetTo()
        {
            var provider = new CustomsWarehousingDataProvider(null, m_Databases, null);
            var first = AddRemoval(StockRemovalState.NotProcessed);
            var second = AddRemoval(StockRemovalState.NotProcessed);
            AddRemoval(StockRemovalState.Deleted);

            // Only the second removal moves to GroupingError; the Deleted one was never
            // NotProcessed.
            provider.SetRemovalState(new[] { second }, StockRemovalState.GroupingError);

            // Only the first is left NotProcessed; its header and account must come through its
            // item and customer rows.
            var notProcessed = provider.GetAllRemovalsInState(StockRemovalState.NotProcessed).Single();
            Assert.Equal(first, notProcessed.StockRemovalId);
            Assert.Equal(m_Header, notProcessed.StockHeaderId);
            Assert.Equal(m_Account, notProcessed.RemovalCustomerId);
            // Two states return removals in either one: first and second, but not the Deleted one.
            Assert.Equal(new[] { first, second }.OrderBy(x => x),
                         provider.GetAllRemovalsInState(StockRemovalState.NotProcessed, StockRemovalState.GroupingError).Select(x => x.StockRemovalId).OrderBy(x => x));
        }

        [Fact]
        public void RemovalsOfLaterDeclarationsAreLinkedToTheFinalSupplementaryDeclarationWhenTheFirst2000HaveNone()
        {
            var provider = new CustomsWarehousingDataProvider(null, m_Databases, null);
            var removal = AddRemoval(StockRemovalState.Finalised);
            // The removal's declaration is the 2001st id, one past the first 2000 the test name
            // refers to, so the link must reach ids past that count.
            var declarations = Enumerable.Range(0, 2001).Select(_ => Guid.NewGuid()).ToList();
            var fsd = Guid.NewGuid();
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("UPDATE [CustomsWarehouse].[StockRemoval] SET DeclarationID = @0 WHERE StockRemovalID = @1", declarations.Last(), removal);
            }

            provider.LinkFinalSupplementaryDeclarationWithStockRemovals(fsd, declarations);

            using (var db = m_Databases.GetDatabase())
            {
                // ExecuteScalar<Guid> reads back the link, which holds fsd only if the provider's
                // update reached this removal.
                Assert.Equal(fsd, db.ExecuteScalar<Guid>("SELECT FsdDeclarationID FROM [CustomsWarehouse].[StockRemoval] WHERE StockRemovalID = @0", removal));
            }
        }
    }
}
