/*
 * Maps a configuration element's optional outbound and inbound attributes onto two string
 * properties, each read and written through the ConfigurationElement indexer under its attribute
 * name. A setter writes the value and then raises PropertyChanged with the name GetMemberName
 * returns for that property. GatewaySettingConfigurationSection relays these events after its
 * BindUpdates call.
 */
using CYRETIX.Common;
using System;
using System.ComponentModel;
using System.Configuration;

namespace CYRETIX.Sequoia.Gateways.Dormelio.Common.CcsukConfiguration
{
    [Serializable]
    public class GatewayMessageQueuesElement : ConfigurationElement, INotifyPropertyChanged
    {
        internal const string OutboundAttributeName = "outbound";
        internal const string InboundAttributeName = "inbound";

        [ConfigurationProperty(OutboundAttributeName, IsRequired = false, IsKey = false)]
        public string Outbound
        {
            get { return (string)this[OutboundAttributeName]; }
            set
            {
                this[OutboundAttributeName] = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Outbound));
            }
        }

        [ConfigurationProperty(InboundAttributeName, IsRequired = false, IsKey = false)]
        public string Inbound
        {
            get { return (string)this[InboundAttributeName]; }
            set
            {
                this[InboundAttributeName] = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Inbound));
            }
        }

        private void RaisePropertyChanged(string name)
        {
            // The event fires only when at least one handler is attached; with none, a set just
            // stores the value.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
