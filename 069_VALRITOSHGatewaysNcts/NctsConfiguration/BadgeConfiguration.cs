/*
 * Wraps one badge configuration element so that callers read and write its settings through a
 * single object that reports changes through PropertyChanged. Each string property passes straight
 * through to the wrapped element. A setter writes the element, which raises its own
 * PropertyChanged; the constructor forwards that event, and then the setter raises the same name
 * again, so subscribers get each change twice. Password is kept in the element as the output of
 * GatewayDesEncryption and decrypted on read. LastTransactionId lives only in this object.
 */
namespace CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration
{
    using System.ComponentModel;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Configuration.GatewaysCommon;
    
    public class BadgeConfiguration : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for LastTransactionId; unlike every other property here it is not written
        /// to the wrapped element.
        /// </summary>
        private int m_LastTransactionId;
        /// <summary>
        /// Assigned once by the constructor, and every property except LastTransactionId reads and
        /// writes through it, so it must not be null.
        /// </summary>
        internal BadgeSettingConfigurationElement BadgeConfigurationElement
        {
            get;
            private set;
        }
        public string BadgeCode
        {
            get
            {
                return BadgeConfigurationElement.BadgeCode;
            }
            set
            {
                BadgeConfigurationElement.BadgeCode = value;
                // Raised after the element has already raised and forwarded the same name, so
                // listeners see this notification a second time.
                RaisePropertyChanged(this.GetMemberName(x => x.BadgeCode));
            }
        }
        public string TradersIdentifier
        {
            get
            {
                return BadgeConfigurationElement.TradersIdentifier;
            }
            set
            {
                BadgeConfigurationElement.TradersIdentifier = value;
                RaisePropertyChanged(this.GetMemberName(x => x.TradersIdentifier));
            }
        }
        public string CompanyName
        {
            get
            {
                return BadgeConfigurationElement.CompanyName;
            }
            set
            {
                BadgeConfigurationElement.CompanyName = value;
                RaisePropertyChanged(this.GetMemberName(x => x.CompanyName));
            }
        }
        public string LoginName
        {
            get
            {
                return BadgeConfigurationElement.LoginName;
            }
            set
            {
                BadgeConfigurationElement.LoginName = value;
                RaisePropertyChanged(this.GetMemberName(x => x.LoginName));
            }
        }
        /// <summary>
        /// The element holds encrypted text; this getter returns plain text and turns a null or
        /// empty stored value into string.Empty without calling Decrypt.
        /// </summary>
        public string Password
        {
            get
            {
                var password = BadgeConfigurationElement.Password;
                if (string.IsNullOrEmpty(password))
                {
                    return string.Empty;
                }
                    
                return GatewayDesEncryption.Decrypt(password);
            }
            set
            {
                // Null and empty values are stored unencrypted, which is why the getter checks for
                // them first. For example, setting "" stores "" and reading back gives "", while
                // setting a non-empty value stores only the output of Encrypt.
                if (string.IsNullOrEmpty(value))
                {
                    BadgeConfigurationElement.Password = value;
                }
                else
                {
                    BadgeConfigurationElement.Password = GatewayDesEncryption.Encrypt(value);
                }
                RaisePropertyChanged(this.GetMemberName(x => x.Password));
            }
        }
        
        public string ResponseMessageQueueName
        {
            get
            {
                return BadgeConfigurationElement.ResponseMessageQueueName;
            }
            set
            {
                BadgeConfigurationElement.ResponseMessageQueueName = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ResponseMessageQueueName));
            }
        }
        /// <summary>
        /// Changes only the in-memory field, so the element raises no event and this setter's
        /// notification is the only one.
        /// </summary>
        public int LastTransactionId
        {
            get
            {
                return m_LastTransactionId;
            }
            set
            {
                m_LastTransactionId = value;
                RaisePropertyChanged(this.GetMemberName(x => x.LastTransactionId));
            }
        }
        /// <summary>
        /// Subscribing dereferences the element, so a null argument throws NullReferenceException
        /// here. The handler is never removed, so the element keeps a reference to this wrapper for
        /// as long as it lives.
        /// </summary>
        public BadgeConfiguration(BadgeSettingConfigurationElement badgeConfigurationElement)
        {
            BadgeConfigurationElement = badgeConfigurationElement;
            BadgeConfigurationElement.PropertyChanged += OnBadgeConfigurationElementPropertyChanged;
        }
        /// <summary>
        /// Re-raises the element's change under the same property name, with this wrapper as the
        /// sender in place of the element.
        /// </summary>
        void OnBadgeConfigurationElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
        }
        private void RaisePropertyChanged(string name)
        {
            // Skips raising when nobody has subscribed, because invoking a null delegate would
            // throw.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
