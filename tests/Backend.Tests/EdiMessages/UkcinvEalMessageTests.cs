using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv;
using Xunit;

namespace Backend.Tests.EdiMessages
{
    public class UkcinvEalMessageTests
    {
        // An EAL read back from its text, as the UKCTRL error report reads the original message, gives the
        // declaration UCR and part number that were sent
        [Fact]
        public void AParsedEalGivesTheDeclarationUcrItWasBuiltWith()
        {
            var sent = new UkcinvEalMessage(new EdiCharacterSetA())
            {
                MessageId = "MSG0001",
                SenderAddress = "SENDER",
                RecipientAddress = "RECIPIENT"
            };
            sent.LocGoodsLocation.GoodsLocationCode = "LHR";
            sent.RffUcr.Ucr = "8GB123456789000-ABC";
            sent.RffUcr.PartNumber = "2";

            var parsed = new UkcinvEalMessage(new EdiCharacterSetA());
            parsed.MessageParse(sent.MessageBuild());

            Assert.Equal("8GB123456789000-ABC", parsed.DeclarationUcr);
            Assert.Equal("2", parsed.DeclarationUcrPartNumber);
        }

        // A transport ID holding a separator that its pattern allows is released in the TDT, so the segment keeps its shape
        [Fact]
        public void ATransportIdWithASeparatorIsReleasedInTheTdt()
        {
            var tdt = new UkcinvEalMessage(new EdiCharacterSetA()).TdtTransportDetails;
            tdt.TransportModeCode = "4";
            tdt.TransportId = "BA123+4:A'B";

            Assert.Equal("TDT+13++4+++++:::BA123?+4?:A?'B'", tdt.BuildSegment());
        }
    }
}
