/*
 * Serializes a CDS acceptance payload to XML and reads it back with the shared XML serializer. It
 * then checks that each item's revenue amounts and the nested tax details come through.
 */
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.Events;
using Xunit;

namespace Backend.Tests.CommonDomain
{
    public class CdsNotificationPayloadTests
    {
        [Fact]
        public void AcceptancePayloadCarriesItemTaxesThroughXml()
        {
            // the CDS service publishes the acceptance payload as XML; the API mapper reads the item taxes back from it
            var payload = new CdsDeclarationAcceptanceNotificationInternalPayload { LocalReferenceNumber = "LRN1" };
            var item = new CdsItemRevenueAmounts { Number = 2, CommodityCode = "8471300000", FirstAdditionalCommodityCode = "X" };
            item.TaxDetails.Add(new CdsTaxDetail { Type = "B00", AssessedAmount = 12.5m, PayableAmount = 10m, MethodOfPayment = "F" });
            payload.ItemRevenueAmounts.Add(item);

            var serializer = new XmlSerialization();
            var read = serializer.DeserializeFromXml<CdsDeclarationAcceptanceNotificationInternalPayload>(serializer.SerializeObjectToXml(payload));

            var readItem = Assert.Single(read.ItemRevenueAmounts);
            Assert.Equal(2, readItem.Number);
            // A one-letter additional commodity code must come back exactly as it was given.
            Assert.Equal("X", readItem.FirstAdditionalCommodityCode);
            var tax = Assert.Single(readItem.TaxDetails);
            Assert.Equal("B00", tax.Type);
            // A fractional decimal, 12.5, must come back unchanged, not rounded.
            Assert.Equal(12.5m, tax.AssessedAmount);
            Assert.Equal("F", tax.MethodOfPayment);
        }
    }
}
