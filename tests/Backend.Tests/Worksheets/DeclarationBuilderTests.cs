/*
 * Checks that the declaration builder sums the third quantity of all worksheet rows grouped into
 * one declaration item. Service calls are answered by proxies given canned results keyed by method
 * name. The service client factory returns a tariff client, and that client reports LTR as the
 * commodity's third-quantity unit.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsTariffService;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto;
using CYRETIX.Sequoia.WorksheetService.WorksheetImpl;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.Worksheets
{
    public class DeclarationBuilderTests
    {
        [Fact]
        public void Build_gives_an_item_the_third_quantity_of_all_its_rows()
        {
            var domainEntities = new DomainEntitiesProvider(new UnityContainer());
            var tariff = AnsweringProxy.For<ICustomsTariffServiceClient>(new Dictionary<string, object>
            {
                ["GetCommoditySupplementaryUnits"] = new GetCommoditySupplementaryUnitsResponse { CommoditySupplementaryUnits = new CommoditySupplementaryUnitsDto { ThirdQuantityUnits = "LTR" } }
            });
            var serviceClients = AnsweringProxy.For<IServiceClientFactory>(new Dictionary<string, object> { ["GetServiceClient"] = tariff });
            var declaration = domainEntities.CreateSequoiaEntity<IGbDeclaration>();
            declaration.DeclarationType = domainEntities.CreateSequoiaEntity<IDeclarationTypeLookup>();
            declaration.DeclarationType.Code = "EXD";
            declaration.DeclarationType.IsExport = true;
            // Two rows share one commodity code and carry third quantities 2 and 3.
            var rows = new List<IWorksheetRow>();
            foreach (var thirdQuantity in new[] { 2m, 3m })
            {
                var row = domainEntities.CreateSequoiaEntity<IWorksheetRow>();
                row.CommodityCode = "22042109";
                row.ItemThirdQuantity = thirdQuantity;
                rows.Add(row);
            }
            var builder = new DeclarationBuilder(domainEntities, AnsweringProxy.For<ISequoiaEntityLookupService>(), AnsweringProxy.For<IWorksheetDataProvider>(), serviceClients);

            // Each inner list becomes one item, so this single list of two rows gives Items[0],
            // whose third quantity is expected to be 2 + 3 = 5.
            builder.Build(declaration, new List<List<IWorksheetRow>> { rows });

            Assert.Equal(5m, declaration.Items[0].ThirdQuantity);
        }
    }
}
