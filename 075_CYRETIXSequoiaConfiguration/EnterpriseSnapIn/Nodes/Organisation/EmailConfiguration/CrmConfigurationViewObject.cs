/*
 * Wraps a CRM email configuration entity for data binding. Properties read and write the entity
 * directly, and their setters raise PropertyChanged and set IsDirty. The selected server
 * configuration is mirrored into the entity's SmtpConfiguration. Assigning the list of available
 * configurations preselects the entry whose name matches the entity's current SMTP configuration.
 */
namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    using CYRETIX.Sequoia.Common.Domain.Entities.Email;

    public class CrmConfigurationViewObject : INotifyPropertyChanged
    {
        private SmtpCrmConfigurationServerConfigurationNameViewObject m_SeletedServerConfiguration;
        private IList<SmtpCrmConfigurationServerConfigurationNameViewObject> m_AvailableSmtpConfigurations;

        public bool IsDirty { get; set; }
        public ICrmEmailConfiguration WrappedEntity { get; set; }

        /// <summary>
        /// Id raises no notification, so assigning it never marks the object dirty.
        /// </summary>
        public Guid Id
        {
            get { return WrappedEntity.Id; }
            set { WrappedEntity.Id = value; }
        }

        public string SenderEmailAddress
        {
            get { return WrappedEntity.SenderEmailAddress; }
            set
            {
                WrappedEntity.SenderEmailAddress = value;
                OnPropertyChanged("SenderEmailAddress");
            }
        }

        public string EmailSignatureRichText
        {
            get { return WrappedEntity.EmailSignatureRichText; }
            set
            {
                WrappedEntity.EmailSignatureRichText = value;
                OnPropertyChanged("EmailSignatureRichText");
            }
        }

        public SmtpCrmConfigurationServerConfigurationNameViewObject SeletedServerConfiguration
        {
            get => m_SeletedServerConfiguration;
            set
            {
                m_SeletedServerConfiguration = value;
                // Clearing the selection (null) also clears the entity's SmtpConfiguration.
                WrappedEntity.SmtpConfiguration = value?.WrappedEntity;
                OnPropertyChanged("SeletedServerConfiguration");
            }
        }

        public IList<SmtpCrmConfigurationServerConfigurationNameViewObject> AvailableSmtpConfigurations
        {
            get => m_AvailableSmtpConfigurations;

            set
            {
                m_AvailableSmtpConfigurations = value;

                // When the entity has no SMTP configuration, the previous selection is left as it
                // is.
                if (WrappedEntity.SmtpConfiguration != null)
                {
                    // The field is set directly, bypassing the property, so no notification is
                    // raised, IsDirty is untouched and the entity is not rewritten. If no name
                    // matches, the selection becomes null.
                    this.m_SeletedServerConfiguration =
                        m_AvailableSmtpConfigurations.FirstOrDefault(
                            x => x.Name == WrappedEntity?.SmtpConfiguration?.Name);
                }
            }
        }

        public CrmConfigurationViewObject(ICrmEmailConfiguration wrappedEntity)
        {
            WrappedEntity = wrappedEntity;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Every notification marks the object dirty, even when the new value equals the old
            // one.
            IsDirty = true;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
