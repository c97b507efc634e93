/*
 * Wraps one badge configuration element so callers can read and edit a badge through a
 * change-notifying object. Every property get and set goes straight to the wrapped element, so
 * nothing is stored here. Password is the exception: it is encrypted with GatewayDesEncryption on
 * the way in and decrypted on the way out, so the element always holds ciphertext. The constructor
 * subscribes to the element's PropertyChanged and re-raises each event from this wrapper. Changes
 * made directly on the element therefore also reach this wrapper's listeners.
 */
namespace CYRETIX.Sequoia.Gateways.Mcp.Common.McpConfiguration
{
    using System.ComponentModel;
    using System.Linq.Expressions;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Configuration.GatewaysCommon;

    using ChiefSettings = BadgeSettingConfigurationElement;

    public class BadgeConfiguration : INotifyPropertyChanged
    {
        /// <summary>
        /// The backing element that all properties read and write. It is assigned only in the
        /// constructor and is never replaced, so subscriptions made at construction stay attached
        /// to the object in use.
        /// </summary>
        internal ChiefSettings BadgeConfigurationElement { get; private set; }

        public string BadgeCode
        {
            get
            {
                return BadgeConfigurationElement.BadgeCode;
            }
            set
            {
                BadgeConfigurationElement.BadgeCode = value;
                // The event name is taken from GetMemberName, given a lambda that selects this
                // property, rather than from a string literal.
                RaisePropertyChanged(ExtentionMethods.GetMemberName(this, (BadgeConfiguration x) => x.BadgeCode));
            }
        }

        public string ChiefRole
        {
            get
            {
                return BadgeConfigurationElement.ChiefRole;
            }
            set
            {
                BadgeConfigurationElement.ChiefRole = value;
                RaisePropertyChanged(ExtentionMethods.GetMemberName(this, (BadgeConfiguration x) => x.ChiefRole));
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
                RaisePropertyChanged(ExtentionMethods.GetMemberName(this, (BadgeConfiguration x) => x.CompanyName));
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
                RaisePropertyChanged(ExtentionMethods.GetMemberName(this, (BadgeConfiguration x) => x.LoginName));
            }
        }

        /// <summary>
        /// Callers see plain text while the element keeps the encrypted form.
        /// </summary>
        public string Password
        {
            get
            {
                var password = BadgeConfigurationElement.Password;

                // An unset or empty stored value is returned as string.Empty, so Decrypt is never
                // given null or empty text and callers never get null back.
                if (string.IsNullOrEmpty(password))
                {
                    return string.Empty;
                }

                // The stored value is expected to be ciphertext produced by the setter below, so
                // text written into the config file by hand in plain form would be passed to
                // Decrypt as if it were encrypted.
                return GatewayDesEncryption.Decrypt(password);
            }
            set
            {
                // only encrypt if not null/empty
                if (string.IsNullOrEmpty(value))
                {
                    // Null or empty is stored unchanged. For example, setting "" stores "", and
                    // the getter then returns "" without calling Decrypt.
                    BadgeConfigurationElement.Password = value;
                }
                else
                {
                    BadgeConfigurationElement.Password = GatewayDesEncryption.Encrypt(value);
                }

                RaisePropertyChanged(ExtentionMethods.GetMemberName(this, (BadgeConfiguration x) => x.Password));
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
                RaisePropertyChanged(ExtentionMethods.GetMemberName(this, (BadgeConfiguration x) => x.ResponseMessageQueueName));
            }
        }

        public bool ProcessChiefPrints
        {
            get { return BadgeConfigurationElement.ProcessChiefPrints; }
            set
            {
                BadgeConfigurationElement.ProcessChiefPrints = value;
                RaisePropertyChanged(ExtentionMethods.GetMemberName(this, (BadgeConfiguration x) => x.ProcessChiefPrints));
            }
        }

        public string InterrogationCode
        {
            get { return BadgeConfigurationElement.InterrogationCode; }
            set
            {
                BadgeConfigurationElement.InterrogationCode = value;
                RaisePropertyChanged(ExtentionMethods.GetMemberName(this, (BadgeConfiguration x) => x.InterrogationCode));
            }
        }

        /// <summary>
        /// The element must not be null, because the subscription on the next line dereferences it.
        /// </summary>
        public BadgeConfiguration(ChiefSettings badgeConfigurationElement)
        {
            BadgeConfigurationElement = badgeConfigurationElement;
            BadgeConfigurationElement.PropertyChanged += OnBadgeConfigurationElementPropertyChanged;
        }

        /// <summary>
        /// Relays element notifications under the same property name, with this wrapper as the
        /// sender, so a binding to the wrapper also sees changes made through the element.
        /// </summary>
        private void OnBadgeConfigurationElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        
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
