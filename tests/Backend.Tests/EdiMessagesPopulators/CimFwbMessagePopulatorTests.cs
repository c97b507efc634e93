/*
 * Feeds a hand-built AirWaybillHeader through CimFwbMessagePopulator into an FwbMessage and checks
 * the text that MessageBuild renders. FwbAirWaybill gives a header with the fields a plain FWB
 * needs. Each test adds its own fields, populates, builds and then looks for FWB line fragments,
 * either in a set order or at one place in the rate lines.
 */
using CYRETIX.Sequoia.EdiMessages;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Impl.Events;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb;
using CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfwb;
using Xunit;

namespace Backend.Tests.EdiMessagesPopulators
{
    public class CimFwbMessagePopulatorTests
    {
        // an air waybill of a shipment with the parties, routing, rating, signature and FWB sender reference of a plain FWB
        private static AirWaybillHeader FwbAirWaybill()
        {
            // The FwbData block supplies the sender reference office and one other charge, which
            // feed the REF and OTH lines.
            return new AirWaybillHeader
            {
                Parent = new EntityIdentifier { EntityType = "IShipment" },
                AirWaybillPrefix = "125",
                AirWaybillMaster = "12345675",
                Airport = "LHR",
                AgentIataCode = "1234567",
                Shipper = new AirWaybillAddress { FwbData = new FwbAddress { Name = "Shipper", Street = "1 High St", Place = "London", Country = "GB" } },
                Consignee = new AirWaybillAddress { FwbData = new FwbAddress { Name = "Consignee", Street = "2 Main St", Place = "New York", Country = "US" } },
                Routing = new Routing { DestinationPort = "JFK", FirstCarrier = "BA", FirstDestinationPort = "JFK", Currency = "GBP" },
                RatingDetail = new RatingDetail { TotalPieces = 2, TotalGrossWeight = 10.5m, RatingDetail1 = new RatingDetailLine { UnitOfMeasure = "K" } },
                SignatureDetails = new SignatureDetail { CompanyName = "Shipper", Date = "11 Dec 2026", Place = "London", SignedBy = "JS" },
                FwbData = new FwbData
                {
                    SenderReferenceFwbData = new FwbSenderReferenceData
                    {
                        OfficeLocation = new UnLocationLookup { IataPortCode = "LHR" }, OfficeFunctionDesignator = "FF", OfficeCompanyDesignator = "XX",
                        OfficeFileReference = "FILE1"
                    },
                    OtherChargesFwbData = new FwbOtherCharge
                    {
                        OtherChargeItems = new List<IFwbOtherChargeItem> { new FwbOtherChargeItem { OtherChargeCode = "AW", EntitlementCode = "Carrier", ChargeAmount = 5m } }
                    }
                }
            };
        }

        [Fact]
        public void AirWaybillBecomesAnFwbWithItsLinesInFwbOrder()
        {
            var header = FwbAirWaybill();
            header.IssuingCarrierAgentFwbName = "Agent Ltd";
            header.IssuingCarrierAgentPlaceFwbName = "London";
            header.Routing.WeightValuationIndicator = true;
            header.Routing.ValueForCustoms = 150m;
            header.Routing.ReferenceNumber = "REF-1/2";
            header.SpecialHandling = new SpecialHandling { SpecialHandlingCode1 = "EAP", SpecialHandlingCode2 = "SPX" };
            header.Charges = new Charges { PrepaidWeightCharge = 12.5m, TotalPrepaid = 12.5m };
            header.FwbData.OtherChargesFwbData.OtherChargesIndicator = true;
            var fwb = new FwbMessage(new EdiCharacterSetA()) { MessageId = "MSG0001", SenderAddress = "SENDER", RecipientAddress = "RECIPIENT" };

            // Populate copies the header into fwb, and MessageBuild then renders it as EDIFACT
            // text.
            new CimFwbMessagePopulator(null).Populate(fwb, header);
            string edifact = fwb.MessageBuild();

            Assert.Contains("UNH+MSG0001+CIMFWB:16:0:Z1:IATA+", edifact);
            Assert.Contains("FWB/16", edifact);
            // Each fragment traces to the header: 125-12345675 from prefix and master, LHRJFK from
            // airport and destination, 2K10.5 from 2 pieces weighing 10.5 in unit K; the 150
            // customs value as 150.00; both prepaid amounts as 12.50; the 11 Dec 2026 signature
            // date as 11DEC26 with its place upper-cased; and REF-1/2 as REF12 in ARD and SRI,
            // with its hyphen and slash dropped.
            string[] expectedInOrder = { "125-12345675LHRJFK/T2K10.5", "RTG/JFKBA", "SHP", "CNE", "AGT//1234567", "CVD/GBP//PC/NVD/150.00/XXX", "OTH/P/AWC5.00",
                                         "PPD/WT12.50", "/CT12.50", "CER/SHIPPER", "ISU/11DEC26/LONDON/JS", "REF/LHRFFXX/FILE1", "ARD/REF12", "SPH/EAP/SPX", "SRI/REF12//" };
            int position = 0;
            foreach (string expected in expectedInOrder)
            {
                // Searching from the end of the previous match makes the order part of the check:
                // a fragment that appears only earlier in the text fails.
                int found = edifact.IndexOf(expected, position, System.StringComparison.Ordinal);
                Assert.True(found >= 0, expected + " missing after position " + position + " in " + edifact);
                position = found + expected.Length;
            }
        }

        // A goods description over 240 characters that is within 240 once its slashes are removed is sent whole (11 lines of 20 and one of 16)
        [Fact]
        public void GoodsDescriptionWithinTheLimitOnceItsSlashesAreRemovedGoesWholeIntoTheRateLines()
        {
            var header = FwbAirWaybill();
            // 236 letters and 6 slashes make 242 characters, over 240, but 236 once the slashes
            // go, which fills 11 rate lines of 20 and a twelfth of 16.
            header.NatureAndQuantityOfGoods = new string('A', 236) + "//////";
            var fwb = new FwbMessage(new EdiCharacterSetA()) { MessageId = "MSG0001", SenderAddress = "SENDER", RecipientAddress = "RECIPIENT" };

            new CimFwbMessagePopulator(null).Populate(fwb, header);

            // A twelfth NG line holding the last 16 letters shows that nothing was cut off.
            Assert.Contains("/12/NG/" + new string('A', 16) + ":", fwb.MessageBuild());
        }
    }
}
