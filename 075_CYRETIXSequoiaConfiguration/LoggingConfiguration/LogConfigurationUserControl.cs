/*
 * A panel that edits log settings as a grid of drop-downs. The first row binds the overall minimum
 * level to the presenter's BindingSource. Each later row binds one appender's minimum and maximum
 * levels to that appender's settings object from the presenter's LoggingConfigurationManager.
 * DefaultControls builds the rows; after that, SetControlsReadOnly can disable one appender's
 * pair, found through a dictionary filled during building. Saving and the error list go straight
 * to the presenter.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Configuration.LoggingConfiguration
{
    /// <summary>
    /// The log settings of a service's config file: the lowest and highest level each appender writes, and the lowest level overall.
    /// </summary>
    public class LogConfigurationUserControl : UserControl, ILogConfigurationUserControl, IMmcHostedView
    {
        private readonly ILogConfigurationPresenter m_Presenter;
        /// <summary>
        /// Filled by AddAppender with one entry per appender row, holding its min and max controls;
        /// empty until DefaultControls runs.
        /// </summary>
        private readonly Dictionary<LogSettingsEnum, Control[]> m_AppenderControls = new Dictionary<LogSettingsEnum, Control[]>();
        /// <summary>
        /// Three columns: caption, minimum level, maximum level; the overall row leaves the third
        /// cell empty.
        /// </summary>
        private readonly TableLayoutPanel tlpSettings = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, AutoScroll = true };

        public LogConfigurationUserControl(ILogConfigurationPresenter presenter)
        {
            m_Presenter = presenter;
            Controls.Add(tlpSettings);
        }

        public IMmcHostedPresenter Presenter { get { return m_Presenter; } }

        public void DefaultControls(ScopeNode parentNode)
        {
            var manager = m_Presenter.LoggingConfigurationManager;
            // Row 0 holds the overall minimum; appender rows follow in rows 1 to 5.
            tlpSettings.Controls.Add(new Label { Text = "Minimum level", AutoSize = true }, 0, 0);
            tlpSettings.Controls.Add(LevelCombo(m_Presenter.BindingSource, "GlobalMinimumLoggingLevel"), 1, 0);
            AddAppender(LogSettingsEnum.RollingAppender, "Rolling log file", manager.RollingLogFileAppender, 1);
            AddAppender(LogSettingsEnum.XmlRollingAppender, "XML rolling log file", manager.XmlRollingLogFileAppender, 2);
            AddAppender(LogSettingsEnum.EventLogAppender, "Event log", manager.EventLogAppender, 3);
            AddAppender(LogSettingsEnum.ColouredConsoleFileAppender, "Coloured console", manager.ColouredConsoleFileAppender, 4);
            AddAppender(LogSettingsEnum.OutputDebugStringAppender, "Debug output", manager.OutputDebugStringAppender, 5);
        }

        private void AddAppender(LogSettingsEnum setting, string caption, LoggingAppenderSettings settings, int row)
        {
            var label = new Label { Text = caption, AutoSize = true };
            // An appender with no settings still gets two unbound, empty combos, so every row has
            // three cells and SetControlsReadOnly still finds it.
            Control min = settings == null ? new ComboBox() : LevelCombo(settings, "MinLevel");
            Control max = settings == null ? new ComboBox() : LevelCombo(settings, "MaxLevel");
            tlpSettings.Controls.Add(label, 0, row);
            tlpSettings.Controls.Add(min, 1, row);
            tlpSettings.Controls.Add(max, 2, row);
            // Assigning through the indexer means building the same setting again replaces the
            // earlier pair instead of throwing.
            m_AppenderControls[setting] = new[] { min, max };
        }

        private static ComboBox LevelCombo(object dataSource, string member)
        {
            // the levels as items, not as a DataSource list (under Mono that resets the bound selection of all but one combo to OFF), and the
            // choice written back when the combo is left (ComboBox has no SelectedItemChanged event; Mono writes such a binding only in this mode)
            var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            // Items follow Enum.GetValues order, which is sorted by the enum's underlying values.
            foreach (LoggingLevel level in Enum.GetValues(typeof(LoggingLevel))) combo.Items.Add(level);
            // With formattingEnabled false, the bound value is matched against the items as it is,
            // and the selected LoggingLevel item is what gets written back.
            combo.DataBindings.Add("SelectedItem", dataSource, member, false, DataSourceUpdateMode.OnValidation);
            return combo;
        }

        public void SetControlsReadOnly(LogSettingsEnum availableLogSettings)
        {
            Control[] controls;
            // A setting that has no row, including any call made before DefaultControls, is
            // ignored.
            if (m_AppenderControls.TryGetValue(availableLogSettings, out controls))
            {
                // Disabling keeps the row and its current values visible but stops changes.
                foreach (Control control in controls) control.Enabled = false;
            }
        }

        public bool SaveData()
        {
            // Saving is left entirely to the presenter; this control adds no checks.
            return m_Presenter.Save();
        }

        public void UpdateParentNode()
        {
        }

        public Collection<string> GetErrorList()
        {
            return m_Presenter.GetErrorList();
        }

        public void SetUpBlankRecord(ScopeNode parentNode)
        {
        }
    }
}
