/*
 * Shows three labelled text boxes in a two-column table with a setup button docked below, and
 * binds each box two-way to one property of an installation meta data object. Clicking the button
 * calls the presenter's SetFileLocations, so Presenter must be assigned before the user can click.
 * Every member the presenter calls to change the screen routes its work through SafeInvokeAsync
 * rather than touching controls directly. SetupBindings may be called again with a new object or
 * with null, and each call replaces the old bindings.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Common.Winforms;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.FileLocationSetupTask
{
    /// <summary>
    /// The file location task's view: the tariff, document store and log file locations of the installation meta data,
    /// and the button that sets them up.
    /// </summary>
    public class FileLocationSetupView : UserControl, IFileLocationSetupView
    {
        /// <summary>
        /// Two columns with AutoSize: each AddRow adds a label and then a text box, so controls
        /// fill left to right and wrap, giving one caption and box pair per row.
        /// </summary>
        private readonly TableLayoutPanel tlpLocations = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
        private readonly TextBox txtTariffRepository = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox txtDocumentStoreLocation = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox txtLogFileRepository = new TextBox { Dock = DockStyle.Fill };
        private readonly Button btnSetup = new Button { Dock = DockStyle.Bottom, Height = 30, Text = "Set up File Locations" };

        public FileLocationSetupView()
        {
            // The caption column sizes to its widest label, and the box column takes all the
            // remaining width.
            tlpLocations.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlpLocations.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow("Tariff Repository:", txtTariffRepository);
            AddRow("Document Store Location:", txtDocumentStoreLocation);
            AddRow("Log File Repository:", txtLogFileRepository);
            Controls.Add(tlpLocations);
            Controls.Add(btnSetup);
            btnSetup.Click += (sender, args) => Presenter.SetFileLocations();
        }

        public IFileLocationSetupPresenter Presenter { private get; set; }

        public bool IsBusy
        {
            get { return UseWaitCursor; }
            set { this.SafeInvokeAsync(() => UseWaitCursor = value); }
        }

        public void SetupBindings(IInstallationMetaData installationMetaData)
        {
            this.SafeInvokeAsync(() =>
            {
                Bind(txtTariffRepository, installationMetaData, nameof(IInstallationMetaData.TariffRepository));
                Bind(txtDocumentStoreLocation, installationMetaData, nameof(IInstallationMetaData.DocumentStoreLocation));
                Bind(txtLogFileRepository, installationMetaData, nameof(IInstallationMetaData.LogFileRepository));
            });
        }

        public void DisplayMessage(string message)
        {
            this.SafeInvokeAsync(() => MessageBox.Show(this, message, "File Location Setup"));
        }

        public void ToggleSetupButton(bool isEnabled)
        {
            this.SafeInvokeAsync(() => btnSetup.Enabled = isEnabled);
        }

        public void ShowValidationErrors(IEnumerable<string> errors, string caption)
        {
            this.SafeInvokeAsync(() => MessageBox.Show(this, string.Join(System.Environment.NewLine, errors), caption, MessageBoxButtons.OK, MessageBoxIcon.Error));
        }

        public void DisableControls(bool isDisabled)
        {
            // Setting Enabled on the control itself greys out every child, the button and the
            // boxes alike.
            this.SafeInvokeAsync(() => Enabled = !isDisabled);
        }

        private void AddRow(string caption, TextBox textBox)
        {
            tlpLocations.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            tlpLocations.Controls.Add(textBox);
        }

        private static void Bind(TextBox textBox, IInstallationMetaData installationMetaData, string propertyName)
        {
            // Cleared first because adding a second binding to the Text property throws, so
            // repeated SetupBindings calls would otherwise fail; a null object leaves the box
            // unbound.
            textBox.DataBindings.Clear();
            if (installationMetaData != null)
            {
                // OnPropertyChanged pushes each edit into the meta data as the text changes rather
                // than when focus leaves the box; formatting is off, so the string passes through
                // as typed.
                textBox.DataBindings.Add("Text", installationMetaData, propertyName, false, DataSourceUpdateMode.OnPropertyChanged);
            }
        }
    }
}
