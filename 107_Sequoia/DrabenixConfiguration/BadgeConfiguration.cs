/*
 * Exposes one badge's settings as a change-notifying object that reads and writes straight through
 * to a BadgeSettingConfigurationElement, so the element stays the only store of the values. Each
 * setter writes to the element and then raises its own PropertyChanged. Changes the element
 * reports, including the ones these setters cause, are re-raised here under the element's property
 * name. Password is the one property that transforms data: it holds DES-encrypted text in the
 * element and plain text here.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Configuration.GatewaysCommon;

using CYRETIX.Common;

namespace CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration
{
    public class BadgeConfiguration : INotifyPropertyChanged
    {
        /// <summary>
        /// Set once by the constructor, and every property reads and writes this element, so two
        /// wrappers over the same element see each other's changes.
        /// </summary>
        internal BadgeSettingConfigurationElement BadgeConfigurationElement { get; private set; }

        public string BadgeCode
        {
            get { return BadgeConfigurationElement.BadgeCode; }
            set
            {
                BadgeConfigurationElement.BadgeCode = value;
                RaisePropertyChanged(this.GetMemberName(x => x.BadgeCode));
            }
        }

        public string ChiefRole
        {
            get { return BadgeConfigurationElement.ChiefRole; }
            set
            {
                BadgeConfigurationElement.ChiefRole = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ChiefRole));
            }
        }

        public string CompanyName
        {
            get { return BadgeConfigurationElement.CompanyName; }
            set
            {
                BadgeConfigurationElement.CompanyName = value;
                RaisePropertyChanged(this.GetMemberName(x => x.CompanyName));
            }
        }

        public string LoginName
        {
            get { return BadgeConfigurationElement.LoginName; }
            set
            {
                BadgeConfigurationElement.LoginName = value;
                RaisePropertyChanged(this.GetMemberName(x => x.LoginName));
            }
        }

        /// <summary>
        /// Example: assigning "abc" stores the result of GatewayDesEncryption.Encrypt("abc") in the
        /// element, and reading it back decrypts that text. A null or empty value is stored
        /// unchanged and reads back as string.Empty, so a null does not round-trip.
        /// </summary>
        public string Password
        {
            get
            {
                var encryptedPassword = BadgeConfigurationElement.Password;
                if (!string.IsNullOrEmpty(encryptedPassword))
                {
                    return GatewayDesEncryption.Decrypt(encryptedPassword);
                }
                return string.Empty;
            }
            set
            {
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
            get { return BadgeConfigurationElement.ResponseMessageQueueName; }
            set
            {
                BadgeConfigurationElement.ResponseMessageQueueName = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ResponseMessageQueueName));
            }
        }

        /// <summary>
        /// The element's property has no Name suffix, so the change forwarded from the element
        /// carries the element's property name while this setter raises one under its own name, and
        /// listeners receive both.
        /// </summary>
        public string InboundFtpServiceUriName
        {
            get { return BadgeConfigurationElement.InboundFtpServiceUri; }
            set
            {
                BadgeConfigurationElement.InboundFtpServiceUri = value;
                RaisePropertyChanged(this.GetMemberName(x => x.InboundFtpServiceUriName));
            }
        }

        public string OutboundFtpServiceUriName
        {
            get { return BadgeConfigurationElement.OutboundFtpServiceUri; }
            set
            {
                BadgeConfigurationElement.OutboundFtpServiceUri = value;
                RaisePropertyChanged(this.GetMemberName(x => x.OutboundFtpServiceUriName));
            }
        }

        public BadgeConfiguration(BadgeSettingConfigurationElement badgeConfigurationElement)
        {
            BadgeConfigurationElement = badgeConfigurationElement;
            // A null element throws here. Because the handler forwards every element change, each
            // set made through this class notifies listeners twice: once forwarded from the
            // element and once from the setter.
            BadgeConfigurationElement.PropertyChanged += OnBadgeConfigurationElementPropertyChanged;
        }

        private void OnBadgeConfigurationElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
        }

        private void RaisePropertyChanged(string name)
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot make the call run on null.
            var propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged.Invoke(this, new PropertyChangedEventArgs(name));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
