// Written for the build: the editor view of an external job reference type (IExternalJobReferenceEditorView, registered by
// ImportModule and driven by ExternalJobReferenceTypeEditorPresenter); its designer file is not in the source. It binds
// the type's code, description and the job types it is mandatory for, and has the presenter's New/Save/Delete buttons.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Job.ExternalJobReferenceType
{
    /// <summary>
    /// The layout is built in code: one FieldTable holds the fields and a button strip sits above
    /// it. The presenter is attached later through SetPresenter and the view object through
    /// SetBindingSource.
    /// </summary>
    public class ExternalJobReferenceTypeEditor : XtraUserControl, IExternalJobReferenceEditorView
    {
        private readonly FieldTable m_Fields = new FieldTable();
        private readonly TextEdit txtCode = new TextEdit();
        private readonly TextEdit txtDescription = new TextEdit();
        /// <summary>
        /// There is one check box per entry of FlagMembers, in the same order, so index i in both
        /// arrays refers to the same property.
        /// </summary>
        private readonly CheckEdit[] m_Flags;
        private readonly SimpleButton btnNew = new SimpleButton { Text = "New" };
        private readonly SimpleButton btnSave = new SimpleButton { Text = "Save" };
        private readonly SimpleButton btnDelete = new SimpleButton { Text = "Delete" };
        private IExternalJobReferenceEditorPresenter m_Presenter;

        /// <summary>
        /// These are property names of the view object, taken from lambdas so that renaming a
        /// property changes the name here too. Each name also serves as the caption of its row in
        /// the field table.
        /// </summary>
        private static readonly string[] FlagMembers =
        {
            Utilities.GetMemberName<ExternalReferenceTypeViewObject>(x => x.MapExternalReferenceOnInventoryLink),
            Utilities.GetMemberName<ExternalReferenceTypeViewObject>(x => x.MandatoryForAirImportJobs),
            Utilities.GetMemberName<ExternalReferenceTypeViewObject>(x => x.MandatoryForOceanImportJobs),
            Utilities.GetMemberName<ExternalReferenceTypeViewObject>(x => x.MandatoryForRoadImportJobs),
            Utilities.GetMemberName<ExternalReferenceTypeViewObject>(x => x.MandatoryForAirExportJobs),
            Utilities.GetMemberName<ExternalReferenceTypeViewObject>(x => x.MandatoryForOceanExportJobs),
            Utilities.GetMemberName<ExternalReferenceTypeViewObject>(x => x.MandatoryForRoadExportJobs),
            Utilities.GetMemberName<ExternalReferenceTypeViewObject>(x => x.MandatoryForTransitMovements),
        };

        public ExternalJobReferenceTypeEditor()
        {
            m_Fields.Add("Code", txtCode);
            m_Fields.Add("Description", txtDescription);
            // The array is sized from FlagMembers, so this loop and the one in SetBindingSource
            // walk both arrays with the same indices.
            m_Flags = new CheckEdit[FlagMembers.Length];
            for (int i = 0; i < FlagMembers.Length; i++)
            {
                m_Flags[i] = m_Fields.Add(FlagMembers[i], new CheckEdit());
            }

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { btnNew, btnSave, btnDelete });
            // Both controls dock at the top, and the one added last is docked first, so the button
            // strip ends up above the field table.
            Controls.Add(m_Fields);
            Controls.Add(buttons);
        }

        public void SetPresenter(IExternalJobReferenceEditorPresenter presenter)
        {
            m_Presenter = presenter;
            // Each button's click runs the matching presenter command, and HostClosed unbinds the
            // same three buttons.
            SimpleButtonClickCommandBinder.Bind(presenter.NewCommand, btnNew);
            SimpleButtonClickCommandBinder.Bind(presenter.SaveCommand, btnSave);
            SimpleButtonClickCommandBinder.Bind(presenter.DeleteCommand, btnDelete);
        }

        public void SetBindingSource(ExternalReferenceTypeViewObject viewObjectToBindTo)
        {
            // Bind clears earlier bindings first, so calling this again with another view object
            // rebinds instead of stacking a second binding.
            Bind(txtCode, "EditValue", viewObjectToBindTo, Utilities.GetMemberName<ExternalReferenceTypeViewObject>(x => x.Code));
            Bind(txtDescription, "EditValue", viewObjectToBindTo, Utilities.GetMemberName<ExternalReferenceTypeViewObject>(x => x.Description));
            for (int i = 0; i < FlagMembers.Length; i++)
            {
                Bind(m_Flags[i], "Checked", viewObjectToBindTo, FlagMembers[i]);
            }
        }

        bool IExternalJobReferenceEditorView.Validate()
        {
            return ValidateChildren();
        }

        public void SetViewEditability(EditMode editMode)
        {
            // Code can be edited only for a new record, while description and flags are locked
            // only in ReadOnly. Delete is enabled only in Edit, so a New record can be saved but
            // not deleted.
            var readOnly = editMode == EditMode.ReadOnly;
            txtCode.Properties.ReadOnly = editMode != EditMode.New;
            txtDescription.Properties.ReadOnly = readOnly;
            foreach (var flag in m_Flags)
            {
                flag.Properties.ReadOnly = readOnly;
            }

            btnSave.Enabled = !readOnly;
            btnDelete.Enabled = editMode == EditMode.Edit;
        }

        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://caption", "External Job Reference Type");
            viewInfo.Add("info://requestedSize", new Size(450, 400));
            viewInfo.Add("info://viewTypeName", "ExternalJobReferenceType");
            viewInfo.Add("info://showMinimiseBox", false);
            viewInfo.Add("info://showMaximiseBox", false);
            return viewInfo;
        }

        public void HostClosing(ref bool cancel)
        {
            // m_Presenter stays null until SetPresenter runs, and until then cancel is left
            // unchanged.
            m_Presenter?.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            // This removes the three command bindings made in SetPresenter, then passes the close
            // on if a presenter was set.
            SimpleButtonClickCommandBinder.Unbind(btnNew);
            SimpleButtonClickCommandBinder.Unbind(btnSave);
            SimpleButtonClickCommandBinder.Unbind(btnDelete);
            m_Presenter?.HostClosed();
        }

        /// <summary>
        /// Formatting is turned off, and each property change is pushed to the data source at once,
        /// not only when the control loses focus.
        /// </summary>
        private static void Bind(Control control, string property, object dataSource, string member)
        {
            control.DataBindings.Clear();
            control.DataBindings.Add(property, dataSource, member, false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
