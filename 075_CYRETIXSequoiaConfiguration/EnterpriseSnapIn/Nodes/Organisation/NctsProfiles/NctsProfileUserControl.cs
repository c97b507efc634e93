/*
 * Edits one NCTS profile inside a management console form view. Initialize takes the profile from
 * the view's tag and creates a presenter for it; the internal setters then load the combo box
 * lists and move them to the profile's current values. SetGuaranteeTypes has to run before
 * SetBindings, because SetBindings hands the stored list to the guarantee-type binding source and
 * SetGuaranteeType searches that same list. The button, menu and combo box handlers pass user
 * actions to Presenter, and the key-press handlers filter what can be typed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Configuration.Properties;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;
using FensaFen.Util;
using Microsoft.ManagementConsole;
using ScopeNode = Microsoft.ManagementConsole.ScopeNode;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.NctsProfiles
{
    public partial class NctsProfileUserControl : UserControl, IFormViewControl
    {
        /// <summary>
        /// Set only when the view's tag holds an NctsProfile; after a successful save, this node's
        /// display name is updated.
        /// </summary>
        private ScopeNode m_ParentNode;

        internal INctsProfilePresenter Presenter { get; set; }
        private PersistenceManager m_Manager;
        /// <summary>
        /// Stays null until SetGuaranteeTypes is called; SetBindings and SetGuaranteeType both read
        /// it.
        /// </summary>
        private IList<GuaranteeTypeViewObject> m_GuaranteeTypes;

        internal BindingSource GuaranteeGridBindingSource
        {
            get
            {
                return bsGuaranteeGrid;
            }
        }

        public bool AuthorisedConsignee
        {
            get { return chkAuthorisedConsignee.Checked; }
        }

        public bool AuthorisedConsignor
        {
            get { return chkAuthorisedConsignor.Checked; }
        }

        public bool TransitArrivalsOnly
        {
            get { return chkTransitArrivalsOnly.Checked; }
        }

        /// <summary>
        /// Each SetBindings call adds to this list rather than replacing it.
        /// </summary>
        private readonly EntityList<ProcedureType> m_ProcedureTypeEntityList = new EntityList<ProcedureType>();

        public NctsProfileUserControl()
        {
            InitializeComponent();

            //When any text box gets focus select all the text, so that the user can easily replace the text when editing.
            foreach (Control control in Controls)
            {
                if (control is TextBox || control is MaskedTextBox)
                {
                    control.GotFocus += OnTextBoxGotFocus;
                }
            }
        }

        private void GetProcedureTypes()
        {
            // Puts the manager's null entity at index 0, ahead of the procedure types loaded from
            // the database.
            m_ProcedureTypeEntityList.Add(m_Manager.GetNullEntity<ProcedureType>());
            m_ProcedureTypeEntityList.AddRange(
                DatabaseCommands.GetProcedureTypeEntityList(m_Manager));
        }

        private void OnTextBoxGotFocus(object sender, EventArgs e)
        {
            if (sender is TextBox)
            {
                ((TextBox)sender).SelectAll();
            }
            if (sender is MaskedTextBox)
            {
                ((MaskedTextBox)sender).SelectAll();
            }
        }

        public void Initialize(FormView view)
        {
            Dock = DockStyle.Fill;

            var nctsProfile = view.ViewDescriptionTag as NctsProfile;
            // For any other tag type the method returns early, so neither a presenter nor a parent
            // node is set.
            if (nctsProfile == null) return;
            m_ParentNode = view.ScopeNode;
            Presenter = new NctsProfilePresenter(this, nctsProfile);
        }

        internal void SetBindings(BindingSource bindingSource, PersistenceManager manager)
        {
            cbmNctsProfile.BindingSource = bindingSource;
            m_Manager = manager;
            GetProcedureTypes();
            bsProcedureTypes.DataSource = m_ProcedureTypeEntityList;
            bsGuaranteeTypes.DataSource = m_GuaranteeTypes;
            cboDefaultProcedure.DataSource = bsProcedureTypes;
            cboDefaultProcedure.DisplayMember = "Description";

            // Setting DataSource changes the selection, which would fire the handler and overwrite
            // Presenter.NctsProfile.NctsGuaranteeType with the first list item; detaching it first
            // prevents that.
            cboGuaranteeType.SelectedValueChanged -= OnSelectedGuaranteeTypeComboBoxValueChanged;
            cboGuaranteeType.DataSource = bsGuaranteeTypes;
            cboGuaranteeType.SelectedValueChanged += OnSelectedGuaranteeTypeComboBoxValueChanged;
        }

        internal void SetGuaranteeTypes(IList<GuaranteeTypeViewObject> ncGuaranteeTypeViewObjects)
        {
            m_GuaranteeTypes = ncGuaranteeTypeViewObjects;
        }

        internal void SetGuaranteeType(NctsGuaranteeType guaranteeType)
        {
            // Both sides are cast to NctsGuaranteeTypeDataRow and matched on
            // NctsGuaranteeTypeCode. If nothing matches, the current position is left unchanged.
            var viewObject = m_GuaranteeTypes.FirstOrDefault(x => ((NctsGuaranteeTypeDataRow)x.WrappedEntity).NctsGuaranteeTypeCode == ((NctsGuaranteeTypeDataRow)guaranteeType).NctsGuaranteeTypeCode);
            if(viewObject == null) return;

            bsGuaranteeTypes.Position = m_GuaranteeTypes.IndexOf(viewObject);
        }

        internal void SetDefaultProcedure(ProcedureType nctsProfileProcedureType)
        {
            // Uses the binding source's IndexOf, so the profile's procedure type must compare
            // equal to one of the entities loaded by GetProcedureTypes.
            bsProcedureTypes.Position = bsProcedureTypes.IndexOf(nctsProfileProcedureType);
        }

        private void AddGuaranteeClickHandler(object sender, EventArgs e)
        {
            var success = Presenter.AddGuarantee(txtGuaranteeType.Text,
                txtGuaranteeReference.Text,
                txtGuaranteeAccessCode.Text,
                cboGuaranteeValidityLimitEc.Text,
                txtGuaranteeValidityLimitNonEc.Text);

            // When the presenter rejects the guarantee, the inputs are left as typed so the user
            // can correct them.
            if (!success) return;

            SuspendLayout();
            txtGuaranteeType.Text = string.Empty;
            txtGuaranteeReference.Text = string.Empty;
            txtGuaranteeAccessCode.Text = string.Empty;
            cboGuaranteeValidityLimitEc.Text = string.Empty;
            txtGuaranteeValidityLimitNonEc.Text = string.Empty;
            ResumeLayout();
        }

        private void GridMouseDownHandler(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hitTest = grdGuarantees.HitTest(e.X, e.Y);
                grdGuarantees.ClearSelection();
                // A right click outside any cell leaves no row selected, so the Delete menu item
                // then finds nothing to act on.
                if (hitTest.Type != DataGridViewHitTestType.Cell) return; //Only continue when hitting on a cell
                grdGuarantees.Rows[hitTest.RowIndex].Selected = true; //Select hitted row, so cmsGridContextMenu acts on the right row
            }
        }

        private void GridToolStripMenuClickHandler(object sender, EventArgs e)
        {
            int rowIndex = grdGuarantees.Rows.GetFirstRow(DataGridViewElementStates.Selected);
            // GetFirstRow returns -1 when no row is selected.
            if (rowIndex < 0) return;
            Presenter.DeleteGuarantee(grdGuarantees.Rows[rowIndex].DataBoundItem);
            grdGuarantees.ClearSelection();
        }

        private void SaveButtonClickHandler(object sender, EventArgs e)
        {
            // The node is renamed only when the save succeeds and a parent node exists.
            if (Presenter.SaveChanges())
                if (m_ParentNode != null)
                    m_ParentNode.DisplayName = Presenter.NctsProfile.ProfileDescription;
        }

        private void OnNumericUpDownKeyPress(object sender, KeyPressEventArgs e)
        {
            // When the current value is 0, any key goes through; '.', Backspace and Tab also
            // always pass.
            if (((NumericUpDown)sender).Value == 0 || e.KeyChar == '.' || e.KeyChar == (char)Keys.Back || e.KeyChar == (char)Keys.Tab) return;
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                e.Handled = true;
                return;
            }
            // Appends the typed digit to the current whole value. For example, 9 then '5' gives
            // 95, which is kept, while 12 then '3' gives 123, which is over 99 and is blocked.
            if (Convert.ToInt32(Convert.ToInt32(((NumericUpDown)sender).Value).ToString(CultureInfo.InvariantCulture) + e.KeyChar) > 99)
                e.Handled = true;
        }

        private void OnSendTinKeyPress(object sender, KeyPressEventArgs e)
        {
            // Letters and digits pass, as do '.' and Backspace; every other character is
            // swallowed.
            if (e.KeyChar == '.' || e.KeyChar == (char)Keys.Back) return;
            if (!char.IsLetterOrDigit(e.KeyChar))
                e.Handled = true;
        }

        private void OnSelectedGuaranteeTypeComboBoxValueChanged(object sender, EventArgs e)
        {
            var item = ((ComboBox)sender).SelectedItem as GuaranteeTypeViewObject;
            // Ignores a selection that is not a GuaranteeTypeViewObject, such as no selection at
            // all.
            if (item == null)
                return;

            Presenter.NctsProfile.NctsGuaranteeType = item.WrappedEntity;
        }
    }
}
