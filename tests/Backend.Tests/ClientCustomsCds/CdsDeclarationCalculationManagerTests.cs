using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup;
using Xunit;
using CdsDeclaration = CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds.CdsDeclaration;
using CdsDeclarationItem = CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds.CdsDeclarationItem;

namespace Backend.Tests.ClientCustomsCds
{
    [Collection("Windows Forms")]
    public class CdsDeclarationCalculationManagerTests
    {
        // A USD declaration shows its invoice amount in GBP; the user then types an exchange rate of 0 into the header:
        // there is no GBP amount, and the editor must not crash dividing by the rate
        [Fact]
        public void TypingAZeroExchangeRateClearsTheInvoiceAmountInGbpInsteadOfCrashing()
        {
            var viewObject = Declaration("USD", 100m, 1.25m);
            new InvoiceAmountInGbpCalculationManager(null).Manage(viewObject);
            Assert.Equal(80.00m, viewObject.InvoiceAmountInGbp);

            viewObject.ExchangeRate = 0m;

            Assert.Null(viewObject.InvoiceAmountInGbp);
        }

        // Opening a new USD declaration with an exchange rate of 0 apportions the statistical value over its items:
        // with no usable rate the item gets no statistical value, not a divide-by-zero crash
        [Fact]
        public void ANewDeclarationWithAZeroExchangeRateGetsNoStatisticalValueInsteadOfCrashing()
        {
            var item = new CdsDeclarationItem { ItemNumber = 1, ItemPrice = 40m };
            var viewObject = Declaration("USD", 100m, 0m, item);

            new StatisticalValueCalculationManager(null, null).Manage(viewObject);

            Assert.Null(item.StatisticalValue);
        }

        private static CdsDeclarationViewObject Declaration(string currency, decimal invoiceTotal, decimal exchangeRate, params ICdsDeclarationItem[] items)
        {
            var declaration = new CdsDeclaration
            {
                InternalDeclarationType = new CdsInternalDeclarationTypeLookup { Id = Guid.NewGuid() },
                DeclarationItems = new List<ICdsDeclarationItem>(items),
                InvoiceCurrency = currency,
                InvoiceTotal = invoiceTotal,
                ExchangeRate = exchangeRate,
            };

            return new CdsDeclarationViewObject(declaration, null);
        }
    }
}
