/*
 * An install task shows a print service configuration subview and, on upgrades, carries the
 * services section of a backed-up legacy print client config into the newly installed one.
 * Construction resolves the host view, the subordinate view and its presenter from the container.
 * It also subscribes to install start and finish events, which disable and re-enable the subview's
 * controls. Setup must run before Execute: it keeps the shared state bag, reads the install type
 * and directory, and sets up the subordinate presenter. Execute finds and parses both configs,
 * swaps the services element and saves, recording problems in ErrorDetails and State.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Installer.Events;
using CYRETIX.Sequoia.Server.Installer.Properties;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrintConfigurationTask
{
	public class PrinterConfigurationHostPresenter : IInstallTask, INotifyPropertyChanged
	{
		#region Constructors
		public PrinterConfigurationHostPresenter(IFileSystemFactory fileSystemFactory, IEventAggregator eventAggregator, IUnityContainer unityContainer, IEnvironmentWrapper environmentWrapper)
		{
			// Created first so that Setup and Execute can append to it without a null check.
			ErrorDetails = new List<IErrorDetail>();
			m_FileSystemFactory = fileSystemFactory;
			m_EventAggregator = eventAggregator;

			m_UnityContainer = unityContainer;
			m_EnvironmentWrapper = environmentWrapper;

			Logger.Error(x => x.Message("PrinterConfigurationHostPresenter"));

			// create view
			m_View = m_UnityContainer.Resolve<IPrinterConfigurationHostView>();
			// The host view gets this presenter before the subordinate view is placed into it.
			m_View.SetPresenter(this);

			// create print service config view
			CreateConfigurationViewAndPresenter();
			// Runs after the subordinate presenter is assigned, because both event handlers call
			// into m_PrintServiceConfigurationPresenter.
			BindToEvents();
		}
		#endregion


		#region Methods
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Resolves a fresh subordinate view, hosts it, then resolves a presenter and binds it to
		/// that view. When called again after an install finishes, the field is overwritten, so
		/// this class no longer refers to the earlier presenter.
		/// </summary>
		private void CreateConfigurationViewAndPresenter()
		{
			IPrintServiceConfigurationView subordinateView = m_UnityContainer.Resolve<IPrintServiceConfigurationView>();
			m_View.HostSubordinateView(subordinateView);

			m_PrintServiceConfigurationPresenter = m_UnityContainer.Resolve<IPrintServiceConfigurationPresenter>();
			m_PrintServiceConfigurationPresenter.SetView(subordinateView);
		}

		/// <summary>
		/// The stored bag is read again during Execute for "ServerDirectory", so Execute depends on
		/// Setup having run first.
		/// </summary>
		public void Setup(IDictionary<string, object> setupStateBag)
		{
			m_StateBag = setupStateBag;

			object installTypeObj = m_StateBag.SafeGetValue("InstallType");

			try
			{
				// Unboxing fails if the value is missing or is not an InstallType. The catch
				// records an error and returns early, leaving m_InstallationType at its default
				// and the subordinate presenter without Setup.
				m_InstallationType = (InstallType)installTypeObj;
			}
			catch (Exception)
			{
				Logger.Error(x => x.Message("Unable to determine Install Type"));
				ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, Resources.InstallationTaskInstallStateError));
				State = InstallStateEnum.Error;

				return;
			}

			// Not guarded: a missing key or a non-string value throws out of Setup.
			m_RootCyretixDirectory = (string)m_StateBag["CyretixDirectory"];

			// A false result marks the task as Error without adding an entry to ErrorDetails.
			if (!m_PrintServiceConfigurationPresenter.Setup(m_RootCyretixDirectory, m_InstallationType))
			{
				State = InstallStateEnum.Error;
			}
		}

		private void BindToEvents()
		{
			// The event payloads are ignored; only the moment of each event matters.
			m_EventAggregator.GetEvent<SimpleInstallStartedEvent>().Subscribe(x => InstallStartedHandler());
			m_EventAggregator.GetEvent<SimpleInstallFinishedEvent>().Subscribe(x => InstallFinishedHandler());
		}

		private void InstallStartedHandler()
		{
			m_PrintServiceConfigurationPresenter.DisableControls(true);
		}

		/// <summary>
		/// Re-enables the current controls, then replaces the subview and presenter with new
		/// instances.
		/// </summary>
		private void InstallFinishedHandler()
		{
			m_PrintServiceConfigurationPresenter.DisableControls(false);

			CreateConfigurationViewAndPresenter();
		}

		/// <summary>
		/// Returns early on every outcome except a completed merge attempt; each early return sets
		/// a final State of OK, Warn or Error.
		/// </summary>
		public void Execute()
		{
			State = InstallStateEnum.Executing;

			// A fresh install has no earlier print client whose settings could be carried over.
			if (m_InstallationType == InstallType.Fresh)
			{
				Logger.Debug(x => x.Message("Nothing to update for a fresh installation."));
				State = InstallStateEnum.OK;
				return;
			}

			Logger.Debug(x => x.Message("Attempting to update new print client exe config with details from Legacy Print Client"));

			IFileWrapper legacyPrintClientExeConfigFileWrapper = GetLegacyPrintClientExeConfigFileWrapper();
			// A missing backup is treated as normal and ends as OK, not as a warning.
			if (legacyPrintClientExeConfigFileWrapper == null)
			{
				Logger.Debug(x => x.Message("No legacy Print Client Exe config exists. Nothing more to do."));
				State = InstallStateEnum.OK;

				return;
			}

			XDocument legacyPrintClientExeConfig = ParseXDocumentFromFileWrapper(legacyPrintClientExeConfigFileWrapper);
			// An unreadable legacy file only downgrades to Warn, and the new config is left
			// untouched.
			if (legacyPrintClientExeConfig == null)
			{
				Logger.Warn(x => x.Message("Failed to Parse Print client exe config in location [{0}] as XML", legacyPrintClientExeConfigFileWrapper.FullName));
				ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Warn, string.Format("Failed to Parse Print client exe config in location [{0}] as XML", legacyPrintClientExeConfigFileWrapper.FullName)));
				State = InstallStateEnum.Warn;

				return;
			}

			Logger.Debug(x => x.Message("Found Legacy print client exe config. Proceeding to merge."));

			IFileWrapper newPrintClientExeConfigFileWrapper = GetNewPrintClientExeConfig();
			// Unlike the legacy file, an absent new config is an Error.
			if (!newPrintClientExeConfigFileWrapper.Exists)
			{
				Logger.Error(x => x.Message("Couldn't find Print client exe config in location: [{0}]", newPrintClientExeConfigFileWrapper.FullName));
				ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, string.Format("Couldn't find Print client exe config in location: [{0}]", newPrintClientExeConfigFileWrapper.FullName)));
				State = InstallStateEnum.Error;

				return;
			}

			XDocument newConfig = ParseXDocumentFromFileWrapper(newPrintClientExeConfigFileWrapper);
			if (newConfig == null)
			{
				Logger.Error(x => x.Message("Failed to Parse Print client exe config in location [{0}] as XML", newPrintClientExeConfigFileWrapper.FullName));
				ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, string.Format("Failed to Parse Print client exe config in location [{0}] as XML", newPrintClientExeConfigFileWrapper.FullName)));
				State = InstallStateEnum.Error;

				return;
			}

			Logger.Debug(x => x.Message("Loaded new print client exe config. About to merge"));
			PerformConfigurationMerge(legacyPrintClientExeConfig, newConfig, newPrintClientExeConfigFileWrapper);

			// State was set to Executing at the start, so only PerformConfigurationMerge can have
			// left Error or Warn here. For example, if saving throws, State stays Error; otherwise
			// it becomes OK.
			State = (State == InstallStateEnum.Error || State == InstallStateEnum.Warn) ? State : InstallStateEnum.OK;
		}

		/// <summary>
		/// Only the services element is swapped; the rest of the new config stays as shipped, and
		/// the result overwrites the new config at its own path.
		/// </summary>
		private void PerformConfigurationMerge(XDocument legacyPrintClientExeConfig, XDocument newPrintClientExeConfig, IFileWrapper newPrintClientExeConfigFileWrapper)
		{
			XElement oldServicesElement = GetSystemServiceModelServicesElement(legacyPrintClientExeConfig);
			if (oldServicesElement == null)
			{
				Logger.Error(x => x.Message("Unable to obtain System.ServiceModel>Services element from legacy Print Client exe config to perform a merge."));
				ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Unable to obtain system.serviceModel services element from legacy Print Client exe config to perform a merge."));
				State = InstallStateEnum.Error;

				return;
			}

			XElement newServicesElement = GetSystemServiceModelServicesElement(newPrintClientExeConfig);
			if (newServicesElement == null)
			{
				Logger.Error(x => x.Message("Unable to obtain System.ServiceModel>Services element from Print Client exe config to perform a merge."));
				ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Unable to obtain system.serviceModel services element from Print Client exe config to perform a merge."));
				State = InstallStateEnum.Error;

				return;
			}

			Logger.Debug(x => x.Message("About to update configuration file [{0}] with legacy System.ServiceModel>Services element", newPrintClientExeConfigFileWrapper.FullName));
			try
			{
				// The legacy element still has a parent in the legacy document, so LINQ to XML
				// inserts a copy and the legacy document is unchanged.
				newServicesElement.ReplaceWith(oldServicesElement);
				newPrintClientExeConfig.Save(newPrintClientExeConfigFileWrapper.FullName);
			}
			catch (Exception e)
			{
				Logger.Error(x => x.Message("An unexpected exception occured when trying to update new Print Service exe config").Exception(e));
				ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "An error occured when attempting to update Print Client configuration. See error log for more details."));
				State = InstallStateEnum.Error;
			}
		}

		private IFileWrapper GetNewPrintClientExeConfig()
		{
			// The relative path is appended to the server directory taken from the state bag
			// stored by Setup.
			string configPath = PathWrapper.Combine(m_StateBag.SafeGetValue<string, object, string>("ServerDirectory"), @"PrintClient\CYRETIX.Sequoia.Reporting.PrintService.exe.config");
			return m_FileSystemFactory.GetFileWrapper(configPath);
		}

		private XElement GetSystemServiceModelServicesElement(XDocument config)
		{
			XNamespace ns = XNamespace.None;
			// XNamespace.None matches only unqualified names: the lookup searches at any depth for
			// system.serviceModel, then takes the first direct services child. A config whose
			// elements sit in a default namespace yields null, which the caller reports as an
			// error.
			return config.Descendants(ns + "system.serviceModel").Elements(ns + "services").FirstOrDefault();
		}

		private IFileWrapper GetLegacyPrintClientExeConfigFileWrapper()
		{
			// The backup folder is resolved against the process's current directory, not against
			// the install directory from the state bag.
			string printClientBackupDirPath = PathWrapper.Combine(m_EnvironmentWrapper.CurrentDirectory, @"Backup\Sequoia Print Client");
			IDirectoryWrapper printClientBackupDirWrapper = m_FileSystemFactory.GetDirectoryWrapper(printClientBackupDirPath);

			if (!printClientBackupDirWrapper.Exists)
			{
				return null;
			}

			// Only an exact file name match in the folder itself counts; subfolders are not
			// searched.
			IList<IFileWrapper> fileWrappers = printClientBackupDirWrapper.GetFiles("CYRETIX.Sequoia.Reporting.PrintService.exe.config", SearchOption.TopDirectoryOnly);

			IFileWrapper fileWrapper = (fileWrappers != null) ? fileWrappers.FirstOrDefault() : null;

			// Null covers three cases: no match, a null list, or a file that no longer exists. The
			// caller treats all three as "no legacy config".
			if (fileWrapper == null || !fileWrapper.Exists)
			{
				return null;
			}

			return fileWrapper;
		}

		/// <summary>
		/// Any read or parse exception is logged and turned into null, so each caller decides
		/// whether the failure is a warning or an error.
		/// </summary>
		private XDocument ParseXDocumentFromFileWrapper(IFileWrapper xmlFile)
		{
			try
			{
				var fileText = xmlFile.ReadAllText();
				return XDocument.Parse(fileText);
			}
			catch (Exception ex)
			{
				Logger.Error(x => x
					.Message("An unexpected error occured when attempting to parse filename: [{0}] as an XDocument", xmlFile.FullName)
					.Exception(ex));

				return null;
			}
		}

		private void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#region Fields and Properties
		public object View
		{
			get { return m_View; }
		}

		public ImageEnum DisplayImage
		{
			get { return ImageEnum.PrinterAction; }
		}

		public int DisplayOrder
		{
			get { return 3; }
		}

		public InstallStateEnum State
		{
			get { return m_State; }
			private set
			{
				m_State = value;
				// PropertyChanged is raised on every assignment, even when the value does not
				// change.
				OnPropertyChanged(Utilities.GetMemberName<PrinterConfigurationHostPresenter>(x => x.State));
			}
		}

		public string Description
		{
			get { return "Configures the printer."; }
		}

		public string DisplayName
		{
			get { return "Printer Configuration"; }
		}

		public string UniqueIdentifier
		{
			get { return "PrintServiceConfigurationTask"; }
		}

		public List<string> Dependencies { get; private set; }

		public List<IErrorDetail> ErrorDetails { get; private set; }
		#endregion


		#region Fields and Properties
		private InstallStateEnum m_State;

		private readonly IPrinterConfigurationHostView m_View;
		private readonly IFileSystemFactory m_FileSystemFactory;
		private readonly IEventAggregator m_EventAggregator;
		private string m_RootCyretixDirectory;
		private readonly IUnityContainer m_UnityContainer;
		private readonly IEnvironmentWrapper m_EnvironmentWrapper;
		private IPrintServiceConfigurationPresenter m_PrintServiceConfigurationPresenter;
		private InstallType m_InstallationType;
		private IDictionary<string, object> m_StateBag;
		/// <summary>
		/// The logger is keyed to the declaring type, which is found through reflection on the
		/// method running the initializer.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
		#endregion
	}
}
