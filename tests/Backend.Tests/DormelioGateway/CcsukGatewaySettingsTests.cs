/*
 * Exercises CcsukGatewaySettings against a real config file placed beside the assembly that holds
 * it: the test writes an empty gateway executable and its .config there, then reads, rejects,
 * saves and rereads the settings. The steps run in order on one instance: a read, a rejected save,
 * a valid save, and then a fresh instance that rereads the file.
 */
using System.IO;
using CYRETIX.Common;
using CYRETIX.Sequoia.Gateways.Dormelio.Common.CcsukConfiguration;
using Xunit;

namespace Backend.Tests.DormelioGateway
{
    public class CcsukGatewaySettingsTests
    {
        private const string Config =
            "<?xml version=\"1.0\"?><configuration><configSections><section name=\"gatewayConfiguration\" " +
            "type=\"CYRETIX.Sequoia.Gateways.Dormelio.Common.CcsukConfiguration.GatewaySettingConfigurationSection, CYRETIX.Sequoia.Gateways.Dormelio.Common\" />" +
            "</configSections><gatewayConfiguration>" +
            "<gatewayConnection ccsukHostAddress=\"127.0.0.1\" ccsukPort=\"5000\" localPort=\"5001\" participantAddress=\"127.0.0.1\" pollInterval=\"60\" connectionRetryInterval=\"60\" />" +
            "<gatewayCredential login=\"HOSTMNEM\" password=\"secret\" />" +
            "<gatewayMessageQueues outbound=\"ccsukoutbound\" inbound=\"ccsukinbound\" /></gatewayConfiguration></configuration>";

        // The configuration snap-in reads the gateway's settings, refuses to save invalid ones and saves valid ones
        [Fact]
        public void SaveChanges_RefusesInvalidSettingsAndSavesValidOnes()
        {
            var folder = Path.GetDirectoryName(typeof(CcsukGatewaySettings).Assembly.Location);
            var gateway = Path.Combine(folder, "CYRETIX.Sequoia.Gateways.Dormelio.exe");
            // The executable is created only when absent and left empty, so a gateway build
            // already in the folder is not overwritten.
            if (!File.Exists(gateway)) File.WriteAllText(gateway, string.Empty);
            // The config is rewritten on every run, so values saved by an earlier run (120,
            // "changed") cannot leak into the first read.
            File.WriteAllText(Path.Combine(folder, "CYRETIX.Sequoia.Gateways.Dormelio.exe.config"), Config);

            var settings = new CcsukGatewaySettings();
            Assert.True(settings.ReadSettings());
            Assert.Equal("HOSTMNEM", settings.HostMnemonic);
            Assert.Equal("ccsukinbound", settings.ReceiveQueueName);

            settings.PollInterval = 5;
            settings.Password = " ";
            var error = Assert.Throws<InvalidPropertyValueException>(() => settings.SaveChanges());
            Assert.Contains("Poll interval value should be between", error.Message);
            Assert.Contains("Password must be entered", error.Message);
            // Both faults come back in one exception message, and the valid host address is left
            // out of it.
            Assert.DoesNotContain("Host Address", error.Message);

            settings.PollInterval = 120;
            settings.Password = "changed";
            settings.SaveChanges();

            // A new instance has only the file to read from, so these values show that SaveChanges
            // wrote them to disk.
            var reread = new CcsukGatewaySettings();
            Assert.True(reread.ReadSettings());
            Assert.Equal(120, reread.PollInterval);
            Assert.Equal("changed", reread.Password);
        }
    }
}
