/*
 * Exposes the gateway's connection, credential and queue settings as flat properties that read and
 * write through a custom configuration section. That section is loaded from the executable's
 * config file, found beside the running assembly. The constructor only builds the file paths, so
 * ReadSettings must load a section before any property is used; every property goes through
 * GatewaySettingsSection, which throws until then. SaveChanges validates the current values and
 * then writes the whole configuration back. Change notifications from the section are raised again
 * as this object's PropertyChanged, with section member names mapped to the names used here.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Gateways.Dormelio.Common.CcsukConfiguration
{
	public class CcsukGatewaySettings : INotifyPropertyChanged, ICcsukGatewaySettings
	{
		/// <summary>
		/// This file name is unique to the solution.
		/// As the installer installs the configuration library under this exe with the same name.
		/// </summary>
		internal string m_ConfigurationDllFileName;

		/// <summary>
		/// This file name is unique to the solution.
		/// As the installer installs the configuration library under this exe with the same name.
		/// </summary>
		internal string m_ConfigurationDllConfigFileName;

		protected Configuration EditableConfiguration { get; private set; }

		private GatewaySettingConfigurationSection m_GatewaySettingsSection;

		/// <summary>
		/// The getter throws InvalidOperationException while no section is loaded, so every
		/// settings property fails until ReadSettings finds one. The private setter lets
		/// ReadGatewaySettings store null without throwing.
		/// </summary>
		protected GatewaySettingConfigurationSection GatewaySettingsSection 
		{
			get 
			{ 
				if(m_GatewaySettingsSection == null)
				{
					throw new InvalidOperationException("The gateway has not loaded any settings from the configuration file.");
				}

				return m_GatewaySettingsSection;
			}
			private set
			{
				m_GatewaySettingsSection = value;
			}
		}

		public string CcsukHostAddress
		{
			get { return GatewaySettingsSection.GatewayConnection.CcsukHostAddress; }
			set { GatewaySettingsSection.GatewayConnection.CcsukHostAddress = value; }
		}
		
		public int CcsukPort
		{
			get { return GatewaySettingsSection.GatewayConnection.CcsukPort; }
			set { GatewaySettingsSection.GatewayConnection.CcsukPort = value; }
		}
		
		public int LocalPort
		{
			get { return GatewaySettingsSection.GatewayConnection.LocalPort; }
			set { GatewaySettingsSection.GatewayConnection.LocalPort = value; }
		}
		
		public string ParticipantAddress
		{
			get { return GatewaySettingsSection.GatewayConnection.ParticipantAddress; }
			set { GatewaySettingsSection.GatewayConnection.ParticipantAddress = value; }
		}
		
		public int PollInterval
		{
			get { return GatewaySettingsSection.GatewayConnection.PollInterval; }
			set { GatewaySettingsSection.GatewayConnection.PollInterval = value; }
		}
		
		public int ConnectionRetryInterval
		{
			get { return GatewaySettingsSection.GatewayConnection.ConnectionRetryInterval; }
			set { GatewaySettingsSection.GatewayConnection.ConnectionRetryInterval = value; }
		}
		
		/// <summary>
		/// HostMnemonic is stored as the credential section's Login, and OnPropertyChanged renames
		/// notifications for that member to match.
		/// </summary>
		public string HostMnemonic
		{
			get { return GatewaySettingsSection.GatewayCredential.Login; }
			set { GatewaySettingsSection.GatewayCredential.Login = value; }
		}
		
		public string Password
		{
			get { return GatewaySettingsSection.GatewayCredential.Password; }
			set { GatewaySettingsSection.GatewayCredential.Password = value; }
		}
		
		public string SendQueueName
		{
			get { return GatewaySettingsSection.GatewayMessageQueues.Outbound; }
			set { GatewaySettingsSection.GatewayMessageQueues.Outbound = value; }
		}
		
		public string ReceiveQueueName
		{
			get { return GatewaySettingsSection.GatewayMessageQueues.Inbound; }
			set { GatewaySettingsSection.GatewayMessageQueues.Inbound = value; }
		}

		/// <summary>
		/// Both paths are rooted at the directory of the executing assembly, not the working
		/// directory. The first is opened as the configuration, and the second is only checked for
		/// existence.
		/// </summary>
		public CcsukGatewaySettings()
		{
			var currentExecutingDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

			m_ConfigurationDllFileName = Path.Combine(currentExecutingDirectory, "CYRETIX.Sequoia.Gateways.Dormelio.exe");
			m_ConfigurationDllConfigFileName = Path.Combine(currentExecutingDirectory, "CYRETIX.Sequoia.Gateways.Dormelio.exe.config");
		}

		/// <summary>
		/// Returns false if the path cannot be wrapped or the file is absent. Returns true once the
		/// file exists, even when it has no gatewayConfiguration section; in that case the
		/// properties still throw afterwards.
		/// </summary>
		public bool ReadSettings()
		{
			IFileWrapper fileWrapper;

			try
			{
				fileWrapper = new FileWrapper(m_ConfigurationDllConfigFileName);
			}
			catch(Exception)
			{
				return false;
			}

			if (!fileWrapper.Exists)
			{
				return false; 
			}

			ReadGatewaySettings();

			return true;
		}

		/// <summary>
		/// Validation runs first, so invalid values throw before anything is written to disk.
		/// </summary>
		public void SaveChanges()
		{
			EnsureSettingsValid();
			EditableConfiguration.Save();
		}

		void EnsureSettingsValid()
		{
			var validationResults = ValidateThis();

			if (validationResults.Count() == 0)
			{
				return;
			}

			// With two failures, the message is the heading, a blank line, then one " -- " line
			// per error message.
			var errorMessageBuilder = new StringBuilder("Unable to save gateway settings for the following reason(s)");

			errorMessageBuilder.Append(Environment.NewLine);

			foreach (IFailedValidationResult failedValidationResult in validationResults)
			{
				errorMessageBuilder.Append(Environment.NewLine);

				errorMessageBuilder.AppendFormat(" -- {0}", failedValidationResult.ErrorMessage);
			}
			
			throw new InvalidPropertyValueException(errorMessageBuilder.ToString());
		}

		void ReadGatewaySettings()
		{
			EditableConfiguration = ConfigurationManager.OpenExeConfiguration(m_ConfigurationDllFileName);

			GatewaySettingsSection = EditableConfiguration.GetSection("gatewayConfiguration") as GatewaySettingConfigurationSection;

			// Checks the backing field rather than the property, because the getter would throw on
			// null. A missing or differently typed section leaves the settings unloaded without
			// raising an error here.
			if (m_GatewaySettingsSection == null)
			{
				return;
			}

			GatewaySettingsSection.BindUpdates();
			GatewaySettingsSection.PropertyChanged += new PropertyChangedEventHandler(OnPropertyChanged);
		}

		void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			var changedPropertyName = e.PropertyName;

			// Translates section member names that differ from this class's property names, e.g. a
			// change to Outbound is raised as SendQueueName. Any other name is raised unchanged.
			if (changedPropertyName == this.GatewaySettingsSection.GatewayCredential.GetMemberName(x => x.Login))
			{
				changedPropertyName = this.GetMemberName(x => x.HostMnemonic);
			}
			else if (changedPropertyName == this.GatewaySettingsSection.GatewayMessageQueues.GetMemberName(x => x.Outbound))
			{
				changedPropertyName = this.GetMemberName(x => x.SendQueueName);
			}
			else if (changedPropertyName == this.GatewaySettingsSection.GatewayMessageQueues.GetMemberName(x => x.Inbound))
			{
				changedPropertyName = this.GetMemberName(x => x.ReceiveQueueName);
			}

			// Nothing is raised when no handler is subscribed.
			if (PropertyChanged != null)
			{
				PropertyChanged.Invoke(this, new PropertyChangedEventArgs(changedPropertyName));
			}
		}

		/// <summary>
		/// EnsureSettingsValid treats an empty result from the validator as valid.
		/// </summary>
		public IEnumerable<CYRETIX.Sequoia.Common.Validation.IFailedValidationResult> ValidateThis()
		{
			return CcsukGatewaySettingsValidator.ValidateThis(this);
		}
		
		/// <summary>
		/// This event is raised when a property is modified.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
	}
}
