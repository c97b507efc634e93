/*
 * Defines the configuration element for one badge: its code, trader identifier, company, login,
 * password and response queue name, each stored as an XML attribute through the
 * ConfigurationElement indexer. Every setter stores the value first and then raises
 * PropertyChanged with the property's name, which BadgeConfiguration listens for and forwards. All
 * attributes are required except password. This class stores the password exactly as it is given,
 * so any encryption has to happen in the caller, as BadgeConfiguration does.
 */
namespace CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration
{
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.Linq.Expressions;
    using CYRETIX.Common;
    
    [Serializable]
    public class BadgeSettingConfigurationElement : ConfigurationElement, INotifyPropertyChanged
    {
        /// <summary>
        /// These constants are used both in the ConfigurationProperty attributes and as indexer
        /// keys, so changing one renames the attribute in the file and the lookup together.
        /// </summary>
        internal const string BadgeCodeAttributeName = "badgeCode";
        internal const string TradersIdentifierAttributeName = "tradersIdentifier";   
        internal const string CompanyNameAttributeName = "companyName";
        internal const string LoginNameAttributeName = "loginName";
        internal const string PasswordAttributeName = "password";
        internal const string ResponseMessageQueueNameAttributeName = "responseMessageQueueName";
     
        [ConfigurationProperty(BadgeCodeAttributeName, IsRequired = true, IsKey = false)]
        public string BadgeCode
        {
            get
            {
                return (string)base[BadgeCodeAttributeName];
            }
            set
            {
                base[BadgeCodeAttributeName] = value;
                RaisePropertyChanged(this.GetMemberName(x => x.BadgeCode));
            }
        }
        /// <summary>
        /// This attribute marks TradersIdentifier as the key, but the collection in
        /// NctsGatewayHostInstallerConfigurationSection.cs supplies BadgeCode from GetElementKey,
        /// and that is the value its lookups and removals use.
        /// </summary>
        [ConfigurationProperty(TradersIdentifierAttributeName, IsRequired = true, IsKey = true)]
        public string TradersIdentifier
        {
            get
            {
                return (string)base[TradersIdentifierAttributeName];
            }
            set
            {
                base[TradersIdentifierAttributeName] = value;
                RaisePropertyChanged(this.GetMemberName(x => x.TradersIdentifier));
            }
        }
        [ConfigurationProperty(CompanyNameAttributeName, IsRequired = true, IsKey = false)]
        public string CompanyName
        {
            get
            {
                return (string)base[CompanyNameAttributeName];
            }
            set
            {
                base[CompanyNameAttributeName] = value;
                RaisePropertyChanged(this.GetMemberName(x => x.CompanyName));
            }
        }
        [ConfigurationProperty(LoginNameAttributeName, IsRequired = true, IsKey = false)]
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
        /// The only optional badge attribute. When it is written through BadgeConfiguration it
        /// holds encrypted text, or null or empty when no password is set.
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
                // The value is stored before the event is raised, so handlers that read the
                // property see the new value.
                base[PasswordAttributeName] = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Password));
            }
        }
        [ConfigurationProperty(ResponseMessageQueueNameAttributeName, IsRequired = true, IsKey = false)]
        public string ResponseMessageQueueName
        {
            get
            {
                return (string)base[ResponseMessageQueueNameAttributeName];
            }
            set
            {
                base[ResponseMessageQueueNameAttributeName] = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ResponseMessageQueueName));
            }
        }

        /// <summary>
        /// Checks for subscribers before invoking, because the event is null until something
        /// subscribes.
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
