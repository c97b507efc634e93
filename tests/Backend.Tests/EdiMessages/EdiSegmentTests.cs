using System;
using System.Globalization;
using System.Reflection;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fsa;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb.RateDescriptionElements;
using CYRETIX.Sequoia.EdiMessages.CargoImp;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Edifact;
using CYRETIX.Sequoia.EdiMessages;
using Xunit;
using UcmSegment = CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.UcmSegment;

namespace Backend.Tests.EdiMessages
{
    public class EdiSegmentTests
    {
        private static FsaConsignment NewConsignment()
        {
            return new FsaMessage(new EdiCharacterSetA()).AddConsignment();
        }


        // An FSA transfer line is read by its slashes, whatever the length of the carrier or the airport
        [Fact]
        public void ATrmLineWithAThreeCharacterCarrierOrFiveLetterAirportParses()
        {
            var trm = NewConsignment().AddManifestedAndOrTransferred();
            trm.ParseLine("TRM/ABC/LHR/T10");
            Assert.Equal("ABC", trm.CarrierCode);
            Assert.Equal("LHR", trm.AirportOfTransfer);
            Assert.Equal("T", trm.ShipmentDescriptionCode);
            Assert.Equal("10", trm.NumberOfPieces);

            trm = NewConsignment().AddManifestedAndOrTransferred();
            trm.ParseLine("TRM/BA/ABCDE/T10");
            Assert.Equal("BA", trm.CarrierCode);
            Assert.Equal("ABCDE", trm.AirportOfTransfer);
            Assert.Equal("10", trm.NumberOfPieces);
        }

        // A received-from-carrier line likewise
        [Fact]
        public void AnRctLineWithAThreeCharacterCarrierParses()
        {
            var rct = NewConsignment().AddReceivedFromCarrier();
            rct.ParseLine("RCT/ABC/25JUL/LHR/T10");
            Assert.Equal("ABC", rct.CarrierCode);
            Assert.Equal("LHR", rct.AirportOfTransfer);
            Assert.Equal("10", rct.NumberOfPieces);
        }

        // An FSU status line that keeps the arrival time indicator and the time in separate fields
        [Fact]
        public void AStatusLineWithTheArrivalIndicatorInItsOwnFieldParses()
        {
            var status = new CargoImpFsaFsuStatusDetailSegment();
            status.ParseLine("ASU/KQ0180/25JUL/MBA/T10K100/Q/1839");

            Assert.Equal("Q", status.ArrivalTimeIndicator);
            Assert.Equal("1839", status.ArrivalTime);
        }

        // A reported-to-customs line keeps its optional carrier, flight, date and airports when it is built
        [Fact]
        public void ACrcLineKeepsItsMovementDetails()
        {
            var crc = NewConsignment().AddReportedCustoms();
            crc.ParseLine("CRC/25JUL1200/LHR/T10K100/BA0123/26JUL/LHRJFK");
            Assert.Equal("CRC/25JUL1200/LHR/T10K100/BA0123/26JUL/LHRJFK", crc.BuildLine());
        }

        private const string FcsEnvelopeStart =
            "UNB+UNOA:2+SENDER:IATA+RECIPIENT:IATA+240101:1200+MSG0001'UNH+MSG0001+CUSCAR:2:912:UN:109501'";
        private const string FcsEnvelopeEnd = "UNT+6+MSG0001'UNZ+1+MSG0001'";

        // A received FCS keeps its status and its shipment description, each from its own GIS, and reads past the TDT that every FCS carries
        [Fact]
        public void AnFcsMessageKeepsBothGisSegmentsAndIgnoresItsTdt()
        {
            var fcs = new CuscarFcsMessage(new EdiCharacterSetA());
            fcs.MessageParse(FcsEnvelopeStart + "BGM+:::FCS+12512345678'GIS+S2Y'GIS+T:121'TDT+20'" + FcsEnvelopeEnd);

            Assert.Equal("12512345678", fcs.BgmBeginningOfMessage.AirWaybillNumber);
            Assert.Equal("S2Y", fcs.GisStatus2.Status2Indicator);
            Assert.Equal("T", fcs.GisShipmentDescriptionCode.ShipmentDescriptionCode);
        }

