/*
 * Data-binding adapter over an ISmtpConfiguration. Each bindable property reads and writes the
 * wrapped entity directly, then raises PropertyChanged with its own name, which keeps the view's
 * two-way bindings in step. Nothing is cached here, so a null WrappedEntity makes every property
 * accessor throw.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Email;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.AzureAdAuthenticationNode
{
	public class SmtpAzureAdAuthenticationViewObject: INotifyPropertyChanged, ISmtpConfigurationViewObject
	{
		#region Properties

		public ISmtpConfiguration WrappedEntity { get; set; }

		/// <summary>
		/// Forwards to the entity but raises no change notification, so bound controls are not told
		/// when the Id changes.
		/// </summary>
		public Guid Id
		{
			get { return WrappedEntity.Id; }
			set { WrappedEntity.Id = value; }
		}

		public string Name
		{
			get { return WrappedEntity.Name; }
			set
			{
				WrappedEntity.Name = value;
				OnPropertyChanged("Name");
			}
		}

	    public string ApplicationClientIdentity
	    {
	        get { return WrappedEntity.ApplicationClientIdentity; }
	        set
	        {
	            WrappedEntity.ApplicationClientIdentity = value;
	            OnPropertyChanged("ApplicationClientIdentity");
	        }
	    }

        public string DirectoryTenantIdentity
	    {
	        get { return WrappedEntity.DirectoryTenantIdentity; }
	        set
	        {
	            WrappedEntity.DirectoryTenantIdentity = value;
	            OnPropertyChanged("DirectoryTenantIdentity");
	        }
	    }

        public string Username
	    {
	        get { return WrappedEntity.Username; }
	        set
	        {
	            WrappedEntity.Username = value;
	            OnPropertyChanged("Username");
	        }
	    }

        /// <summary>
        /// The bound name is ClientSecret while the entity member is ClientSecretValue; bindings
        /// must use ClientSecret.
        /// </summary>
        public string ClientSecret
	    {
	        get { return WrappedEntity.ClientSecretValue; }
	        set
	        {
	            WrappedEntity.ClientSecretValue = value;
	            OnPropertyChanged("ClientSecret");
	        }
	    }
        #endregion Properties

        #region Constructor
        public SmtpAzureAdAuthenticationViewObject(ISmtpConfiguration wrappedEntity)
		{
			WrappedEntity = wrappedEntity;
		}

		#endregion

		#region INotifyPropertyChanged members

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The null check skips raising the event when no handler has subscribed. The name passed
		/// must match the binding's data member exactly, for example "ClientSecret", or bound
		/// controls will not refresh.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

	}
}
