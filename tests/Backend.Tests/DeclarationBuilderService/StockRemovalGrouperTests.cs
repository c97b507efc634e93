/*
 * Checks that StockRemovalGrouper does not merge removals of different commodity codes whose hash
 * values are equal, for import and export declaration types alike. It builds a declaration builder
 * information entity around a stock header whose items carry those codes, each item with one
 * removal, and then counts the groups.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.BuildFromCustomsWarehouseStock.RemovalGrouping;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.DeclarationBuilderService
{
    public class StockRemovalGrouperTests
    {
        [Theory]
        [InlineData("IM")]
        [InlineData("EX")]
        public void GroupRemovals_keeps_removals_of_two_commodity_codes_apart_when_their_hashes_coincide(string declarationType)
        {
            var domainEntities = new DomainEntitiesProvider(new UnityContainer());
            var information = domainEntities.CreateSequoiaEntity<IDeclarationBuilderInformation>();
            information.DeclarationType = domainEntities.CreateSequoiaEntity<IDeclarationTypeLookup>();
            information.DeclarationType.Code = declarationType;
            information.StockRemovalData = domainEntities.CreateSequoiaEntity<IStockRemovalDeclarationBuilderData>();
            information.StockRemovalData.StockHeader = domainEntities.CreateSequoiaEntity<IStockRecord>();
            // The codes come from the CDS grouper tests' TwoCommodityCodesOfOneHash. Each code
            // becomes a stock item with a single removal whose StockItem points back to that item.
            information.StockRemovalData.StockHeader.StockItems = CdsDeclarationBuilder.RemovalGrouperTests.TwoCommodityCodesOfOneHash().Select(code =>
            {
                var item = domainEntities.CreateSequoiaEntity<IStockRecordItem>();
                var removal = domainEntities.CreateSequoiaEntity<IStockRemoval>();
                item.CommodityCode = code;
                removal.StockItem = item;
                item.StockRemovals = new List<IStockRemoval> { removal };
                return item;
            }).ToList();

            var groups = new StockRemovalGrouper(AnsweringProxy.For<ISequoiaEntityLookupService>()).GroupRemovals(information);

            // Two groups, one per code: a grouping keyed only on the hash would give one.
            Assert.Equal(2, groups.Count);
        }
    }
}
