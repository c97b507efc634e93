using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds.SafetyAndSecurity;
using Xunit;

namespace Backend.Tests.ClientCustomsCds
{
    public class SafetyAndSecurityPartyTests
    {
        // The user picks a party's account: a binding told of the short code change reads the new short code
        [Fact]
        public void AShortCodeChangeIsToldAfterTheShortCodeIsSet()
        {
            var party = new SafetyAndSecurityDeclarationPartyViewObject(new SafetyAndSecurityParty { ShortCode = "OLD" });
            string told = null;
            party.PropertyChanged += (sender, e) => told = party.ShortCode;

            party.ShortCode = "NEW";

            Assert.Equal("NEW", told);
        }
    }
}
