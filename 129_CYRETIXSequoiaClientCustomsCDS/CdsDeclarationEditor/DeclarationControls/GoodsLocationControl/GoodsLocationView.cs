/*
 * A DevExpress user control that edits the goods location fields of a CDS declaration view object
 * and forwards lookups to a presenter. SetPresenter has to run before SetBindingSource, because
 * binding also attaches the country and goods location lookup commands read from m_Presenter.
 * SetBindingSource clears earlier bindings, binds each editor to a view object property, fills the
 * two combo lists and, for import declarations, rebuilds the grid without the identifier fields.
 * ToggleReadOnlyControls and HostClosed detach the lookup commands again, and m_IsOptional set by
 * ToggleOptionalControls freezes later ToggleTabStop calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Client.Interface.TabStop;
using System.Windows.Forms;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using DevExpress.XtraEditors.Controls;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.GoodsLocationControl
{
    public partial class GoodsLocationView : UserControl, IGoodsLocationView, ITabStopToggle
    {
        public GoodsLocationView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stays null until SetPresenter is called; BindCommandButtons dereferences it.
        /// </summary>
        private IGoodsLocationPresenter m_Presenter;

        public void SetBindingSource(CdsDeclarationViewObject viewObject)
        {
            // WinForms rejects a second binding to the same EditValue property, so clearing first
            // lets this method run again for a new view object.
            UnbindControls();

            BindControls(viewObject);

            // Limits the qualifier to one capital letter, which matches
            // OnComboBoxSelectedIndexChanged cutting a chosen item down to its first character.
            cboQualifier.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            cboQualifier.Properties.Mask.EditMask = "([A-Z]{1})";

            cboType.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            cboType.Properties.Mask.EditMask = "([A-Z]{1})";

            // Import declarations get a layout with no identifier fields.
            if(viewObject.InternalDeclarationType.Id.IsDeclarationImportType())
            {
                SetupImportView();
            }

        }

        /// <summary>
        /// Drops the Add. ID pair from row 0 and the Additional Identifier pair from row 4, widens
        /// the goods location editor to columns 1 to 4, and moves Location up from row 5 to row 4,
        /// leaving five rows.
        /// </summary>
        private void SetupImportView()
        {
            tlpGoodsLocation.Controls.Remove(lblAddId);
            tlpGoodsLocation.Controls.Remove(txtAddId);

            tlpGoodsLocation.SetColumnSpan(beGoodsLocation, 4);

            tlpGoodsLocation.Controls.Remove(txtAdditionalIdentifier);
            tlpGoodsLocation.Controls.Remove(lblIdentifier);

            tlpGoodsLocation.SetRow(lblLocation, 4);
            tlpGoodsLocation.SetRow(txtLocation, 4);

            tlpGoodsLocation.RowCount = 5;
        }

        public void SetPresenter(IGoodsLocationPresenter presenter)
        {
            m_Presenter = presenter;
        }

        /// <summary>
        /// Color.Empty returns the editors to their default background, while the Control colour
        /// greys them as optional.
        /// </summary>
        public void ToggleOptionalControls(bool isOptional)
        {
            m_IsOptional = isOptional;
            var backGroundColour = isOptional ? System.Drawing.SystemColors.Control : System.Drawing.Color.Empty;

            beGoodsLocation.Properties.Appearance.BackColor = backGroundColour;
            beCountry.Properties.Appearance.BackColor = backGroundColour;
            cboType.Properties.Appearance.BackColor = backGroundColour;
            cboQualifier.Properties.Appearance.BackColor = backGroundColour;
            txtLocation.Properties.Appearance.BackColor = backGroundColour;
        }

        /// <summary>
        /// Disabling also removes the lookup command binders, so neither a button click nor a
        /// lookup key press starts a lookup; enabling attaches them again.
        /// </summary>
        public void ToggleReadOnlyControls(bool isEditable)
        {
            beGoodsLocation.Properties.Enabled = isEditable;
            beCountry.Properties.Enabled = isEditable;
            cboType.Properties.Enabled = isEditable;
            cboQualifier.Properties.Enabled = isEditable;
            txtLocation.Properties.Enabled = isEditable;

            if(isEditable)
            {
                BindCommandButtons();
            }
            else
            {
                UnbindCommandButtons();
            }
        }

        private void BindControls(CdsDeclarationViewObject viewObject)
        {
            // Text and button editors write back on validation, when focus leaves; the combos use
            // OnPropertyChanged, so a selection reaches the view object at once.
            beGoodsLocation.DataBindings.Add("EditValue", viewObject, "GoodsLocationSummary", true, DataSourceUpdateMode.OnValidation);
            beCountry.DataBindings.Add("EditValue", viewObject, "GoodsLocationCountry", true, DataSourceUpdateMode.OnValidation);
            cboType.DataBindings.Add("EditValue", viewObject, "GoodsLocationType", true, DataSourceUpdateMode.OnPropertyChanged);
            SetupComboBoxEdit(cboType, viewObject.AvailableGoodsLocationTypes.Select(x => x.GoodsLocationTypeDisplayValue));
            cboQualifier.DataBindings.Add("EditValue", viewObject, "GoodsLocationQualifier", true, DataSourceUpdateMode.OnPropertyChanged);
            SetupComboBoxEdit(cboQualifier, viewObject.AvailableGoodsLocationQualifiers.Select(x => x.GoodsLocationQualifierDisplayValue));
            // Both identifier boxes bind to GoodsLocationIdentifier: txtAddId sits in row 0 and
            // txtAdditionalIdentifier in row 4, and the import layout removes both.
            txtAddId.DataBindings.Add("EditValue", viewObject, "GoodsLocationIdentifier", true, DataSourceUpdateMode.OnValidation);
            txtAdditionalIdentifier.DataBindings.Add("EditValue", viewObject, "GoodsLocationIdentifier", true, DataSourceUpdateMode.OnValidation);
            txtLocation.DataBindings.Add("EditValue", viewObject, "GoodsLocationDetail", true, DataSourceUpdateMode.OnValidation);

            BindCommandButtons();            
        }

        private void BindCommandButtons()
        {
            // A button click passes the editor's EditValue to the command, while a lookup key
            // press passes its current Text.
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupCountryCommand, beCountry, x => beCountry.EditValue);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupCountryCommand, beCountry, x => beCountry.Text);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupGoodsLocationCommand, beGoodsLocation, x => beGoodsLocation.EditValue);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupGoodsLocationCommand, beGoodsLocation, x => beGoodsLocation.Text);
        }

        /// <summary>
        /// Items are appended to the existing list.
        /// </summary>
        private void SetupComboBoxEdit(DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, IEnumerable<string> availableItems)
        {
            foreach(var availableItem in availableItems)
            {
                comboBoxEdit.Properties.Items.Add(availableItem);
            }
        }

        private void UnbindControls()
        {
            beGoodsLocation.DataBindings.Clear();
            beCountry.DataBindings.Clear();
            cboType.DataBindings.Clear();
            cboQualifier.DataBindings.Clear();
            txtAddId.DataBindings.Clear();
            txtAdditionalIdentifier.DataBindings.Clear();
            txtLocation.DataBindings.Clear();

            UnbindCommandButtons();            
        }

        private void UnbindCommandButtons()
        {
            ButtonEditButtonClickedCommandBinder.Unbind(beCountry);
            ButtonEditButtonClickedCommandBinder.Unbind(beGoodsLocation);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beCountry);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beGoodsLocation);
        }

        /// <summary>
        /// Cuts the chosen display value to its first character, so an item such as "B text" is
        /// stored as "B", the one letter the mask allows.
        /// </summary>
        private void OnComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            var currentComboBox = sender as DevExpress.XtraEditors.ComboBoxEdit;
            if (currentComboBox == null) 
                return;

            if (string.IsNullOrEmpty(currentComboBox.Text)) 
                return;

            currentComboBox.Text = currentComboBox.Text.Substring(0, 1);
        }

        /// <summary>
        /// Index 0 is the Plus button, the first one added in the designer; it clears the value to
        /// an empty string, and the Combo button at index 1 opens the list.
        /// </summary>
        private void OnComboBoxButtonClicked(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index != 0) 
                return;

            var currentComboBox = sender as DevExpress.XtraEditors.ComboBoxEdit;
            if (currentComboBox == null) 
                return;

            currentComboBox.EditValue = string.Empty;
            return;
        }

        /// <summary>
        /// Removes the data bindings and lookup commands when the host closes.
        /// </summary>
        public void HostClosed()
        {
            UnbindControls();
        }

        /// <summary>
        /// Replaces the caption set in the designer.
        /// </summary>
        public void SetLabelCaption(string captionToSet)
        {
            lblGoodsLocation.Text = captionToSet;
        }

        private bool m_ShouldTabStop;

        private bool m_IsOptional;

        /// <summary>
        /// While the control is marked optional the call is ignored and the current tab stops stay
        /// as they are.
        /// </summary>
        public void ToggleTabStop(bool shouldTabStop)
        {
            if (m_IsOptional) return;

            m_ShouldTabStop = shouldTabStop;

            beCountry.TabStop = m_ShouldTabStop;
            cboType.TabStop = m_ShouldTabStop;
            cboQualifier.TabStop = m_ShouldTabStop;
            txtAdditionalIdentifier.TabStop = m_ShouldTabStop;
            txtLocation.TabStop = m_ShouldTabStop;

        }

        /// <summary>
        /// Wired to both KeyDown and KeyUp on the two combos.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            ShowPopup(sender, e);
        }

        /// <summary>
        /// Opens the dropdown on the Down arrow. The IsPopupOpen check means the KeyUp that follows
        /// a KeyDown which already opened the list does nothing.
        /// </summary>
        private void ShowPopup(object sender, KeyEventArgs e)
        {
            const Keys showPopupKey = Keys.Down;
            var currentComboBox = sender as DevExpress.XtraEditors.ComboBoxEdit;
            if (e.KeyCode != showPopupKey) 
                return;
            if (currentComboBox == null) 
                return;
            if (currentComboBox.IsPopupOpen) 
                return;

            currentComboBox.ShowPopup();
        }

    }
}
