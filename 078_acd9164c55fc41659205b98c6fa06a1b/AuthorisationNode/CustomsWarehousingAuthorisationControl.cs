/*
 * Edits one customs-warehouse authorisation inside a management-console form view. Initialize
 * takes the node from the view's tag and creates a presenter around this control. SetDataSource
 * loads an authorisation, and SetDisplayMode switches between create and update behaviour. Text
 * fields, checkboxes and dates are bound two-way to the authorisation object. The warehouse type
 * and the optional to-date are copied back by hand when Save is clicked, just before the
 * presenter's SaveChanges.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Enum;
using IAuthorisation = CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse.IAuthorisation;

namespace CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.AuthorisationNode
{
    public partial class CustomsWarehousingAuthorisationControl : UserControl, Microsoft.ManagementConsole.IFormViewControl, ICustomsWarehousingAuthorisationControl
    {
        /// <summary>
        /// Wraps the same object held in m_Authorisation, and the save steps read Current from it,
        /// so SetDataSource must run before Save is used.
        /// </summary>
        private BindingSource m_BindingSource;

        public ICustomsWarehousingAuthorisationPresenter Presenter { get; set; }

        private IAuthorisation m_Authorisation;

        public CustomsWarehousingAuthorisationControl()
        {
            InitializeComponent();
        }

        #region Microsoft.ManagementConsole.IFormViewControl Members

        /// <summary>
        /// Called when the view is constructed to fill the view and create the presenter for the selected node
        /// </summary>
        /// <param name="view">view data</param>
        public void Initialize(Microsoft.ManagementConsole.FormView view)
        {
            Dock = DockStyle.Fill;
            var customsWarehouseNode = view.ViewDescriptionTag as ICustomsWarehousingAuthorisationNode;
            // When the tag is not an authorisation node, no presenter is created and the control
            // stays unbound.
            if (customsWarehouseNode == null) return;
            Presenter = new CustomsWarehousingAuthorisationPresenter(this, customsWarehouseNode);
        }

        #endregion

        private void SaveButtonHandler(object sender, EventArgs e)
        {
            // Validate runs the container's control validation; if it fails, nothing is written
            // and SaveChanges is not called.
            if (!Validate()) return;
            // Both values are copied onto the object before SaveChanges so the presenter persists
            // what the screen currently shows.
            SetDateTimes();
            SetWarehouseType();
            Presenter.SaveChanges();
        }

        private void SetWarehouseType()
        {
            var authorisation = m_BindingSource.Current as IAuthorisation;
            if (authorisation == null) return;
            // Radio item values 0, 1 and 2 match their indices, so the index casts straight to the
            // enum; for example, choosing the CW1 item gives index 1, which becomes WarehouseType
            // value 1.
            authorisation.WarehouseType = (WarehouseType)rgbWarehouseType.SelectedIndex;
        }

        private void SetDateTimes()
        {
            var authorisation = m_BindingSource.Current as IAuthorisation;
            if (authorisation == null) return;
            authorisation.ActiveFromDate = dateTimePicker1.Value;
            DateTime? toDate = null;
            // An unticked picker means no end date, so ActiveToDate is stored as null rather than
            // the date the picker displays.
            if (dateTimePicker2.Checked) toDate = dateTimePicker2.Value;
            authorisation.ActiveToDate = toDate;
        }

        public void SetDataSource(object dataSource)
        {
            m_Authorisation = (IAuthorisation)dataSource;
            this.SuspendLayout();
            m_BindingSource = new BindingSource { DataSource = dataSource };
            // Clearing first lets SetDataSource be called again for another object, since WinForms
            // rejects a second binding on the same control property.
            UnbindControls();
            BindControls();
            // The picker cannot show null through its binding, so its checkbox is ticked only when
            // a to-date exists, which SetDateTimes later honours.
            dateTimePicker2.Checked = m_Authorisation.ActiveToDate.HasValue;
            this.ResumeLayout();
        }

        private void BindControls()
        {
            // OnPropertyChanged writes each edit into the object as it happens rather than when
            // focus leaves the control.
            txtAuthorisation.DataBindings.Add("EditValue", m_Authorisation, "WarehouseAuthorisation", false, DataSourceUpdateMode.OnPropertyChanged);
            txtName.DataBindings.Add("EditValue", m_Authorisation, "WarehouseName", false, DataSourceUpdateMode.OnPropertyChanged);
            txtCdsAuthNumber.DataBindings.Add("EditValue", m_Authorisation, "CdsAuthorisationNumber", false, DataSourceUpdateMode.OnPropertyChanged);
            txtWhOperatorEori.DataBindings.Add("EditValue", m_Authorisation, "WarehouseOperatorEori", false, DataSourceUpdateMode.OnPropertyChanged);
            txtEirAuthNumber.DataBindings.Add("EditValue", m_Authorisation, "EirAuthorisationNumber", false, DataSourceUpdateMode.OnPropertyChanged);
            dateTimePicker1.DataBindings.Add("Value", m_Authorisation, "ActiveFromDate", true, DataSourceUpdateMode.OnPropertyChanged);
            dateTimePicker2.DataBindings.Add("Value", m_Authorisation, "ActiveToDate", true, DataSourceUpdateMode.OnPropertyChanged);
            chkAllowCommonStorage.DataBindings.Add("Checked", m_Authorisation, "AllowCommonStorage", false, DataSourceUpdateMode.OnPropertyChanged);
            chkAuthorisedForLcp.DataBindings.Add("Checked", m_Authorisation, "IsAuthorisedForLcpRemovals", false, DataSourceUpdateMode.OnPropertyChanged);
            chkDeclareRemovalToCds.DataBindings.Add("Checked", m_Authorisation, "DeclareRemovalsToCds", false, DataSourceUpdateMode.OnPropertyChanged);
            // The warehouse type is copied once instead of bound, and it reaches the object again
            // only through SetWarehouseType on save.
            rgbWarehouseType.SelectedIndex = (int) m_Authorisation.WarehouseType;
        }

        private void UnbindControls()
        {
            txtAuthorisation.DataBindings.Clear();
            txtName.DataBindings.Clear();
            txtCdsAuthNumber.DataBindings.Clear();
            txtWhOperatorEori.DataBindings.Clear();
            txtEirAuthNumber.DataBindings.Clear();
            dateTimePicker1.DataBindings.Clear();
            dateTimePicker2.DataBindings.Clear();
            chkAllowCommonStorage.DataBindings.Clear();
            chkAuthorisedForLcp.DataBindings.Clear();
            chkDeclareRemovalToCds.DataBindings.Clear();
            rgbWarehouseType.DataBindings.Clear();
        }

        public void SetDisplayMode(CustomsWarehousingViewDisplayMode displayMode)
        {
            switch (displayMode)
            {
                case CustomsWarehousingViewDisplayMode.Create:
                    // New authorisations start on index 1, the CW1 item, with the authorisation
                    // field editable; Update locks that field, and any other mode throws.
                    rgbWarehouseType.SelectedIndex = 1;
                    txtAuthorisation.Properties.ReadOnly = false;
                    break;
                case CustomsWarehousingViewDisplayMode.Update:
                    txtAuthorisation.Properties.ReadOnly = true;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("displayMode");
            }
        }
    }
}
