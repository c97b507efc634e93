using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using CYRETIX.Common.FileSystem;

namespace CYRETIX.Sequoia.LongRunningProcessHostingService.StoredProcedureRunner
{
	/// <summary>
	/// Classs responsible for retrieving the scheduled stored procedure settings from the configuration file
	/// </summary>
	public class ScheduledStoredProcedureSettings
	{
		internal String m_ConfigurationDllFileName;
		internal String m_ConfigurationDllConfigFileName;

		/// <summary>
		/// Gets the stored procedures to execute.
		/// </summary>
		public StoredProceduresToExecuteElementCollection StoredProceduresToExecute { get; private set; }

		public Double InitialWaitInterval { get; private set; }

		public ScheduledStoredProcedureSettings()
		{
			var root = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			m_ConfigurationDllFileName = Path.Combine(root,
				"CYRETIX.Sequoia.LongRunningProcessHostingService.exe");

			m_ConfigurationDllConfigFileName = Path.Combine(root,
				"CYRETIX.Sequoia.LongRunningProcessHostingService.exe.config");
		}

		/// <summary>
		/// Reads the settings from the configuration file.
		/// </summary>
		/// <returns></returns>
		public Boolean ReadSettings()
		{
			IFileWrapper configFile;

			try
			{
				configFile = new FileWrapper(m_ConfigurationDllConfigFileName);
			}
			catch (Exception)
			{
				return false;
			}

			if (configFile.Exists == false)
				return false;

			ReadStoredProcedureSettings();

			if (StoredProceduresToExecute == null)
				return false;

			return true;
		}

		/// <summary>
		/// Gets all relevant configuration values out of the configuration files and populates
		/// the public properties of this class
		/// </summary>
		private void ReadStoredProcedureSettings()
		{
			var exeConfig =
				ConfigurationManager.OpenExeConfiguration(m_ConfigurationDllFileName);

			var section = exeConfig.GetSection("scheduledStoredProcedureSettings")
			              	as ScheduledStoredProcedureSection;

			if (section == null)
				return;

			StoredProceduresToExecute = section.StoredProceduresToExecute;

			InitialWaitInterval = section.PollInterval.InitialWait;
		}
	}
}
