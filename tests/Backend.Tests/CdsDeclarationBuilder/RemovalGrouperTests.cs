/*
 * Checks that GroupRemovals does not merge removals whose commodity codes differ but share a
 * string hash code. TwoCommodityCodesOfOneHash finds such a pair, and each code gets one stock
 * item with a single removal.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.BuildFromWarehouseStock.StockRemovalGrouping;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.CdsDeclarationBuilder
{
    public class RemovalGrouperTests
    {
        [Fact]
        public void GroupRemovals_keeps_removals_of_two_commodity_codes_apart_when_their_hashes_coincide()
        {
            var domainEntities = new DomainEntitiesProvider(new UnityContainer());
            var stockRecord = domainEntities.CreateSequoiaEntity<IStockRecord>();
            stockRecord.StockItems = TwoCommodityCodesOfOneHash().Select(code =>
            {
                var item = domainEntities.CreateSequoiaEntity<IStockRecordItem>();
                var removal = domainEntities.CreateSequoiaEntity<IStockRemoval>();
                item.CommodityCode = code;
                removal.StockItem = item;
                // Both removals get the same CPC code, which leaves the commodity code as the only
                // difference between them.
                removal.CpcCode = "4071000";
                item.StockRemovals = new List<IStockRemoval> { removal };
                return item;
            }).ToList();

            var groups = new RemovalGrouper().GroupRemovals(stockRecord);

            Assert.Equal(2, groups.Count);
        }

        /// <summary>
        /// Formats 0, 1, 2 and so on as ten-digit strings (7 becomes 0000000007) and returns the
        /// first two with an equal GetHashCode, the earlier one first. The loop has no exit other
        /// than finding such a pair.
        /// </summary>
        internal static string[] TwoCommodityCodesOfOneHash()
        {
            var seen = new Dictionary<int, string>();
            for (var i = 0; ; i++)
            {
                var code = i.ToString("D10");
                if (seen.TryGetValue(code.GetHashCode(), out var other))
                    return new[] { other, code };
                seen[code.GetHashCode()] = code;
            }
        }
    }
}
