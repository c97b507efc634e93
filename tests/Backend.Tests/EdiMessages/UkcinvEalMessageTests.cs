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
    }
}
