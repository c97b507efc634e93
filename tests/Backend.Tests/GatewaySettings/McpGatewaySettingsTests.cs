/*
 * Checks that the MCP gateway settings editor refuses to save a badge missing the fields it
 * validates, saves a completed one, and writes only the badges left after add and remove. The test
 * writes the gateway's .exe.config next to the assembly under test and reads it through
 * McpGatewaySettings. It edits the badge, exercises AddBadgeConfiguration and
 * RemoveBadgeConfiguration, and saves. A fresh instance then rereads the file to confirm what was
 * persisted.
 */
using System.IO;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.Gateways.Mcp.Common.McpConfiguration;
using Xunit;

namespace Backend.Tests.GatewaySettings
{
    public class McpGatewaySettingsTests
    {
        /// <summary>
        /// One badge with an empty password and interrogationCode, plus the applicationSettings;
        /// defaultResponseQueueName is mcpresponse, the value a newly added badge is expected to
        /// carry.
        /// </summary>
        private const string Config =
            "<?xml version=\"1.0\"?><configuration><configSections><section name=\"gatewayConfiguration\" " +
            "type=\"CYRETIX.Sequoia.Gateways.Mcp.Common.McpConfiguration.GatewaySettingConfigurationSection, CYRETIX.Sequoia.Gateways.Mcp.Common\" />" +
            "<sectionGroup name=\"applicationSettings\" type=\"System.Configuration.ApplicationSettingsGroup, System\"><section " +
            "name=\"CYRETIX.Sequoia.Gateways.Mcp.Properties.Settings\" type=\"System.Configuration.ClientSettingsSection, System\" /></sectionGroup>" +
            "</configSections><gatewayConfiguration><proxyConfiguration useProxy=\"false\" /><badges>" +
            "<badge badgeCode=\"AC\" chiefRole=\"ABC\" companyName=\"Acme\" loginName=\"acme\" password=\"\" responseMessageQueueName=\"mcpresponse\" processChiefPrints=\"true\" interrogationCode=\"\" />" +
            "</badges></gatewayConfiguration><applicationSettings><CYRETIX.Sequoia.Gateways.Mcp.Properties.Settings>" +
            "<setting name=\"chiefEdiWebServiceUri\"><value>http://localhost:8095/chief</value></setting>" +
            "<setting name=\"orchestrationEngineQueueName\"><value>orchestrationengine</value></setting>" +
            "<setting name=\"defaultResponseQueueName\"><value>mcpresponse</value></setting>" +
            "<setting name=\"pollInterval\"><value>5</value></setting>" +
            "</CYRETIX.Sequoia.Gateways.Mcp.Properties.Settings></applicationSettings></configuration>";

        // The MCP snap-in refuses to save a badge the gateway cannot poll with, saves a complete one and drops a removed one
        [Fact]
        public void SaveChanges_NeedsWhatTheGatewayPollsWithAndWritesTheBadges()
        {
            var folder = Path.GetDirectoryName(typeof(McpGatewaySettings).Assembly.Location);
            var gateway = Path.Combine(folder, "CYRETIX.Sequoia.Gateways.Mcp.exe");
            // Created only when absent, so an existing executable in the folder is left alone; the
            // .config is always rewritten so each run starts from the same badge.
            if (!File.Exists(gateway)) File.WriteAllText(gateway, string.Empty);
            File.WriteAllText(Path.Combine(folder, "CYRETIX.Sequoia.Gateways.Mcp.exe.config"), Config);

            var settings = new McpGatewaySettings();
            Assert.True(settings.ReadSettings());
            var badge = settings.BadgeConfigurationCollection.Single();

            // The message names both empty badge fields and leaves out the login name, which is
            // set.
            var error = Assert.Throws<InvalidPropertyValueException>(() => settings.SaveChanges());
            Assert.Contains("Badge Password is invalid", error.Message);
            Assert.Contains("Badge Interrogation Code is invalid", error.Message);
            Assert.DoesNotContain("Login Name", error.Message);

            badge.Password = "secret";
            badge.InterrogationCode = "DEV1";
            // Adding a chief role that already exists returns the badge already held instead of
            // creating a duplicate.
            Assert.Same(badge, settings.AddBadgeConfiguration("ABC"));
            // A new badge comes back with mcpresponse as its response queue, the value configured
            // as defaultResponseQueueName.
            Assert.Equal("mcpresponse", settings.AddBadgeConfiguration("XYZ").ResponseMessageQueueName);
            // Returns true because the role was present; removing it before the save leaves only
            // the completed badge to validate and write.
            Assert.True(settings.RemoveBadgeConfiguration("XYZ"));
            settings.SaveChanges();

            // Rereading with a new instance shows the password and interrogation code reached the
            // file, and that the untouched pollInterval kept 5.
            var reread = new McpGatewaySettings();
            Assert.True(reread.ReadSettings());
            Assert.Equal("secret", reread.BadgeConfigurationCollection.Single().Password);
            Assert.Equal("DEV1", reread.BadgeConfigurationCollection.Single().InterrogationCode);
            Assert.Equal(5, reread.PollInterval);
        }
    }
}
