/*
 * Maps one badge entry of the gateway configuration file onto typed properties through the
 * System.Configuration indexer. Each property is declared with a ConfigurationProperty attribute
 * whose name is one of the constants below, and its getter and setter use the same constant as the
 * indexer key. Renaming a constant therefore changes the XML attribute name that is read and
 * written. ChiefRole is marked as the key, and the collection type uses it to tell badges apart.
 * Each setter writes the value and then raises PropertyChanged, which BadgeConfiguration relays to
 * its own listeners.
 */
namespace CYRETIX.Sequoia.Gateways.Mcp.Common.McpConfiguration
{
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.Linq.Expressions;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Configuration.GatewaysCommon;

    [Serializable]
    public class BadgeSettingConfigurationElement : ConfigurationElement, INotifyPropertyChanged
    {
        /// <summary>
        /// These constants serve both as XML attribute names in the ConfigurationProperty
        /// attributes and as the lookup keys passed to the base indexer. Both uses must agree, or
        /// the getter reads a different entry from the one declared.
        /// </summary>
        internal const string BadgeCodeAttributeName = "badgeCode";
        internal const string ChiefRoleAttributeName = "chiefRole";
        internal const string CompanyNameAttributeName = "companyName";
        internal const string LoginNameAttributeName = "loginName";
        internal const string PasswordAttributeName = "password";
        internal const string ResponseMessageQueueNameAttributeName = "responseMessageQueueName";
        internal const string ProcessChiefPrintsAttributeName = "processChiefPrints";
        internal const string InterrogationCodeAttributeName = "interrogationCode";

        /// <summary>
        /// Required: System.Configuration reports an error when a badge element lacks this
        /// attribute on load.
        /// </summary>
        [ConfigurationProperty(BadgeCodeAttributeName, IsRequired = true, IsKey = false)]
        public string BadgeCode
        {
            get
            {
                return (string)this[BadgeCodeAttributeName];
            }
            set
            {
                this[BadgeCodeAttributeName] = value;
                RaisePropertyChanged(ExtentionMethods.GetMemberName(this, (BadgeSettingConfigurationElement x) => x.BadgeCode));
            }
        }

        /// <summary>
        /// The only property marked IsKey. BadgeSettingConfigurationElementCollection uses
        /// ChiefRole as each element's key for lookup and removal, so two badges are told apart by
        /// this value alone.
        /// </summary>
        [ConfigurationProperty(ChiefRoleAttributeName, IsRequired = true, IsKey = true)]
        public string ChiefRole
        {
            get
            {
                return (string)this[ChiefRoleAttributeName];
            }
            set
            {
                this[ChiefRoleAttributeName] = value;
                RaisePropertyChanged(ExtentionMethods.GetMemberName(this, (BadgeSettingConfigurationElement x) => x.ChiefRole));
            }
        }

        [ConfigurationProperty(CompanyNameAttributeName, IsRequired = true, IsKey = false)]
        public string CompanyName
        {
            get
            {
                return (string)this[CompanyNameAttributeName];
            }
            set
            {
                this[CompanyNameAttributeName] = value;
                RaisePropertyChanged(ExtentionMethods.GetMemberName(this, (BadgeSettingConfigurationElement x) => x.CompanyName));
            }
        }

        [ConfigurationProperty(LoginNameAttributeName, IsRequired = true, IsKey = false)]
        public string LoginName
        {
            get
            {
                return (string)this[LoginNameAttributeName];
            }
            set
            {
                this[LoginNameAttributeName] = value;
                RaisePropertyChanged(ExtentionMethods.GetMemberName(this, (BadgeSettingConfigurationElement x) => x.LoginName));
            }
        }

        /// <summary>
        /// Optional. The text is stored exactly as given, with no encryption at this level.
        /// BadgeConfiguration encrypts before writing here, so a value set directly on this element
        /// bypasses that step.
        /// </summary>
        [ConfigurationProperty(PasswordAttributeName, IsRequired = false, IsKey = false)]
        public string Password
        {
            get
            {
                return (string)this[PasswordAttributeName];
            }
            set
            {
                this[PasswordAttributeName] = value;
                RaisePropertyChanged(ExtentionMethods.GetMemberName(this, (BadgeSettingConfigurationElement x) => x.Password));
            }
        }

        [ConfigurationProperty(ResponseMessageQueueNameAttributeName, IsRequired = true, IsKey = false)]
        public string ResponseMessageQueueName
        {
            get
            {
                return (string)this[ResponseMessageQueueNameAttributeName];
            }
            set
            {
                this[ResponseMessageQueueNameAttributeName] = value;
                RaisePropertyChanged(ExtentionMethods.GetMemberName(this, (BadgeSettingConfigurationElement x) => x.ResponseMessageQueueName));
            }
        }

        /// <summary>
        /// Required boolean. The getter unboxes the stored object with a direct cast, which relies
        /// on the configuration system having converted the attribute text to bool.
        /// </summary>
        [ConfigurationProperty(ProcessChiefPrintsAttributeName, IsRequired = true, IsKey = false)]
        public bool ProcessChiefPrints
        {
            get 
            { 
                return (bool)this[ProcessChiefPrintsAttributeName]; 
            }
            set
            {
                this[ProcessChiefPrintsAttributeName] = value;
                RaisePropertyChanged(ExtentionMethods.GetMemberName(this, (BadgeSettingConfigurationElement x) => x.ProcessChiefPrints));
            }
        }

        /// <summary>
        /// Optional, unlike the other string properties apart from Password, so badges may omit
        /// this attribute.
        /// </summary>
        [ConfigurationProperty(InterrogationCodeAttributeName, IsRequired = false, IsKey = false)]
        public string InterrogationCode
        {
            get
            {
                return (string)this[InterrogationCodeAttributeName];
            }
            set
            {
                this[InterrogationCodeAttributeName] = value;
                RaisePropertyChanged(ExtentionMethods.GetMemberName(this, (BadgeSettingConfigurationElement x) => x.InterrogationCode));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised only after the indexer write, so listeners reading the property see the new
        /// value.
        /// </summary>
        private void RaisePropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
