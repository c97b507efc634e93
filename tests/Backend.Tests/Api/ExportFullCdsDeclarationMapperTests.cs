/*
 * Maps a sterling export declaration that asks for an automatically calculated statistical value
 * but has no reference data to work from. It checks that the item price is carried over while the
 * statistical value is left empty.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
using CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.Api
{
    public class ExportFullCdsDeclarationMapperTests
    {
        [Fact]
        public void AutoCalculatedStatisticalValueOfASterlingDeclarationWithoutAnInvoiceAmountIsLeftEmpty()
        {
            // Each *Specified flag marks its value as present, following the XML serialization
            // pattern; without it, autoCalculateStatValue would count as absent.
            var declaration = new cdsExportFullDeclaration
            {
                declarationType = "EXA",
                invoiceCurrency = "GBP",
                autoCalculateStatValue = true,
                autoCalculateStatValueSpecified = true
            };
            declaration.items.Add(new cdsExportFullDeclarationItem { itemNumber = "1", commodityCode = "8471300000", itemPrice = 250, itemPriceSpecified = true });

            // a lookup service without reference data: no account, declaration type or exchange rate matches
            var noLookups = AnsweringProxy.For<ISequoiaEntityLookupService>(new Dictionary<string, object> { ["Lookup"] = new ISequoiaEntity[0] });
            var mapped = new ExportFullCdsDeclarationMapper(noLookups, new DomainEntitiesProvider(new UnityContainer())).MapDeclaration(declaration);

            var item = Assert.Single(mapped.DeclarationItems);
            Assert.Equal(250m, item.ItemPrice.Value);
            // No invoice amount is set on the declaration, so nothing is available to calculate a
            // statistical value from, and it stays null.
            Assert.Null(item.StatisticalValue);
        }
    }
}
