/*
 * Builds a log configuration editor around a file. The constructor loads a
 * LoggingConfigurationManager from the file, wraps it in a BindingSource, creates the user control
 * with this presenter, captions it, and then locks the sections whose appenders are missing or
 * unavailable. Save and GetErrorList both commit pending edits before handing off to the manager.
 */
namespace CYRETIX.Sequoia.Configuration.LoggingConfiguration
{
	using System.Collections.ObjectModel;
	using System.Windows.Forms;
	using PanelHost;

	/// <summary>
	/// This is the presenter class used View/Edit Log Configuration.
	/// </summary>
	public class LogConfigurationPresenter : ILogConfigurationPresenter, IMmcHostedPresenter
	{
		// Gets the  View.
		public object View
		{
			get
			{
				// Returns the user control itself, so callers can cast it to Control or
				// ILogConfigurationUserControl.
				return this.LogConfigurationUserControl;
			}
		}

		/// <summary>
		/// The <see cref="LogConfigurationUserControl"/>.
		/// </summary>
		public ILogConfigurationUserControl LogConfigurationUserControl { get; private set; }

		public LoggingConfigurationManager LoggingConfigurationManager { get; private set; }

		public BindingSource BindingSource { get; private set; }

		/// <summary>
		/// Constructor.
		/// </summary>
		public LogConfigurationPresenter(string fileName)
			: this(fileName, Properties.Resources.LogConfigurationTabName)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public LogConfigurationPresenter(string fileName, string displayName)
		{
			// The manager must exist before SetupBindingSource runs, because the binding source
			// wraps it.
			LoggingConfigurationManager = new LoggingConfigurationManager(fileName);
			SetupBindingSource();
			LogConfigurationUserControl = new LogConfigurationUserControl(this);
			((Control)View).Text = displayName;
			// Defaulting happens before the read-only pass, so the locking is applied to controls
			// that are already defaulted.
			LogConfigurationUserControl.DefaultControls(null);
			SetControlsReadOnly();
		}

		private void SetupBindingSource()
		{
			// The BindingSource's data source is the manager object.
			BindingSource = new BindingSource { DataSource = LoggingConfigurationManager };
		}

		private void SetControlsReadOnly()
		{
			// A null appender is treated the same as an unavailable one. Each of the five checks
			// locks only its own section, independently of the others.
			if (LoggingConfigurationManager.ColouredConsoleFileAppender == null || !LoggingConfigurationManager.ColouredConsoleFileAppender.Available)
			{
				((ILogConfigurationUserControl)View).SetControlsReadOnly(LogSettingsEnum.ColouredConsoleFileAppender);
			}

			if (LoggingConfigurationManager.XmlRollingLogFileAppender == null || !LoggingConfigurationManager.XmlRollingLogFileAppender.Available)
			{
				((ILogConfigurationUserControl)View).SetControlsReadOnly(LogSettingsEnum.XmlRollingAppender);
			}

			if (LoggingConfigurationManager.RollingLogFileAppender == null || !LoggingConfigurationManager.RollingLogFileAppender.Available)
			{
				((ILogConfigurationUserControl)View).SetControlsReadOnly(LogSettingsEnum.RollingAppender);
			}

			if (LoggingConfigurationManager.OutputDebugStringAppender == null || !LoggingConfigurationManager.OutputDebugStringAppender.Available)
			{
				((ILogConfigurationUserControl)View).SetControlsReadOnly(LogSettingsEnum.OutputDebugStringAppender);
			}

			if (LoggingConfigurationManager.EventLogAppender == null || !LoggingConfigurationManager.EventLogAppender.Available)
			{
				((ILogConfigurationUserControl)View).SetControlsReadOnly(LogSettingsEnum.EventLogAppender);
			}
		}

		public bool Save()
		{
			//force data to be commited.
			BindingSource.EndEdit();
			// EndEdit runs first so that values still pending in bound controls reach the manager
			// before it saves.
			return LoggingConfigurationManager.Save();
		}

		public Collection<string> GetErrorList()
		{
			//force data to be commited.
			BindingSource.EndEdit();
			// Errors are read only after pending edits are committed, so the list reflects the
			// current input.
			return LoggingConfigurationManager.GetErrorList();
		}
	}
}
