/*
 * Contract for gateway settings: host, ports, identity, queue names, poll and retry intervals, a
 * bool-returning ReadSettings, and change notification.
 */
using System.Configuration;
using System.ComponentModel;

namespace CYRETIX.Sequoia.Gateways.Dormelio.Common
{
    public interface ICcsukGatewaySettings
    {
        string CcsukHostAddress { get; set; }

        int CcsukPort { get; set; }

        int LocalPort { get; set; }

        string HostMnemonic { get; set; }

        string ParticipantAddress { get; set; }

        string Password { get; set; }

        string SendQueueName { get; set; }

        string ReceiveQueueName { get; set; }

        int PollInterval { get; set; }

        bool ReadSettings();

        /// <summary>
        /// Implementing properties do not inherit attributes from interface members, so this
        /// default of 1 applies only where an implementation repeats it.
        /// </summary>
        [ConfigurationProperty("ConnectionRetryInterval", IsRequired = false, DefaultValue = 1)]
        int ConnectionRetryInterval { get; set; }

        event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
