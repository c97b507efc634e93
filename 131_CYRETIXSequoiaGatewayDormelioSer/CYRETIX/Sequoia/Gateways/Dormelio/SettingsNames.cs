/*
 * Holds the key strings under which each gateway setting is stored, plus the name of the section
 * that groups them. Each value equals the matching property name on ICcsukGatewaySettings, not the
 * constant's own name: HostAddress is "CcsukHostAddress" and HostPort is "CcsukPort".
 */
namespace CYRETIX.Sequoia.Gateways.Dormelio
{
    internal static class SettingsNames
    {
        internal const string GatewaySettingsSectionName = "ccsukGateway";
        internal const string HostAddress = "CcsukHostAddress";
        internal const string HostPort = "CcsukPort";
        internal const string LocalPort = "LocalPort";
        internal const string HostMnemonic = "HostMnemonic";
        internal const string ParticipantAddress = "ParticipantAddress";
        internal const string Password = "Password";
        internal const string SendQueueName = "SendQueueName";
        internal const string ReceiveQueueName = "ReceiveQueueName";
        internal const string PollIntervalName = "PollInterval";
        internal const string ConnectionRetryIntervalName = "ConnectionRetryInterval";
    }
}
