/*
 * Binds SMTP basic authentication settings to the UI without keeping a copy. Each property reads
 * and writes the wrapped ISmtpConfiguration directly and raises PropertyChanged after the write.
 * As an ISmtpConfigurationViewObject it can be passed to the event aggregator, whose presenter
 * subscriber reads its Name and WrappedEntity.
 */
namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.SmtpBasicAuthenticationNode
{
    using System;
    using System.ComponentModel;

    using CYRETIX.Sequoia.Common.Domain.Entities.Email;
    using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.AzureAdAuthenticationNode;

    public class SmtpBasicAuthenticationViewObject : INotifyPropertyChanged, ISmtpConfigurationViewObject
    {
        public ISmtpConfiguration WrappedEntity { get; set; }

        /// <summary>
        /// Id raises no notification when it changes.
        /// </summary>
        public Guid Id
        {
            get { return WrappedEntity.Id; }
            set { WrappedEntity.Id = value; }
        }

        public string HostAddress
        {
            get => WrappedEntity.HostAddress;
            set
            {
                WrappedEntity.HostAddress = value;
                OnPropertyChanged("HostAddress");
            }
        }

        public string Name
        {
            get => WrappedEntity.Name;
           set
            {
                WrappedEntity.Name = value;
                OnPropertyChanged("Name");
            } 
        }

        /// <summary>
        /// The port is stored as a string exactly as entered; nothing here parses or checks it.
        /// </summary>
        public string Port
        {
            get => WrappedEntity.Port;
            set
            {
                WrappedEntity.Port = value;
                OnPropertyChanged("Port");
            }
        }

        public string Username
        {
            get => WrappedEntity.Username;
            set
            {
                WrappedEntity.Username = value;
                OnPropertyChanged("Username");
            }
        }

        public string Domain
        {
            get => WrappedEntity.Domain;
            set
            {
                WrappedEntity.Domain = value;
                OnPropertyChanged("Domain");
            }
        }

        /// <summary>
        /// The password is written to the entity unchanged; no encryption is applied here.
        /// </summary>
        public string Password
        {
            get => WrappedEntity.Password;
            set
            {
                WrappedEntity.Password = value;
                OnPropertyChanged("Password");
            }
        }

        public bool UseSsl
        {
            get => WrappedEntity.UseSsl;
            set
            {
                WrappedEntity.UseSsl = value;
                OnPropertyChanged("UseSsl");
            }
        }

        public SmtpBasicAuthenticationViewObject(ISmtpConfiguration wrappedEntity)
        {
            WrappedEntity = wrappedEntity;
        }

        /// <summary>
        /// Unlike the CRM view object, there is no dirty flag, so this only raises the event.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
