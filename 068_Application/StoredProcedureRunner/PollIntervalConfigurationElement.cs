/*
 * Configuration element holding the optional initialWait attribute. The settings class reads it as
 * the number of minutes to wait before the first run.
 */
using System;
using System.Configuration;

namespace CYRETIX.Sequoia.LongRunningProcessHostingService.StoredProcedureRunner
{
	[Serializable]
	public class PollIntervalConfigurationElement : ConfigurationElement
	{
		internal const string InitialWaitAttributeName = "initialWait";

		[ConfigurationProperty(InitialWaitAttributeName, IsRequired = false, IsKey = false)]
		public Int32 InitialWait
		{
			get { return (Int32)base[InitialWaitAttributeName]; }
			set { base[InitialWaitAttributeName] = value; }
		}
	}
}