        // An FCS naming a split and no house bill, as AddSplitReferenceNumber writes it, parses back
        [Fact]
        public void AnFcsBgmWithASplitAndNoHouseBillParsesBack()
        {
            var fcs = new CuscarFcsMessage(new EdiCharacterSetA());
            fcs.MessageParse(FcsEnvelopeStart + "BGM+:::FCS+12512345678+++ACD::01'GIS+S2Y'" + FcsEnvelopeEnd);

            Assert.Equal("01", fcs.BgmBeginningOfMessage.SplitNumber);
            Assert.Null(fcs.BgmBeginningOfMessage.HouseBillNumber);
        }

        // An FWB written on a machine with a comma culture still uses the decimal point
        [Fact]
        public void FwbRateElementsWriteAPointUnderACommaCulture()
        {
            CultureInfo previous = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");

                Assert.Equal("/ND/K12.5/CMT10-20-30/2", new DimensionsElement('K', 12.5m, "CMT", 10, 20, 30, 2).BuildElement());
                Assert.Equal("/NV/MC1.25", new VolumeElement("MC", 1.25m).BuildElement());
            }
            finally
            {
                CultureInfo.CurrentCulture = previous;
            }
        }

        // A training interchange without an application reference carries its test indicator in UNB element 11,
        // as one with a reference does, so that it is not taken as live
        [Fact]
        public void UnbTestIndicatorWithoutApplicationReferenceIsElementEleven()
        {
            var unb = new UnbSegment(new EdiCharacterSetA())
            {
                SyntaxIdentifier = "UNOA",
                SyntaxVersion = "2",
                SenderAddress = "SENDER",
                RecipientAddress = "RECIPIENT",
                MessageIdentifier = "MSG0001",
                TestIndicator = "1"
            };

            string[] elements = unb.BuildSegment().TrimEnd('\'').Split('+');

            Assert.Equal(12, elements.Length);
            Assert.Equal("1", elements[11]);
        }

        // A special mention with a country keeps it without a transport charges method; one without a country,
        // as the NCTS response creators set it, still builds; the translator reads C100 as before
        [Fact]
        public void TodSpecialMentionKeepsCountryAndStillBuildsWithoutOne()
        {
            var withCountry = new Cusdec051Message(new EdiCharacterSetA()).AddItem().AddSpecialMention();
            withCountry.CodedTermsOfDelivery = "2";
            withCountry.TermsQualifier = "GB";
            withCountry.TermsOfDelivery = "0";
            Assert.Equal("TOD+2++2:GB::0'", withCountry.BuildSegment());

            var exportFromEc = new Cusdec051Message(new EdiCharacterSetA()).AddItem().AddSpecialMention();
            exportFromEc.CodedTermsOfDelivery = "2";
            exportFromEc.TermsOfDelivery = "1";
            Assert.Equal("TOD+2'", exportFromEc.BuildSegment());

            var single = new Cusdec051Message(new EdiCharacterSetA()).AddItem().AddSpecialMention();
            single.ParseSegment("TOD+2++1");
            Assert.Equal("1", single.TermsOfDelivery);

            var country = new Cusdec051Message(new EdiCharacterSetA()).AddItem().AddSpecialMention();
            country.ParseSegment("TOD+2++2:GB::0");
            Assert.Equal("GB", country.TermsQualifier);
            Assert.Null(country.TermsOfDelivery);
        }

        // A goods item's commercial invoice free text, read from a message, is built back with the item
        [Fact]
        public void CstItemBuildsTheCommercialInvoiceItParsed()
        {
            var item = new Cusdec96BMessage(new EdiCharacterSetA()).AddItem();
            item.ParseSegment(new ArraySegment<string>(new[] { "CST+1", "FTX+AAA+++Machine parts", "FTX+IND+++INV-0042" }));

            Assert.Equal("CST+1'FTX+AAA+++Machine parts'FTX+IND+++INV-0042'", item.BuildSegment());
        }

        // A UCM segment gives the reference and common access reference of its first element and the message identifier's parts of its second
        [Fact]
        public void UcmSegmentReadsItsReferenceAndMessageIdentifierComponents()
        {
            var ucm = (UcmSegment)Activator.CreateInstance(typeof(UcmSegment), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { new EdiCharacterSetA() }, null);
            ucm.ParseSegment("UCM+MSG0001:CAR123+CUSDEC:D:96B:UN:EDCS");

            Assert.Equal("MSG0001", ucm.ReferenceNumber);
            Assert.Equal("CAR123", ucm.CommonAccessReference);
            Assert.Equal("CUSDEC", ucm.MessageType);
            Assert.Equal("96B", ucm.ReleaseNumber);
            Assert.Equal("EDCS", ucm.AssignedCode);
        }
    }
}
