/*
 * Maps the proxy settings element of the gateway section: whether to use a proxy, which server and
 * port to use, and the credentials for it. Each property reads and writes the base indexer under
 * the constant that also names its XML attribute. Each setter raises PropertyChanged after storing
 * the value. All five attributes are optional, so the element may be absent or partly filled.
 * Password is stored and returned exactly as given, with no encryption step, unlike the badge
 * password handled by BadgeConfiguration.
 */
namespace CYRETIX.Sequoia.Gateways.Mcp.Common.McpConfiguration
{
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.Linq.Expressions;
    using CYRETIX.Common;

    [Serializable]
    public class GatewaySettingProxyConfigurationElement : ConfigurationElement, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Each constant is both the XML attribute name and the indexer key for its property, so
        /// the two uses must match.
        /// </summary>
        internal const string UseProxyAttributeName = "useProxy";
        internal const string ServerAttributeName = "server";
        internal const string PortAttributeName = "port";
        internal const string LoginNameAttributeName = "loginName";
        internal const string PasswordAttributeName = "password";

        [ConfigurationProperty(UseProxyAttributeName, IsRequired = false, IsKey = false)]
        public bool UseProxy
        {
            get
            {
                // The direct cast unboxes the stored object, relying on the configuration system
                // having converted the attribute text to bool.
                return (bool)this[UseProxyAttributeName];
            }
            set
            {
                this[UseProxyAttributeName] = value;
                RaisePropertyChanged(ExtentionMethods.GetMemberName(this, (GatewaySettingProxyConfigurationElement x) => x.UseProxy));
            }
        }

        [ConfigurationProperty(ServerAttributeName, IsRequired = false, IsKey = false)]
        public string Server
        {
            get
            {
                return (string)this[ServerAttributeName];
            }
            set
            {
                this[ServerAttributeName] = value;
                RaisePropertyChanged(ExtentionMethods.GetMemberName(this, (GatewaySettingProxyConfigurationElement x) => x.Server));
            }
        }

        [ConfigurationProperty(PortAttributeName, IsRequired = false, IsKey = false)]
        public int Port
        {
            get
            {
                // The value is unboxed as int, and no range check is made on the port number here.
                return (int)this[PortAttributeName];
            }
            set
            {
                this[PortAttributeName] = value;
                RaisePropertyChanged(ExtentionMethods.GetMemberName(this, (GatewaySettingProxyConfigurationElement x) => x.Port));
            }
        }

        [ConfigurationProperty(LoginNameAttributeName, IsRequired = false, IsKey = false)]
        public string LoginName
        {
            get
            {
                return (string)this[LoginNameAttributeName];
            }
            set
            {
                this[LoginNameAttributeName] = value;
                RaisePropertyChanged(ExtentionMethods.GetMemberName(this, (GatewaySettingProxyConfigurationElement x) => x.LoginName));
            }
        }

        [ConfigurationProperty(PasswordAttributeName, IsRequired = false, IsKey = false)]
        public string Password
        {
            get
            {
                // Returned exactly as stored, with no decryption.
                return (string)this[PasswordAttributeName];
            }
            set
            {
                this[PasswordAttributeName] = value;
                RaisePropertyChanged(ExtentionMethods.GetMemberName(this, (GatewaySettingProxyConfigurationElement x) => x.Password));
            }
        }

        private void RaisePropertyChanged(string name)
        {
            // With no subscribers, nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
