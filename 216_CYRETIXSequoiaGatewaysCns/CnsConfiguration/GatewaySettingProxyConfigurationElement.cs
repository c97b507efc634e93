/*
 * Holds proxy settings (the use-proxy flag, server, port, login name and password) as attributes
 * of a configuration element and reports changes made through its setters via
 * INotifyPropertyChanged. Each getter casts the value out of the base property bag, and each
 * setter stores the value first and then raises PropertyChanged, so a handler that reads the
 * property sees the new value. The event argument carries the name that GetMemberName returns for
 * a lambda selecting the property.
 */
using System;
using System.Configuration;
using System.ComponentModel;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration
{
    [Serializable]
    public class GatewaySettingProxyConfigurationElement : ConfigurationElement, INotifyPropertyChanged
    {
        #region Constants
        /// <summary>
        /// These names are both the XML attribute names and the indexer keys, so the attributes and
        /// the getters and setters stay matched through one string each.
        /// </summary>
        internal const string UseProxyAttributeName = "useProxy";
        internal const string ServerAttributeName = "server";
        internal const string PortAttributeName = "port";
        internal const string LoginNameAttributeName = "loginName";
        internal const string PasswordAttributeName = "password";
        #endregion

        #region Public Properties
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
                // The event is raised on every set, even when the new value equals the old one.
                this.RaisePropertyChanged(this.GetMemberName(x => x.UseProxy));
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
                this.RaisePropertyChanged(this.GetMemberName(x => x.Server));
            }
        }

        [ConfigurationProperty(PortAttributeName, IsRequired = false, IsKey = false)]
        public int Port
        {
            get
            {
                // Only the cast is done here, with no range check, so any int the configuration
                // supplies is returned as the port.
                return (int)base[PortAttributeName];
            }
            set
            {
                base[PortAttributeName] = value;
                this.RaisePropertyChanged(this.GetMemberName(x => x.Port));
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
                this.RaisePropertyChanged(this.GetMemberName(x => x.LoginName));
            }
        }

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
                this.RaisePropertyChanged(this.GetMemberName(x => x.Password));
            }
        }

        #endregion

        #region Member Events

        /// <summary>
        /// Only the setters in this class raise this event. Values read by the getters do not raise
        /// it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Private Methods

        /// <summary>
        /// With no subscribers the event field is null and the method returns without doing
        /// anything. Otherwise each handler receives this element as the sender.
        /// </summary>
        private void RaisePropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

    }
}
