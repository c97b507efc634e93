using System.Linq;
using CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration;
using Xunit;

namespace Backend.Tests.GatewaySettings
{
    public class DrabenixGatewaySettingsValidatorTests
    {
        // The Drabenix snap-in's badge page refuses a badge without the login, password and response queue the gateway uses
        [Fact]
        public void ValidateBadgeSettings_NamesEachMissingBadgeSetting()
        {
            var badge = new BadgeConfiguration(new BadgeSettingConfigurationElement { ChiefRole = "ABC123", LoginName = "acme" });

            var messages = DrabenixGatewaySettingsValidator.ValidateBadgeSettings(badge).Select(x => x.ErrorMessage).ToList();

            Assert.Equal(new[] { "Badge Password is invalid", "Badge Response Queue Name is invalid" }, messages);
        }
    }
}
