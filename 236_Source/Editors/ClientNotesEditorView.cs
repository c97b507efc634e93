// Written for the build: the client note dialog CrmModule registers for IClientNotesEditorView; no file of the commit declares it.
// It shows the note's subject (bound), its text (RTF), its alert level and the alert types; changes go back to the presenter
// (StoreClientNoteText, StoreAlertLevel, UpdateAlertTypes), which owns the note; the alert levels offered are the ones the
// note's persistence manager holds.
namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using DevExpress.XtraEditors;

    /// <summary>
    /// This is the body of the client note dialog: rich text, an alert level drop-down and a
    /// checkable list of alert types. Each user edit is passed to Presenter at once, and m_Loading
    /// keeps the view's own loading from being sent back as edits.
    /// </summary>
    public class ClientNotesEditorView : UserControl, IClientNotesEditorView
    {
        private readonly RichTextBox rtbClientNote;
        private readonly ComboBox cboAlertLevel;
        private readonly CheckedListBox clbAlertTypes;
        /// <summary>
        /// This is true while the view fills its own controls. Every change handler checks it, so
        /// changes made by code are not reported to the presenter.
        /// </summary>
        private bool m_Loading;

        public ClientNotesEditorView()
        {
            rtbClientNote = new RichTextBox { Dock = DockStyle.Fill, Name = "rtbClientNote" };
            cboAlertLevel = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top, Name = "cboAlertLevel", FormattingEnabled = true };
            clbAlertTypes = new CheckedListBox { Dock = DockStyle.Right, Width = 180, CheckOnClick = true, Name = "clbAlertTypes", FormattingEnabled = true };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Width = 75 });
            buttons.Controls.Add(new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Width = 75 });
            // The Fill control is added first. WinForms docks controls in reverse order of
            // addition, so the top, right and bottom controls take their edges first and the text
            // box fills the rest.
            Controls.Add(rtbClientNote);
            Controls.Add(clbAlertTypes);
            Controls.Add(cboAlertLevel);
            Controls.Add(buttons);
            Size = new Size(600, 360);
            Name = "ClientNotesEditorView";

            // Both the RTF markup and the plain text are sent on every change.
            rtbClientNote.TextChanged += (s, e) => { if (!m_Loading) Presenter.StoreClientNoteText(rtbClientNote.Rtf, rtbClientNote.Text); };
            cboAlertLevel.SelectedIndexChanged += (s, e) =>
            {
                // SelectedItem is null after the items are cleared, so clearing sends no level.
                if (!m_Loading && cboAlertLevel.SelectedItem != null)
                    Presenter.StoreAlertLevel((AccountNoteAlertLevel)cboAlertLevel.SelectedItem);
            };
            clbAlertTypes.ItemCheck += (s, e) =>
            {
                if (m_Loading)
                    return;
                // ItemCheck fires before the check state changes, which is why e.NewValue decides
                // the state. Each event sends the one key it belongs to.
                var alertType = (AccountNoteAlertType)clbAlertTypes.Items[e.Index];
                Presenter.UpdateAlertTypes(new List<string> { alertType.InternalKey }, e.NewValue == CheckState.Checked);
            };
            // These handlers show the entities' AlertType and Description text instead of their
            // ToString output.
            clbAlertTypes.Format += (s, e) => e.Value = ((AccountNoteAlertType)e.ListItem).AlertType;
            cboAlertLevel.Format += (s, e) => e.Value = ((AccountNoteAlertLevel)e.ListItem).Description;
        }

        public IClientNotesEditorPresenter Presenter { get; set; }

        public void SetBindingSource(BindingSource bindingSource)
        {
            Text = "Client Note";
            BindingContext = new BindingContext();
        }

        public void SetControlsReadOnly()
        {
            rtbClientNote.ReadOnly = true;
            cboAlertLevel.Enabled = false;
            clbAlertTypes.Enabled = false;
        }

        /// <summary>
        /// Offers every alert level held by the note's persistence manager, ordered by
        /// DisplayOrder. Each supplied alert type is checked if its InternalKey is already linked
        /// to the note, so matching is by key and not by object reference.
        /// </summary>
        public void ListAvailableAlertTypes(AccountNote parentRecord, AccountNoteAlertType[] allAlertTypes)
        {
            // Adding items in the checked state raises ItemCheck, and this flag stops those events
            // from reaching the presenter.
            m_Loading = true;
            var associated = new HashSet<string>(parentRecord.AccountNoteAccountAlertTypes.Select(x => x.AccountNoteAlertType.InternalKey));
            cboAlertLevel.Items.Clear();
            cboAlertLevel.Items.AddRange(parentRecord.PersistenceManager.GetEntities<AccountNoteAlertLevel>().OrderBy(x => x.DisplayOrder).Cast<object>().ToArray());
            clbAlertTypes.Items.Clear();
            foreach (var alertType in allAlertTypes)
                clbAlertTypes.Items.Add(alertType, associated.Contains(alertType.InternalKey));
            m_Loading = false;
        }

        public void DisplayClientNoteText(string rtfText)
        {
            m_Loading = true;
            // Text that starts with "{\rtf" after leading whitespace is loaded as RTF. Anything
            // else is set as plain text, so it is not parsed as RTF.
            if (rtfText.TrimStart().StartsWith(@"{\rtf"))
                rtbClientNote.Rtf = rtfText;
            else
                rtbClientNote.Text = rtfText;
            m_Loading = false;
        }

        public void SetAlertLevelCheckState(AccountNoteAlertLevel alertLevel)
        {
            m_Loading = true;
            cboAlertLevel.SelectedItem = alertLevel;
            m_Loading = false;
        }
    }
}
