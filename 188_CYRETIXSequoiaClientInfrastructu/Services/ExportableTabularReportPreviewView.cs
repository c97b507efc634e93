// Written for the build: the view of ExportableTabularReportPreviewPresenter that the core client module (046 CoreModule)
// registers for IExportableTabularReportPreviewView and that no file holds. It lives beside the presenter because the export
// command takes this assembly's internal ExportToType. It hosts the list view, offers the export formats and asks for a file name.
using System;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    /// <summary>
    /// WinForms view of the tabular report preview. SetPresenter attaches the presenter and
    /// options, and SetListView places the hosted list in the fill panel. The export button passes
    /// the chosen ExportToType to the presenter's export command. The presenter calls back to
    /// report progress, lock the controls while exporting and ask for a file name.
    /// </summary>
    public class ExportableTabularReportPreviewView : BaseAsynchronousDataView, IExportableTabularReportPreviewView
    {
        private readonly Panel m_ListPanel = new Panel { Dock = DockStyle.Fill };
        private readonly ComboBoxEdit m_ExportTypes = new ComboBoxEdit { Dock = DockStyle.Bottom };
        private readonly SimpleButton m_ExportButton = new SimpleButton { Text = "Export", Dock = DockStyle.Bottom };
        private readonly ProgressBar m_ProgressBar = new ProgressBar { Dock = DockStyle.Bottom, Visible = false };
        private IExportableTabularReportPreviewPresenter m_Presenter;
        private IExportableTabularReportPreviewServiceOptions m_Options;

        public ExportableTabularReportPreviewView()
        {
            // WinForms docks the last control added first. So the export button sits at the very
            // bottom, the format box above it, then the progress bar, and the fill panel takes the
            // rest.
            Controls.Add(m_ListPanel);
            Controls.Add(m_ProgressBar);
            Controls.Add(m_ExportTypes);
            Controls.Add(m_ExportButton);
            // Xml is left out of the initial list. It is added only when ShowExportToXmlOption is
            // called.
            foreach (var type in Enum.GetValues(typeof(ExportToType)).Cast<ExportToType>().Where(t => t != ExportToType.Xml))
            {
                m_ExportTypes.Properties.Items.Add(type);
            }
            m_ExportButton.Click += OnExportClicked;
        }

        public void SetPresenter(IExportableTabularReportPreviewPresenter presenter, IExportableTabularReportPreviewServiceOptions options)
        {
            m_Presenter = presenter;
            m_Options = options;
            // Options must not be null here; caption and size come straight from them.
            Text = options.ViewCaption;
            Size = options.DialogSize;
        }

        public void SetListView(object hostedView)
        {
            // The hosted view must be a Control, or the cast throws. Any earlier list is removed
            // from the panel first.
            var control = (Control)hostedView;
            control.Dock = DockStyle.Fill;
            m_ListPanel.Controls.Clear();
            m_ListPanel.Controls.Add(control);
        }

        public void ShowExporting(bool exporting)
        {
            // Both controls are disabled during an export, so a second export cannot start until
            // the first ends.
            m_ExportButton.Enabled = !exporting;
            m_ExportTypes.Enabled = !exporting;
        }

        public void ToggleProgressBarControl(bool isVisible)
        {
            m_ProgressBar.Visible = isVisible;
        }

        public void SetProgressBarProgress(int progress)
        {
            // The value is clamped because ProgressBar.Value throws outside its range. With the
            // default 0 to 100 range, 130 becomes 100 and -5 becomes 0.
            m_ProgressBar.Value = Math.Max(m_ProgressBar.Minimum, Math.Min(m_ProgressBar.Maximum, progress));
        }

        public void ShowExportToXmlOption()
        {
            m_ExportTypes.Properties.Items.Add(ExportToType.Xml);
        }

        public string GetFileName(string caption, string defaultFileName, string fileExtension)
        {
            // The filter lists only files with the given extension; for "xlsx" it is
            // "*.xlsx|*.xlsx".
            using (var dialog = new SaveFileDialog { Title = caption, FileName = defaultFileName, DefaultExt = fileExtension, Filter = string.Format("*.{0}|*.{0}", fileExtension) })
            {
                // A cancelled save dialog returns null.
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
            }
        }

        public void HostClosed()
        {
            // The click handler is unhooked before closing is passed on to the presenter.
            m_ExportButton.Click -= OnExportClicked;
            m_Presenter.HostClosed();
        }

        public void HostClosing(ref bool cancel)
        {
            // The presenter may set cancel to keep the view open.
            m_Presenter.HostClosing(ref cancel);
        }

        public IViewInfo GetViewInfo()
        {
            // The title comes from the options, falling back to Text when SetPresenter has not
            // been called yet.
            return new ViewInfo { { "Title", m_Options != null ? m_Options.ViewCaption : Text } };
        }

        private void OnExportClicked(object sender, EventArgs e)
        {
            // SelectedItem is null when no format is chosen, so the click is ignored.
            if (m_ExportTypes.SelectedItem is ExportToType)
            {
                m_Presenter.ExportToFileFormatCommand.Execute(m_ExportTypes.SelectedItem);
            }
        }
    }
}
