// Written for the build: the chargeable volume dialog's view (IChargeableVolumeView, registered by ImportModule and driven
// by ChargeableVolumePresenter); its designer file is not in the source. It shows the totals of the job's dimensions, the
// volume code and conversion to pick, and hosts the dimensions grid; Save and Cancel run the presenter's commands.
using System;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Job.MaintainChargeableVolume
{
    /// <summary>
    /// Holds no logic of its own. SetPresenter wires the buttons to the presenter's commands,
    /// SetBinding fills the combos and binds the total labels one way, and the combos' user
    /// selections are sent to the presenter's commands.
    /// </summary>
    public class ChargeableVolumeView : XtraUserControl, IChargeableVolumeView
    {
        /// <summary>
        /// Collects the caption and control pairs for the volume settings and the totals.
        /// </summary>
        private readonly FieldTable m_Fields = new FieldTable();
        private readonly Label lblTotalGrossWeight = new Label { AutoSize = true };
        private readonly Label lblTotalChargeableWeight = new Label { AutoSize = true };
        private readonly Label lblTotalVolume = new Label { AutoSize = true };
        private readonly ComboBox cboVolumeCode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cboVolumeConversion = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly Panel pnlDimensions = new Panel { Dock = DockStyle.Fill };
        private readonly SimpleButton btnSave = new SimpleButton { Text = "Save", Dock = DockStyle.Bottom };
        /// <summary>
        /// Besides its DialogResult, Cancel also runs the presenter's cancel command once
        /// SetPresenter has bound it.
        /// </summary>
        private readonly SimpleButton btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
        /// <summary>
        /// Null until SetPresenter is called; the handlers use ?. so selections made before then
        /// are ignored.
        /// </summary>
        private IChargeableVolumePresenter m_Presenter;
        private ChargeableVolumeViewObject m_ViewObject;

        public ChargeableVolumeView()
        {
            Size = new Size(600, 450);
            m_Fields.Add("Volume Code", cboVolumeCode);
            m_Fields.Add("Volume Conversion", cboVolumeConversion);
            m_Fields.Add("Total Gross Weight", lblTotalGrossWeight);
            m_Fields.Add("Total Chargeable Weight", lblTotalChargeableWeight);
            m_Fields.Add("Total Volume", lblTotalVolume);
            // WinForms docks the last added controls first, so Cancel takes the bottom edge, Save
            // sits above it, and the Fill panel, added first, gets whatever space remains.
            Controls.Add(pnlDimensions);
            Controls.Add(m_Fields);
            Controls.Add(btnSave);
            Controls.Add(btnCancel);
            // SelectionChangeCommitted fires only on user changes, not when SetBinding sets
            // DataSource or SelectedItem, so filling the combos does not echo back into the
            // presenter.
            cboVolumeCode.SelectionChangeCommitted += (s, e) => m_Presenter?.VolumeCodeSelectedCommand.Execute(cboVolumeCode.SelectedItem);
            cboVolumeConversion.SelectionChangeCommitted += (s, e) => m_Presenter?.VolumeConversionSelectedCommand.Execute(cboVolumeConversion.SelectedItem);
        }

        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://caption", "Chargeable Volume");
            // Matches the size set in the constructor so the host opens the dialog at the layout's
            // size.
            viewInfo.Add("info://requestedSize", new Size(600, 450));
            viewInfo.Add("info://viewTypeName", "ChargeableVolume");
            viewInfo.Add("info://showMinimiseBox", false);
            viewInfo.Add("info://showMaximiseBox", false);
            return viewInfo;
        }

        /// <summary>
        /// Each button is unbound before being bound, so a later call swaps in the new presenter's
        /// commands.
        /// </summary>
        public void SetPresenter(IChargeableVolumePresenter presenter)
        {
            m_Presenter = presenter;
            SimpleButtonClickCommandBinder.Unbind(btnSave);
            SimpleButtonClickCommandBinder.Unbind(btnCancel);
            SimpleButtonClickCommandBinder.Bind(presenter.SaveCommand, btnSave);
            SimpleButtonClickCommandBinder.Bind(presenter.DialogCancelledCommand, btnCancel);
        }

        /// <summary>
        /// Any previous grid is removed first; an argument that is not a Control leaves the panel
        /// empty.
        /// </summary>
        public void HostDimensionsGridControl(object controlToHost)
        {
            var control = controlToHost as Control;
            pnlDimensions.Controls.Clear();
            if (control != null)
            {
                control.Dock = DockStyle.Fill;
                pnlDimensions.Controls.Add(control);
            }
        }

        public void SetBinding(ChargeableVolumeViewObject viewObject)
        {
            m_ViewObject = viewObject;
            cboVolumeCode.DataSource = viewObject.VolumeCodes;
            // DataSource is set before SelectedItem because assigning a data source resets the
            // selection.
            cboVolumeCode.SelectedItem = viewObject.SelectedVolumeCode;
            cboVolumeConversion.DataSource = viewObject.VolumeConversions;
            cboVolumeConversion.SelectedItem = viewObject.SelectedVolumeConversion;
            Bind(lblTotalGrossWeight, Utilities.GetMemberName<ChargeableVolumeViewObject>(x => x.TotalGrossWeight));
            Bind(lblTotalChargeableWeight, Utilities.GetMemberName<ChargeableVolumeViewObject>(x => x.TotalChargeableWeight));
            Bind(lblTotalVolume, Utilities.GetMemberName<ChargeableVolumeViewObject>(x => x.TotalVolume));
        }

        /// <summary>With no dimensions available the totals are entered on the job, so the dimension fields are read only.</summary>
        public void SetEditability(bool isReadOnly)
        {
            // Only the combos and the grid panel are locked; the total labels stay as they are.
            cboVolumeCode.Enabled = !isReadOnly;
            cboVolumeConversion.Enabled = !isReadOnly;
            pnlDimensions.Enabled = !isReadOnly;
        }

        bool IChargeableVolumeView.Validate()
        {
            // ValidateChildren raises Validating on the child controls and returns false if any
            // handler cancels.
            return ValidateChildren();
        }

        public void HostClosing(ref bool cancel)
        {
            // cancel is never set here, so closing always proceeds; the presenter is only
            // notified.
            m_Presenter?.HostClosing();
        }

        private void Bind(Label label, string member)
        {
            // Cleared first because binding Text a second time throws, which would break a repeat
            // call to SetBinding. DataSourceUpdateMode.Never keeps the binding one way, from view
            // object to label.
            label.DataBindings.Clear();
            label.DataBindings.Add("Text", m_ViewObject, member, true, DataSourceUpdateMode.Never);
        }
    }
}
