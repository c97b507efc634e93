// Written for the build: the two dialogs WorksheetRegistrationPresenter opens (no file of the first commit holds them):
// picking customers to link to a translator, and registering a new translator assembly. Their messages are the ones in
// Properties/Resources.Designer.cs.
using System;
using System.IO;
using System.Windows.Forms;
using CYRETIX.Sequoia.Worksheet.Mmc.Properties;

namespace CYRETIX.Sequoia.Worksheet.Mmc
{
    /// <summary>Lists the available customers; the user ticks the ones to link (their Selected flag).</summary>
    public class CustomerLookupDialog : Form
    {
        /// <summary>
        /// Rows cannot be added or deleted, so the user only edits the rows of the bound source.
        /// </summary>
        private readonly DataGridView m_Grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false };

        public CustomerLookupDialog()
        {
            Text = Resources.AssociateCustomerCaption;
            Controls.Add(m_Grid);
            // The grid is added before the bottom panel so WinForms docks the panel first and the
            // filled grid takes only the space that remains.
            Controls.Add(OkCancelPanel(this));
        }

        public void SetBindingSource(BindingSource bindingSource)
        {
            m_Grid.DataSource = bindingSource;
        }

        /// <summary>
        /// Buttons with a DialogResult close a modal form when clicked, and AcceptButton and
        /// CancelButton map Enter and Escape to them. With right to left flow, Cancel, added first,
        /// sits at the far right and OK to its left.
        /// </summary>
        internal static FlowLayoutPanel OkCancelPanel(Form form)
        {
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            panel.Controls.Add(cancel);
            panel.Controls.Add(ok);
            return panel;
        }
    }

    /// <summary>Asks for the name, description, assembly file and class of a new worksheet translator.</summary>
    public class NewTranslatorDialog : Form
    {
        private readonly TextBox m_Name = new TextBox();
        private readonly TextBox m_Description = new TextBox();
        /// <summary>
        /// Read only, so the path changes only through the browse button or the FileName setter.
        /// </summary>
        private readonly TextBox m_FileName = new TextBox { ReadOnly = true };
        private readonly TextBox m_ClassName = new TextBox();

        public NewTranslatorDialog()
        {
            Text = "New Worksheet Translator";
            var browse = new Button { Text = "Upload translator dll..." };
            browse.Click += (s, e) => BrowseForAssembly();

            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            AddRow(layout, "Name", m_Name);
            AddRow(layout, "Description", m_Description);
            AddRow(layout, "Assembly", m_FileName);
            AddRow(layout, string.Empty, browse);
            AddRow(layout, "Class", m_ClassName);
            Controls.Add(layout);
            Controls.Add(CustomerLookupDialog.OkCancelPanel(this));
            // Only an OK close runs the private Validate; if it fails, the message is shown and
            // the form stays open. Cancel or the close box skips validation.
            FormClosing += (s, e) => e.Cancel = DialogResult == DialogResult.OK && !Validate(true);
        }

        public string TranslatorName
        {
            // Name, description and class are trimmed on read, so blank input counts as empty; the
            // file name is not trimmed.
            get { return m_Name.Text.Trim(); }
            set { m_Name.Text = value; }
        }

        public string TranslatorDescription
        {
            get { return m_Description.Text.Trim(); }
            set { m_Description.Text = value; }
        }

        public string FileName
        {
            get { return m_FileName.Text; }
            set { m_FileName.Text = value; }
        }

        public string TranslatorClassName
        {
            get { return m_ClassName.Text.Trim(); }
            set { m_ClassName.Text = value; }
        }

        /// <summary>The first message that stops the translator being registered, or null when it may be.</summary>
        public string ValidationError()
        {
            // Checks run in order and the first failure wins; for example, a name of "  " trims to
            // empty and yields TranslatorNameIsMandatory even when every other field is empty too.
            if (TranslatorName.Length == 0) return Resources.TranslatorNameIsMandatory;
            if (TranslatorDescription.Length == 0) return Resources.TranslatorDescriptionIsMandatory;
            if (string.IsNullOrEmpty(FileName)) return Resources.TranslatorAssemblyIsMandatory;
            // The extension is compared case-insensitively: "Tr.DLL" passes, while "tr.dll.bak"
            // fails because its extension is ".bak".
            if (!string.Equals(Path.GetExtension(FileName), ".dll", StringComparison.OrdinalIgnoreCase)) return Resources.UnsupportedFileTypeErrorMessage;
            if (TranslatorClassName.Length == 0) return Resources.TranslatorClassIsMandatory;
            return null;
        }

        private bool Validate(bool showMessage)
        {
            string error = ValidationError();
            // With showMessage false the result is returned silently.
            if (error != null && showMessage)
            {
                MessageBox.Show(error, Resources.ValidationFailureCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return error == null;
        }

        private void BrowseForAssembly()
        {
            // The filter only limits what the picker lists; ValidationError still checks the
            // extension of whatever name is chosen.
            using (var dialog = new OpenFileDialog { Filter = "Translator assemblies (*.dll)|*.dll" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Only an OK choice changes the path; cancelling keeps the previous one.
                    FileName = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// The layout has two columns, so each call fills one row with the caption on the left and
        /// the control on the right; an empty caption leaves the left cell blank, as for the browse
        /// button.
        /// </summary>
        private static void AddRow(TableLayoutPanel layout, string caption, Control control)
        {
            control.Dock = DockStyle.Fill;
            layout.Controls.Add(new Label { Text = caption, AutoSize = true });
            layout.Controls.Add(control);
        }
    }
}
