/*
 * Maps one badge entry of the gateway configuration to XML attributes, with each property reading
 * and writing the ConfigurationElement's value store under a fixed attribute name. Every setter
 * stores the value first and then raises PropertyChanged, which BadgeConfiguration subscribes to
 * and forwards. The password attribute holds whatever text is assigned to it. BadgeConfiguration
 * assigns DES-encrypted text, so reading Password directly here yields the encrypted form.
 */
using System;
using System.ComponentModel;
using System.Configuration;

using CYRETIX.Common;

namespace CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration
{
    [Serializable]
    public class BadgeSettingConfigurationElement : ConfigurationElement, INotifyPropertyChanged
    {
        /// <summary>
        /// These names are both the attribute names in the configuration file and the keys passed
        /// to the base indexer. Renaming one changes the file format and stops existing entries
        /// from loading into that property.
        /// </summary>
        internal const string BadgeCodeAttributeName = "badgeCode";
        internal const string ChiefRoleAttributeName = "chiefRole";
        internal const string CompanyNameAttributeName = "companyName";
        internal const string LoginNameAttributeName = "loginName";
        internal const string PasswordAttributeName = "password";
        internal const string ResponseMessageQueueNameAttributeName = "responseMessageQueueName";
        internal const string InboundFtpServiceUriAttributeName = "inboundFtpServiceUri";
        internal const string OutboundFtpServiceUriAttributeName = "outboundFtpServiceUri";

        /// <summary>
        /// IsRequired means that loading a badge entry which lacks this attribute fails with a
        /// configuration error.
        /// </summary>
        [ConfigurationProperty(BadgeCodeAttributeName, IsKey = false, IsRequired = true)]
        public string BadgeCode
        {
            get { return (string) this[BadgeCodeAttributeName]; }
            set
            {
                this[BadgeCodeAttributeName] = value;
                RaisePropertyChanged(this.GetMemberName(x => x.BadgeCode));
            }
        }

        /// <summary>
        /// ChiefRole is the key: the collection looks badges up by it and removes them by it, so it
        /// is what tells one badge apart from its siblings.
        /// </summary>
        [ConfigurationProperty(ChiefRoleAttributeName, IsKey = true, IsRequired = true)]
        public string ChiefRole
        {
            get { return (string) this[ChiefRoleAttributeName]; }
            set {
                this[ChiefRoleAttributeName] = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ChiefRole));
            }
        }

        [ConfigurationProperty(CompanyNameAttributeName, IsKey = false, IsRequired = true)]
        public string CompanyName
        {
            get { return (string) this[CompanyNameAttributeName]; }
            set
            {
                this[CompanyNameAttributeName] = value;
                RaisePropertyChanged(this.GetMemberName(x => x.CompanyName));
            }
        }

        [ConfigurationProperty(LoginNameAttributeName, IsKey = false, IsRequired = true)]
        public string LoginName
        {
            get { return (string) this[LoginNameAttributeName]; }
            set
            {
                this[LoginNameAttributeName] = value;
                RaisePropertyChanged(this.GetMemberName(x => x.LoginName));
            }
        }

        /// <summary>
        /// This is the only optional badge attribute, so an entry without a password still loads,
        /// and BadgeConfiguration then reads the password as empty.
        /// </summary>
        [ConfigurationProperty(PasswordAttributeName, IsKey = false, IsRequired = false)]
        public string Password
        {
            get { return (string) this[PasswordAttributeName]; }
            set
            {
                this[PasswordAttributeName] = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Password));
            }
        }

        [ConfigurationProperty(ResponseMessageQueueNameAttributeName, IsKey = false, IsRequired = true)]
        public string ResponseMessageQueueName
        {
            get { return (string) this[ResponseMessageQueueNameAttributeName]; }
            set
            {
                this[ResponseMessageQueueNameAttributeName] = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ResponseMessageQueueName));
            }
        }

        [ConfigurationProperty(InboundFtpServiceUriAttributeName, IsKey = false, IsRequired = true)]
        public string InboundFtpServiceUri
        {
            get { return (string)this[InboundFtpServiceUriAttributeName]; }
            set
            {
                this[InboundFtpServiceUriAttributeName] = value;
                RaisePropertyChanged(this.GetMemberName(x => x.InboundFtpServiceUri));
            }
        }

        [ConfigurationProperty(OutboundFtpServiceUriAttributeName, IsKey = false, IsRequired = true)]
        public string OutboundFtpServiceUri
        {
            get { return (string)this[OutboundFtpServiceUriAttributeName]; }
            set
            {
                this[OutboundFtpServiceUriAttributeName] = value;
                RaisePropertyChanged(this.GetMemberName(x => x.OutboundFtpServiceUri));
            }
        }

        /// <summary>
        /// Copies the event into a local before testing it, so a handler detached on another thread
        /// cannot cause a call on null.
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
