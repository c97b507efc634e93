/*
 * Maps a configuration element's optional login and password attributes onto two string
 * properties, each read and written through the ConfigurationElement indexer under its
 * attribute-name constant. Each setter stores the value and then raises PropertyChanged.
 * GatewaySettingConfigurationSection forwards these events once its BindUpdates has subscribed.
 */
using CYRETIX.Common;
using System;
using System.ComponentModel;
using System.Configuration;

namespace CYRETIX.Sequoia.Gateways.Dormelio.Common.CcsukConfiguration
{
    [Serializable]
    public class GatewayCredentialElement : ConfigurationElement, INotifyPropertyChanged
    {
        internal const string LoginAttributeName = "login";
        internal const string PasswordAttributeName = "password";

        [ConfigurationProperty(LoginAttributeName, IsRequired = false, IsKey = false)]
        public string Login
        {
            get { return (string)this[LoginAttributeName]; }
            set
            {
                // The value is stored before the event fires, so a handler that reads Login back
                // sees the new value.
                this[LoginAttributeName] = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Login));
            }
        }

        [ConfigurationProperty(PasswordAttributeName, IsRequired = false, IsKey = false)]
        public string Password
        {
            get { return (string)this[PasswordAttributeName]; }
            set
            {
                this[PasswordAttributeName] = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Password));
            }
        }

        private void RaisePropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
