/*
 * Checks the CNS gateway settings editor against a real configuration file. The test writes an
 * empty gateway executable and its .exe.config next to the assembly under test, reads them through
 * CnsGatewaySettings, saves, and then reads them again with a fresh instance. ReadSettings must
 * succeed before SaveChanges has anything to validate. The save only goes through once the badge
 * has both a password and an interrogation code. Both files are overwritten on every run, so each
 * run starts from the same single badge.
 */
using System.IO;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration;
using Xunit;

namespace Backend.Tests.GatewaySettings
{
    public class CnsGatewaySettingsTests
    {
        /// <summary>
        /// Minimal app config: a gatewayConfiguration section with one badge whose password and
        /// interrogationCode are empty, plus the applicationSettings the settings class reads, such
        /// as pollInterval 5 and useTlsProtocol true. Those two empty badge attributes are what
        /// make the first SaveChanges fail.
        /// </summary>
        private const string Config =
            "<?xml version=\"1.0\"?><configuration><configSections><section name=\"gatewayConfiguration\" " +
            "type=\"CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration.GatewaySettingConfigurationSection, CYRETIX.Sequoia.Gateways.Cns.Common\" />" +
            "<sectionGroup name=\"applicationSettings\" type=\"System.Configuration.ApplicationSettingsGroup, System\"><section " +
            "name=\"CYRETIX.Sequoia.Gateways.Cns.Properties.Settings\" type=\"System.Configuration.ClientSettingsSection, System\" /></sectionGroup>" +
            "</configSections><gatewayConfiguration><proxyConfiguration useProxy=\"false\" /><badges>" +
            "<badge chiefRole=\"ABC123\" companyName=\"Acme\" loginName=\"acme\" password=\"\" responseMessageQueueName=\"cnsresponse\" processChiefPrints=\"true\" interrogationCode=\"\" />" +
            "</badges></gatewayConfiguration><applicationSettings><CYRETIX.Sequoia.Gateways.Cns.Properties.Settings>" +
            "<setting name=\"chiefEdiWebServiceUri\"><value>http://localhost:8095/chief</value></setting>" +
            "<setting name=\"mailBoxWebServiceUri\"><value>http://localhost:8095/mailbox</value></setting>" +
            "<setting name=\"orchestrationEngineQueueName\"><value>orchestrationengine</value></setting>" +
            "<setting name=\"defaultResponseQueueName\"><value>cnsresponse</value></setting>" +
            "<setting name=\"pollInterval\"><value>5</value></setting>" +
            "<setting name=\"useTlsProtocol\"><value>true</value></setting>" +
            "</CYRETIX.Sequoia.Gateways.Cns.Properties.Settings></applicationSettings></configuration>";

        // The CNS snap-in reads the gateway's badges and settings, refuses to save a badge the gateway cannot poll with and saves a complete one
        [Fact]
        public void ReadSettings_ReadsBadgesAndSaveChangesNeedsWhatTheGatewayPollsWith()
        {
            // The settings class is given no path, so both files go into the folder of the
            // assembly that holds CnsGatewaySettings, where the test expects ReadSettings to find
            // them.
            var folder = Path.GetDirectoryName(typeof(CnsGatewaySettings).Assembly.Location);
            // Written empty: the test only needs the file to exist, and the settings themselves
            // come from the .config file written next to it.
            File.WriteAllText(Path.Combine(folder, "CYRETIX.Sequoia.Gateways.Cns.exe"), string.Empty);
            File.WriteAllText(Path.Combine(folder, "CYRETIX.Sequoia.Gateways.Cns.exe.config"), Config);

            var settings = new CnsGatewaySettings();
            // ReadSettings reports success with true; the assertions below depend on it having
            // parsed both sections.
            Assert.True(settings.ReadSettings());
            // Taken from the mailBoxWebServiceUri setting, which shows that the
            // applicationSettings group was read as well as the badge section.
            Assert.Equal("http://localhost:8095/mailbox", settings.MailboxWebServiceUri);
            Assert.True(settings.UseTlsProtocol);
            // Single also asserts that exactly one badge was read.
            var badge = settings.BadgeConfigurationCollection.Single();
            Assert.Equal("ABC123", badge.ChiefRole);
            Assert.True(badge.ProcessChiefPrints);

            // Validation gathers every failing badge field into one exception message: both empty
            // fields are named, and the filled login name is not.
            var error = Assert.Throws<InvalidPropertyValueException>(() => settings.SaveChanges());
            Assert.Contains("Badge Password is invalid", error.Message);
            Assert.Contains("Badge Interrogation Code is invalid", error.Message);
            Assert.DoesNotContain("Login Name", error.Message);

            // Filling the two empty fields is enough for validation to pass.
            badge.Password = "secret";
            badge.InterrogationCode = "DEV1";
            // Adding and then removing a second chief role leaves the collection with one badge,
            // so the Single calls on the reread settings still hold.
            settings.AddBadgeConfiguration("XYZ789");
            settings.RemoveBadgeConfiguration("XYZ789");
            settings.SaveChanges();

            // A new instance reads the file from disk, which proves the values were written rather
            // than only kept in memory; pollInterval was not touched and comes back as 5.
            var reread = new CnsGatewaySettings();
            Assert.True(reread.ReadSettings());
            Assert.Equal("secret", reread.BadgeConfigurationCollection.Single().Password);
            Assert.Equal("DEV1", reread.BadgeConfigurationCollection.Single().InterrogationCode);
            Assert.Equal(5, reread.PollInterval);
        }
    }
}
