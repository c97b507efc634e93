// Written for the build: the e-mail report dialog CrmModule registers for ICrmEmailReportDialogView; no file of the commit
// declares it. It binds the addresses and subject of EmailReportsViewObject and shows the report types grid of its presenter.
namespace CYRETIX.Sequoia.Client.Crm.EmailReports
{
    using System.Drawing;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
    using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
    using DevExpress.XtraEditors;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// This is the report e-mail dialog: four text boxes bound to EmailReportsViewObject, the
    /// presenter's report grid in the middle, and an OK button that runs the presenter's
    /// AcceptChangesCommand.
    /// </summary>
    public class CrmEmailReportDialogView : BaseAsynchronousDataView, ICrmEmailReportDialogView
    {
        private readonly TextEdit txtEmailTo;
        private readonly TextEdit txtCarbonCopy;
        private readonly TextEdit txtBlindCarbonCopy;
        private readonly TextEdit txtSubject;
        private readonly Panel pnlReports;
        private readonly SimpleButton btnOk;

        public CrmEmailReportDialogView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            // The panel has two columns, and each AddRow adds a label and then a text box. So
            // every caption sits beside its box on one row.
            var layout = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true, Name = "tlpEmail" };
            txtEmailTo = AddRow(layout, "To");
            txtCarbonCopy = AddRow(layout, "Cc");
            txtBlindCarbonCopy = AddRow(layout, "Bcc");
            txtSubject = AddRow(layout, "Subject");
            pnlReports = new Panel { Dock = DockStyle.Fill, Name = "pnlReports" };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            // Unlike Cancel, OK has no DialogResult. Clicking it does not close a modal form by
            // itself, and its only action is the command bound in SetPresenter.
            btnOk = new SimpleButton { Text = "OK", Width = 75 };
            buttons.Controls.Add(new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Width = 75 });
            buttons.Controls.Add(btnOk);
            // The Fill panel is added before the docked edges, so it takes the space they leave.
            Controls.Add(pnlReports);
            Controls.Add(layout);
            Controls.Add(buttons);
            Size = new Size(520, 420);
            Name = "CrmEmailReportDialogView";
        }

        public void SetBindingSource(EmailReportsViewObject viewObject)
        {
            // The property names are strings. A name that does not match a property of the view
            // object fails when the binding is added.
            Bind(txtEmailTo, viewObject, "EmailTo");
            Bind(txtCarbonCopy, viewObject, "CarbonCopy");
            Bind(txtBlindCarbonCopy, viewObject, "BlindCarbonCopy");
            Bind(txtSubject, viewObject, "Subject");
        }

        public void SetPresenter(ICrmEmailReportDialogPresenter presenter)
        {
            BaseHostPresenter = presenter;
            // This wires the presenter's accept command to the OK button.
            SimpleButtonClickCommandBinder.Bind(presenter.AcceptChangesCommand, btnOk);
        }

        public void SetReportsGridControl(object gridControl)
        {
            var grid = (Control)gridControl;
            grid.Dock = DockStyle.Fill;
            pnlReports.Controls.Clear();
            pnlReports.Controls.Add(grid);
        }

        public bool Validate()
        {
            // This runs validation on the child controls and returns false if any of them fails.
            return ValidateChildren();
        }

        /// <summary>
        /// The text boxes stop accepting edits and OK is disabled. Cancel stays usable.
        /// </summary>
        public void SetViewReadOnly()
        {
            txtEmailTo.Properties.ReadOnly = true;
            txtCarbonCopy.Properties.ReadOnly = true;
            txtBlindCarbonCopy.Properties.ReadOnly = true;
            txtSubject.Properties.ReadOnly = true;
            btnOk.Enabled = false;
        }

        private static TextEdit AddRow(TableLayoutPanel layout, string caption)
        {
            var edit = new TextEdit { Width = 380 };
            layout.Controls.Add(new LabelControl { Text = caption, AutoSize = true });
            layout.Controls.Add(edit);
            return edit;
        }

        private static void Bind(TextEdit edit, EmailReportsViewObject viewObject, string propertyName)
        {
            // Existing bindings are cleared first, so calling SetBindingSource again rebinds to
            // the new object.
            edit.DataBindings.Clear();
            // Formatting is off, and the source updates as the edit value changes rather than when
            // the control is validated.
            edit.DataBindings.Add("EditValue", viewObject, propertyName, false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
