/*
 * Maps the proxy settings of the gateway section to XML attributes. Each property is kept in the
 * ConfigurationElement's value store under a fixed attribute name, and each setter raises
 * PropertyChanged after storing the value. All five attributes are optional, so the proxy element
 * may be partly or wholly absent. The password is read and written exactly as given, with no
 * conversion in this class.
 */
using System;
using System.Configuration;
using System.ComponentModel;

using CYRETIX.Common;

namespace CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration
{
    [Serializable]
    public class GatewaySettingProxyConfigurationElement : ConfigurationElement,INotifyPropertyChanged
    {
        /// <summary>
        /// These are the attribute names as they appear in the file. loginName and password repeat
        /// the badge attribute names, but they belong to a different element, so they do not clash.
        /// </summary>
        internal const string UseProxyAttributeName = "useProxy";
        internal const string ServerAttributeName = "server";
        internal const string PortAttributeName = "port";
        internal const string LoginNameAttributeName = "loginName";
        internal const string PasswordAttributeName = "password";

        [ConfigurationProperty(UseProxyAttributeName, IsKey = false, IsRequired = false)]
        public bool UseProxy
        {
            // The cast unboxes the stored value. This works because the property is declared as
            // bool and the setter only ever stores a bool.
            get { return (bool)this[UseProxyAttributeName]; }
            set {
                this[UseProxyAttributeName] = value;
                RaisePropertyChanged(this.GetMemberName(x => x.UseProxy));
            }
        }

        [ConfigurationProperty(ServerAttributeName, IsKey = false, IsRequired = false)]
        public string Server
        {
            get { return (string)this[ServerAttributeName]; }
            set {
                this[ServerAttributeName] = value;
                RaisePropertyChanged(this.GetMemberName(x=>x.Server));
            }
        }

        [ConfigurationProperty(PortAttributeName, IsKey = false, IsRequired = false)]
        public int Port
        {
            // This is the same unboxing as UseProxy. On load, the attribute text is converted to
            // an integer by the configuration system, so a non-numeric port value fails while the
            // file is loading.
            get { return (int)this[PortAttributeName]; }
            set {
                this[PortAttributeName] = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Port));
            }
        }

        [ConfigurationProperty(LoginNameAttributeName, IsKey = false, IsRequired = false)]
        public string LoginName
        {
            get { return (string)this[LoginNameAttributeName]; }
            set {
                this[LoginNameAttributeName] = value;
                RaisePropertyChanged(this.GetMemberName(x => x.LoginName));
            }
        }

        [ConfigurationProperty(PasswordAttributeName, IsKey = false, IsRequired = false)]
        public string Password
        {
            get { return (string)this[PasswordAttributeName]; }
            set {
                this[PasswordAttributeName] = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Password));
            }
        }

        /// <summary>
        /// Reads the event into a local first, so a handler removed on another thread between the
        /// check and the call cannot cause a call on null.
        /// </summary>
        private void RaisePropertyChanged(string name)
        {
            var propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged.Invoke(this, new PropertyChangedEventArgs(name));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
