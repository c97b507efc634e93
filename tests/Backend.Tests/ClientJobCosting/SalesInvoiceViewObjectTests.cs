using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.JobCosting.SalesInvoiceEditor;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.ClientJobCosting
{
    public class SalesInvoiceViewObjectTests
    {
        // a sale on the invoice whose VAT code is not among the VAT codes the editor fetched: the editor still opens, keeps the
        // line on the invoice and flags that its VAT cannot be calculated (instead of First throwing, or the line being dropped)
        [Fact]
        public void ALineWhoseVatCodeIsNotInTheListStaysOnTheInvoiceAndIsFlagged()
        {
            var entities = new DomainEntitiesProvider(new UnityContainer());
            var sale = entities.CreateSequoiaEntity<ISale>(Guid.NewGuid());
            sale.SaleInGbp = 100m;
            sale.SalesInvoiceChargeDescription = "Freight";
            sale.VatCode = new JobCostingVatCodeLookup { Id = Guid.NewGuid(), Code = "Z9" };
            var chargeLine = entities.CreateSequoiaEntity<IChargeLine>(Guid.NewGuid());
            chargeLine.Sale = sale;
            var invoice = entities.CreateSequoiaEntity<ISalesInvoice>(Guid.NewGuid());
            invoice.ChargeLines = new List<IChargeLine> { chargeLine };

            var viewObject = new SalesInvoiceViewObject(invoice, new List<IVatCode>(), null);

            var line = Assert.Single(viewObject.Sales);
            Assert.True(line.NullVatRate);
            Assert.Equal(0m, line.VatAmount);
            Assert.Equal(100m, viewObject.NetAmount);
        }
    }
}
