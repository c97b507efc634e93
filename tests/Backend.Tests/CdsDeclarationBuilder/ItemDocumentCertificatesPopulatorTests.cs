/*
 * Tests two steps of building a customs declaration from warehouse stock removals.
 * ItemDocumentCertificatesPopulator must add a document reference taken from the warehouse
 * authorisation. RemovalRevenueBuilder must report an error when the removed stock item has no
 * currency. Entities come from a DomainEntitiesProvider over an empty Unity container, and two
 * private classes implement the needed interfaces with plain properties.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.BuildFromWarehouseStock;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.CdsDeclarationBuilder
{
    public class ItemDocumentCertificatesPopulatorTests
    {
        /// <summary>
        /// Plain holder pairing a declaration item with its removals, which is the input both the
        /// populator and the revenue builder take.
        /// </summary>
        private class RemovalItem : IRemovalCdsDeclarationItem
        {
            public ICdsDeclarationItem CdsDeclarationItem { get; set; }
            public IList<IStockRemoval> AssociatedRemovals { get; set; }
        }

        /// <summary>
        /// Minimal currency lookup; only Code is set below.
        /// </summary>
        private class Currency : ICurrencyLookup
        {
            public Guid Id { get; set; }
            public ISequoiaEntity Parent { get; set; }
            public string Name { get; set; }
            public string Code { get; set; }
            public string Symbol { get; set; }
        }

        [Fact]
        public void PopulateItem_adds_the_document_of_the_warehouse_kind_with_the_cds_authorisation_number()
        {
            var domainEntities = new DomainEntitiesProvider(new UnityContainer());
            var removalItem = new RemovalItem
            {
                CdsDeclarationItem = domainEntities.CreateSequoiaEntity<ICdsDeclarationItem>(),
                AssociatedRemovals = new List<IStockRemoval>()
            };
            var authorisation = domainEntities.CreateSequoiaEntity<IAuthorisation>();
            // A free-port authorisation with the number GBCWF123 must yield one document of type
            // C519 whose identifier is that number.
            authorisation.WarehouseType = WarehouseType.FreePort;
            authorisation.CdsAuthorisationNumber = "GBCWF123";

            // The middle argument is null, so this path needs only the item and the authorisation.
            new ItemDocumentCertificatesPopulator(domainEntities).PopulateItem(removalItem, null, authorisation);

            var document = Assert.Single(removalItem.CdsDeclarationItem.DocumentCertificateAuthorisationReferences);
            Assert.Equal("C519", document.Type);
            Assert.Equal("GBCWF123", document.Identifier);
        }

        [Fact]
        public void PopulateInvoiceTotal_gives_a_build_error_when_the_removed_stock_item_has_no_associated_stock_item()
        {
            var domainEntities = new DomainEntitiesProvider(new UnityContainer());
            var removal = domainEntities.CreateSequoiaEntity<IStockRemoval>();
            // The stock item is freshly created with no currency, while the removal itself carries
            // 100 in USD. The error must still concern the stock item's missing currency.
            removal.StockItem = domainEntities.CreateSequoiaEntity<IStockRecordItem>();
            removal.WarehouseValue = 100m;
            removal.WarehouseValueCurrency = new Currency { Code = "USD" };
            var removalItem = new RemovalItem
            {
                CdsDeclarationItem = domainEntities.CreateSequoiaEntity<ICdsDeclarationItem>(),
                AssociatedRemovals = new List<IStockRemoval> { removal }
            };

            // Errors come back as a result rather than an exception. The builder is built with
            // null, and the item list holds the single removal item.
            var errors = new RemovalRevenueBuilder(null).PopulateInvoiceTotal(domainEntities.CreateSequoiaEntity<ICdsDeclaration>(), null, new List<IRemovalCdsDeclarationItem> { removalItem });

            Assert.Contains("Could not determine currency of associated stock item", errors);
        }
    }
}
