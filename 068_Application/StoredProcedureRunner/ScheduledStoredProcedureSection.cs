/*
 * Maps the scheduledStoredProcedureSettings section, which the settings class opens from the
 * executable's configuration file. The section holds the wait timing and the list of procedures to
 * run.
 */
using System;
using System.Configuration;

namespace CYRETIX.Sequoia.LongRunningProcessHostingService.StoredProcedureRunner
{
	[Serializable]
	public class ScheduledStoredProcedureSection : ConfigurationSection
	{
		internal const string PollIntervalAttributeName = "pollInterval";
		/// <summary>
		/// Required, so the configuration fails to load if this element is missing.
		/// </summary>
		[ConfigurationProperty(PollIntervalAttributeName, IsRequired = true, IsKey = false)]
		public PollIntervalConfigurationElement PollInterval
		{
			get { return (PollIntervalConfigurationElement)base[PollIntervalAttributeName]; }
			set { base[PollIntervalAttributeName] = value; }
		}

		internal const string StoredProceduresToExecuteElementName = "storedProceduresToExecute";
		/// <summary>
		/// Optional. If the settings class ends up with a null collection, it reports that the
		/// settings were not found.
		/// </summary>
		[ConfigurationProperty(StoredProceduresToExecuteElementName, IsRequired = false, IsKey = false)]
		public StoredProceduresToExecuteElementCollection StoredProceduresToExecute
		{
			get { return (StoredProceduresToExecuteElementCollection)base[StoredProceduresToExecuteElementName]; }
			set { base[StoredProceduresToExecuteElementName] = value; }
		}
	}
}
