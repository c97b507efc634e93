/*
 * Holds the optional proxy settings for the gateway: whether to use a proxy, the server, the port
 * and the login credentials. Each value is an XML attribute stored through the
 * ConfigurationElement indexer, and none is required. Every setter stores its value and then
 * raises PropertyChanged with the property's name, so a bound editor can track edits. No range or
 * presence checks are made here; port bounds and missing server or login are left to callers.
 */
namespace CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration
{
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.Linq.Expressions;
    using CYRETIX.Common;


    [Serializable]
    public class GatewaySettingProxyConfigurationElement : ConfigurationElement, INotifyPropertyChanged
    {
        internal const string UseProxyAttributeName = "useProxy";
        internal const string ServerAttributeName = "server";
        internal const string PortAttributeName = "port";
        internal const string LoginNameAttributeName = "loginName";
        internal const string PasswordAttributeName = "password";

        /// <summary>
        /// Optional; when the attribute is absent, the value-type default is read back, so UseProxy
        /// is false.
        /// </summary>
        [ConfigurationProperty(UseProxyAttributeName, IsRequired = false, IsKey = false)]
        public bool UseProxy
        {
            get
            {
                return (bool)base[UseProxyAttributeName];
            }
            set
            {
                base[UseProxyAttributeName] = value;
                RaisePropertyChanged(this.GetMemberName(x => x.UseProxy));
            }
        }
        [ConfigurationProperty(ServerAttributeName, IsRequired = false, IsKey = false)]
        public string Server
        {
            get
            {
                return (string)base[ServerAttributeName];
            }
            set
            {
                base[ServerAttributeName] = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Server));
            }
        }
        /// <summary>
        /// Accepts any int with no range check. When the attribute is absent, the value read back
        /// is 0.
        /// </summary>
        [ConfigurationProperty(PortAttributeName, IsRequired = false, IsKey = false)]
        public int Port
        {
            get
            {
                return (int)base[PortAttributeName];
            }
            set
            {
                base[PortAttributeName] = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Port));
            }
        }
        [ConfigurationProperty(LoginNameAttributeName, IsRequired = false, IsKey = false)]
        public string LoginName
        {
            get
            {
                return (string)base[LoginNameAttributeName];
            }
            set
            {
                base[LoginNameAttributeName] = value;
                RaisePropertyChanged(this.GetMemberName(x => x.LoginName));
            }
        }
        /// <summary>
        /// Stored exactly as given; unlike the badge password, which goes through
        /// BadgeConfiguration, nothing in this class encrypts it.
        /// </summary>
        [ConfigurationProperty(PasswordAttributeName, IsRequired = false, IsKey = false)]
        public string Password
        {
            get
            {
                return (string)base[PasswordAttributeName];
            }
            set
            {
                base[PasswordAttributeName] = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Password));
            }
        }
        /// <summary>
        /// Raised only after the indexer write has succeeded, and only when there is at least one
        /// subscriber.
        /// </summary>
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
