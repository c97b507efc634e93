/*
 * Groups three child configuration elements (connection, credential and message queues) into one
 * section and turns their change events into its own. Changes are reported only after BindUpdates
 * runs. It subscribes OnPropertyChanged to each child, which re-raises the event with the section
 * as sender and the child's property name unchanged.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Gateways.Dormelio.Common.CcsukConfiguration
{
    [Serializable]
    public class GatewaySettingConfigurationSection : ConfigurationSection, INotifyPropertyChanged
    {
        internal const string GatewayConnectionElementName = "gatewayConnection";
        internal const string GatewayCredentialElementName = "gatewayCredential";
        internal const string GatewayMessageQueuesElementName = "gatewayMessageQueues";

        [ConfigurationProperty(GatewayConnectionElementName, IsRequired = false, IsKey = false)]
        public GatewayConnectionElement GatewayConnection
        {
            get { return (GatewayConnectionElement)this[GatewayConnectionElementName]; }
            set { this[GatewayConnectionElementName] = value; }
        }

        [ConfigurationProperty(GatewayCredentialElementName, IsRequired = false, IsKey = false)]
        public GatewayCredentialElement GatewayCredential
        {
            get { return (GatewayCredentialElement)this[GatewayCredentialElementName]; }
            set { this[GatewayCredentialElementName] = value; }
        }

        [ConfigurationProperty(GatewayMessageQueuesElementName, IsRequired = false, IsKey = false)]
        public GatewayMessageQueuesElement GatewayMessageQueues
        {
            get { return (GatewayMessageQueuesElement)this[GatewayMessageQueuesElementName]; }
            set { this[GatewayMessageQueuesElementName] = value; }
        }

        /// <summary>
        /// Each call adds another subscription, so calling this twice makes every child change
        /// raise the section's event twice. An element assigned later through a setter is not
        /// subscribed until this runs again.
        /// </summary>
        public void BindUpdates()
        {
            GatewayConnection.PropertyChanged += OnPropertyChanged;
            GatewayCredential.PropertyChanged += OnPropertyChanged;
            GatewayMessageQueues.PropertyChanged += OnPropertyChanged;
        }

        private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                // Only the property name carries over, so a listener sees, for example, "Password"
                // with the section as sender, not which element sent it.
                PropertyChanged(this, new PropertyChangedEventArgs(e.PropertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
