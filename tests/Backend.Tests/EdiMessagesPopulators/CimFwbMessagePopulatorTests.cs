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
        [Fact]
        public void AirWaybillBecomesAnFwbWithItsLinesInFwbOrder()
        {
            var header = new AirWaybillHeader
            {
                Parent = new EntityIdentifier { EntityType = "IShipment" },
                AirWaybillPrefix = "125",
                AirWaybillMaster = "12345675",
                Airport = "LHR",
                AgentIataCode = "1234567",
                IssuingCarrierAgentFwbName = "Agent Ltd",
                IssuingCarrierAgentPlaceFwbName = "London",
                Shipper = new AirWaybillAddress { FwbData = new FwbAddress { Name = "Shipper", Street = "1 High St", Place = "London", Country = "GB" } },
                Consignee = new AirWaybillAddress { FwbData = new FwbAddress { Name = "Consignee", Street = "2 Main St", Place = "New York", Country = "US" } },
                Routing = new Routing
                {
                    DestinationPort = "JFK", FirstCarrier = "BA", FirstDestinationPort = "JFK", Currency = "GBP",
                    WeightValuationIndicator = true, OtherChargesIndicator = false, ValueForCustoms = 150m, ReferenceNumber = "REF-1/2"
                },
                RatingDetail = new RatingDetail { TotalPieces = 2, TotalGrossWeight = 10.5m, RatingDetail1 = new RatingDetailLine { UnitOfMeasure = "K" } },
                SpecialHandling = new SpecialHandling { SpecialHandlingCode1 = "EAP", SpecialHandlingCode2 = "SPX" },
                Charges = new Charges { PrepaidWeightCharge = 12.5m, TotalPrepaid = 12.5m },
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
                        OtherChargesIndicator = true,
                        OtherChargeItems = new List<IFwbOtherChargeItem> { new FwbOtherChargeItem { OtherChargeCode = "AW", EntitlementCode = "Carrier", ChargeAmount = 5m } }
                    }
                }
            };
            var fwb = new FwbMessage(new EdiCharacterSetA()) { MessageId = "MSG0001", SenderAddress = "SENDER", RecipientAddress = "RECIPIENT" };

            new CimFwbMessagePopulator(null).Populate(fwb, header);
            string edifact = fwb.MessageBuild();

            Assert.Contains("UNH+MSG0001+CIMFWB:16:0:Z1:IATA+", edifact);
            Assert.Contains("FWB/16", edifact);
            string[] expectedInOrder = { "125-12345675LHRJFK/T2K10.5", "RTG/JFKBA", "SHP", "CNE", "AGT//1234567", "CVD/GBP//PC/NVD/150.00/XXX", "OTH/P/AWC5.00",
                                         "PPD/WT12.50", "/CT12.50", "CER/SHIPPER", "ISU/11DEC26/LONDON/JS", "REF/LHRFFXX/FILE1", "ARD/REF12", "SPH/EAP/SPX", "SRI/REF12//" };
            int position = 0;
            foreach (string expected in expectedInOrder)
            {
                int found = edifact.IndexOf(expected, position, System.StringComparison.Ordinal);
                Assert.True(found >= 0, expected + " missing after position " + position + " in " + edifact);
                position = found + expected.Length;
            }
        }
    }
}
