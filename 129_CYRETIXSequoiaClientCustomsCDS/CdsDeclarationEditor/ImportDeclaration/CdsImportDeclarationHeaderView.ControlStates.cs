/*
 * Controls how the import declaration header looks and behaves: which editors are enabled, which
 * are greyed out as optional, which labels are recaptioned from data element names, and how combo
 * and lookup editors react to typing, clearing and popups. Several of these walks recurse through
 * TableLayoutPanel and Panel children to reach nested editors. Party and goods-location controls
 * are passed in as objects, cast, and hosted in the edc controls. Teardown unbinds the controls
 * and unsubscribes the expandable lists from the shared handler that keeps only one of them
 * expanded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.GoodsLocationControl;

using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
using CYRETIX.Sequoia.Controls.WinForms.PartyControl;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration
{
    public partial class CdsImportDeclarationHeaderView : UserControl, ICdsImportDeclarationHeaderView
    {
        /// <summary>
        /// Walks into every TableLayoutPanel, but into a Panel only when its Tag is empty; a tagged
        /// Panel is treated as a field in its own right. Untagged leaf controls are skipped. On a
        /// reset, every tagged control gets its default background and TabStop true. Otherwise only
        /// controls whose Tag appears in controlsToMakeOptional are greyed with
        /// SystemColors.Control and taken out of the tab order.
        /// </summary>
        private void ToggleControlOptional(Control control, IList<string> controlsToMakeOptional, bool isReset)
        {
            if (control is TableLayoutPanel)
            {
                ToggleControlsOptional(((TableLayoutPanel)control).Controls, controlsToMakeOptional, isReset);
                return;
            }

            if (control is Panel && string.IsNullOrEmpty(((Panel)control).Tag?.ToString()))
            {
                ToggleControlsOptional(((Panel)control).Controls, controlsToMakeOptional, isReset);
                return;
            }

            if (string.IsNullOrEmpty(control.Tag?.ToString()))
            {
                return;
            }

            if (!isReset)
            {
                if (!controlsToMakeOptional.Contains(control.Tag?.ToString()))
                    return;
            }

            var colour = isReset ? Color.Empty : SystemColors.Control; //WARNING: isReset, because in the code to configure tooltips we already use EnableSkinOptions on the form and this overrides all background colours

            // Only a BaseEdit receives the background colour; the later checks set TabStop alone
            // for expanding hosts, expandable lists and panels.
            if (control is BaseEdit)
            {
                ((BaseEdit)control).Properties.Appearance.BackColor = colour;
                ((BaseEdit)control).TabStop = isReset;
            }

            if (control is CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl)
                ((CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl)control).TabStop = isReset;

            if (control is IExpandableListControllerView)
                control.TabStop = isReset;

            if (control is Panel)
                ((Panel)control).TabStop = isReset;
        }

        /// <summary>
        /// Shared handler for all eight expandable lists: the list that raised the event stays open
        /// and every other one is collapsed, so only one list is expanded at a time through this
        /// handler.
        /// </summary>
        private void OnExpandingListExpanded(object sender, ControlExpandedEventArgs args)
        {
            if (sender != m_FiscalReferenceView)
                m_FiscalReferenceView.CollapseViewIfExpanded();

            if (sender != m_GuaranteesView)
                m_GuaranteesView.CollapseViewIfExpanded();

            if (sender != m_PreviousDocumentsView)
                m_PreviousDocumentsView.CollapseViewIfExpanded();

            if (sender != m_SupplyChainActorsView)
                m_SupplyChainActorsView.CollapseViewIfExpanded();

            if (sender != m_OtherAdditionsAndDeductionsView)
                m_OtherAdditionsAndDeductionsView.CollapseViewIfExpanded();

            if (sender != m_ContainersView)
                m_ContainersView.CollapseViewIfExpanded();

            if (sender != m_AuthorisationHoldersView)
                m_AuthorisationHoldersView.CollapseViewIfExpanded();

            if (sender != m_AdditionalInformationView)
                m_AdditionalInformationView.CollapseViewIfExpanded();
        }

        /// <summary>
        /// Unbinds the controls first, then removes OnExpandingListExpanded from the same eight
        /// lists; a subscription left in place would keep calling this handler on a torn-down view.
        /// </summary>
        public void Teardown()
        {
            UnbindControls();

            m_FiscalReferenceView.ControlExpanded -= OnExpandingListExpanded;
            m_GuaranteesView.ControlExpanded -= OnExpandingListExpanded;
            m_PreviousDocumentsView.ControlExpanded -= OnExpandingListExpanded;
            m_SupplyChainActorsView.ControlExpanded -= OnExpandingListExpanded;
            m_OtherAdditionsAndDeductionsView.ControlExpanded -= OnExpandingListExpanded;
            m_ContainersView.ControlExpanded -= OnExpandingListExpanded;
            m_AuthorisationHoldersView.ControlExpanded -= OnExpandingListExpanded;
            m_AdditionalInformationView.ControlExpanded -= OnExpandingListExpanded;
        }

        /// <summary>
        /// Despite the name, this enables or disables rather than setting ReadOnly: editors and
        /// buttons at any depth inside panels get Enabled set to isEditable.
        /// </summary>
        public void ToggleReadOnlyState(bool isEditable)
        {
            ToggleControlsReadOnly(Controls, isEditable);
        }

        public void SetBadgeReadOnly()
        {
            cboBadge.Properties.ReadOnly = true;
        }

        public void SetupTemplateControls()
        {
            txtTraderReference.Visible = false;
            lblTraderReference.Visible = false;
            edcGoodsLocation.Visible = false;
        }

        /// <summary>
        /// Besides setting ReadOnly, it disables every editor button on the combo, so the clear
        /// button can no longer empty it.
        /// </summary>
        public void SetDeclarationTypeReadOnly()
        {
            cboDeclarationType.Properties.ReadOnly = true;

            foreach (EditorButton button in cboDeclarationType.Properties.Buttons)
            {
                button.Enabled = false;
            }
        }

        public void HideWarehouseSiteControls()
        {
            lblSite.Visible = false;
            lueSites.Visible = false;
        }

        /// <summary>
        /// Each Label or LabelControl whose Tag is a key in dataElementNames takes the mapped
        /// caption. Labels with no tag, an unknown tag or an empty mapped caption keep their text.
        /// </summary>
        public void UpdateViewLabelCaptionsToUseDataElements(IDictionary<string, string> dataElementNames)
        {
            SetLabelCaptions(Controls, dataElementNames);
        }

        private void SetLabelCaptions(Control.ControlCollection controls, IDictionary<string, string> dataElementNames)
        {
            foreach (Control control in controls)
            {
                SetLabelCaption(control, dataElementNames);
            }
        }

        /// <summary>
        /// Unlike ToggleControlOptional, this recurses into every Panel whatever its Tag.
        /// </summary>
        private void SetLabelCaption(Control control, IDictionary<string, string> dataElementNames)
        {
            if (control is TableLayoutPanel || control is Panel)
            {
                SetLabelCaptions(control.Controls, dataElementNames);
            }
            else if (control is Label)
            {
                var currentLabel = (Label)control;
                // A Tag that is not a string becomes null through the as cast, and null gives no
                // caption.
                var newCaption = GetNewLabelCaption(currentLabel.Tag as string, dataElementNames);

                if (!string.IsNullOrEmpty(newCaption))
                    currentLabel.Text = newCaption;
            }
            else if (control is LabelControl)
            {
                var currentLabel = (LabelControl)control;
                var newCaption = GetNewLabelCaption(currentLabel.Tag as string, dataElementNames);

                if (!string.IsNullOrEmpty(newCaption))
                    currentLabel.Text = newCaption;
            }
        }

        private string GetNewLabelCaption(string controlTag, IDictionary<string, string> dataElementNames)
        {
            if (string.IsNullOrEmpty(controlTag))
                return null;

            if (dataElementNames.TryGetValue(controlTag, out var caption))
                return caption;

            return null;
        }

        private void ToggleControlsReadOnly(Control.ControlCollection controls, bool isEditable)
        {
            foreach (Control control in controls)
            {
                ToggleControlReadOnly(control, isEditable);
            }
        }

        /// <summary>
        /// Only BaseEdit and SimpleButton controls change; labels and other controls keep their
        /// state.
        /// </summary>
        private void ToggleControlReadOnly(Control control, bool isEditable)
        {
            if (control is TableLayoutPanel || control is Panel)
            {
                ToggleControlsReadOnly(control.Controls, isEditable);
                return;
            }

            if (control is BaseEdit)
            {
                control.Enabled = isEditable;
            }

            if (control is SimpleButton)
            {
                control.Enabled = isEditable;
            }
        }

        /// <summary>
        /// Called by infrastructure; setting the association.
        /// </summary>
        public void SetPresenter(IImportStandardCdsDeclarationHeaderPresenter presenter)
        {
            m_Presenter = presenter;
        }

        /// <summary>
        /// The object is cast to PartyControl, so any other type throws InvalidCastException.
        /// Exporter, importer and declarant use a description column 125 wide, while seller, buyer
        /// and representative use 115.
        /// </summary>
        public void SetExporterControl(object control)
        {
            var partyControl = (PartyControl)control;
            partyControl.OverrideWidthOfPartyDescriptionColumn(125);
            partyControl.IsCaptionBold = false;

            edcExporter.SetHostedControl(partyControl);
        }

        public void SetImporterControl(object control)
        {
            var partyControl = (PartyControl)control;
            partyControl.IsCaptionBold = false;
            partyControl.OverrideWidthOfPartyDescriptionColumn(125);

            edcImporter.SetHostedControl(partyControl);
        }

        public void SetDeclarantControl(object control)
        {
            var partyControl = (PartyControl)control;
            partyControl.IsCaptionBold = false;
            partyControl.OverrideWidthOfPartyDescriptionColumn(125);

            edcDeclarant.SetHostedControl(partyControl);
        }

        public void SetSellerControl(object control)
        {
            var partyControl = (PartyControl)control;
            partyControl.IsCaptionBold = false;
            partyControl.OverrideWidthOfPartyDescriptionColumn(115);

            edcSeller.SetHostedControl(partyControl);
        }

        public void SetBuyerControl(object control)
        {
            var partyControl = (PartyControl)control;
            partyControl.IsCaptionBold = false;
            partyControl.OverrideWidthOfPartyDescriptionColumn(115);

            edcBuyer.SetHostedControl(partyControl);
        }

        public void SetRepresentativeControl(object control)
        {
            var partyControl = (PartyControl)control;
            partyControl.IsCaptionBold = false;
            partyControl.OverrideWidthOfPartyDescriptionColumn(115);

            edcRepresentative.SetHostedControl(partyControl);
        }

        public void SetGoodsLocationControl(object control)
        {
            edcGoodsLocation.SetHostedControl((IGoodsLocationView)control);
        }

        /// <summary>
        /// An empty textbox gets EditValue null on validation, so an emptied field carries null
        /// rather than an empty string. Non-empty text and other senders are left untouched.
        /// </summary>
        private void OnTextboxValidating(object sender, CancelEventArgs e)
        {
            if (!(sender is CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtControl))
            {
                return;
            }

            if (!string.IsNullOrEmpty(txtControl.Text))
            {
                return;
            }

            txtControl.EditValue = null;
        }

        /// <summary>
        /// Does the same for combos: empty text becomes a null EditValue when the combo validates.
        /// </summary>
        private void OnComboBoxValidating(object sender, CancelEventArgs e)
        {
            if (!(sender is ComboBoxEdit comboBoxEdit))
                return;

            if (!string.IsNullOrEmpty(comboBoxEdit.Text))
            {
                return;
            }

            comboBoxEdit.EditValue = null;
        }

        /// <summary>
        /// cboTransportOnArrivalType accepts zero to two digits and may be left blank. The mode
        /// masks require exactly one digit, and nature of transaction allows at most one.
        /// </summary>
        private void SetCustomMasks()
        {
            cboTransportModeAtBorder.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            cboTransportModeAtBorder.Properties.Mask.EditMask = "([0-9]{1})";

            cboInlandTransportMode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            cboInlandTransportMode.Properties.Mask.EditMask = "([0-9]{1})";

            cboNatureOfTransaction.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            cboNatureOfTransaction.Properties.Mask.ShowPlaceHolders = false;
            cboNatureOfTransaction.Properties.Mask.IgnoreMaskBlank = true;
            cboNatureOfTransaction.Properties.Mask.EditMask = "([0-9]{0,1})";

            cboTransportOnArrivalType.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            cboTransportOnArrivalType.Properties.Mask.ShowPlaceHolders = false;
            cboTransportOnArrivalType.Properties.Mask.IgnoreMaskBlank = true;
            cboTransportOnArrivalType.Properties.Mask.EditMask = "([0-9]{0,2})";

            cboBadge.Properties.Mask.ShowPlaceHolders = false;
            cboBadge.Properties.Mask.IgnoreMaskBlank = true;
        }

        /// <summary>
        /// Sets the popup size to 500 by 170 by writing ComboPopupSize into the repository item's
        /// non-public PropertyStore through reflection. If that property is not found, the
        /// null-conditional skips the write. A sender that is not a ComboBoxEdit throws on the
        /// cast.
        /// </summary>
        private void OnPopup(object sender, CancelEventArgs e)
        {
            var combobox = (ComboBoxEdit)sender;

            var propertyStorage = (System.Collections.Specialized.HybridDictionary)typeof(RepositoryItem).GetProperty("PropertyStore", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(combobox.Properties, null);

            if (propertyStorage != null)
            {
                propertyStorage["ComboPopupSize"] = new Size(500, 170);
            }
        }

        /// <summary>
        /// After a selection, the text is cut down to its leading code, except for cboBadge. The
        /// empty-text check is needed because SetComboBoxValueToReturn always takes at least one
        /// character.
        /// </summary>
        private void OnComboBoxSelectedChanged(object sender, EventArgs e)
        {
            if (!(sender is ComboBoxEdit comboBoxEdit))
            {
                return;
            }

            if (string.IsNullOrEmpty(comboBoxEdit.Text))
            {
                return;
            }

            if (comboBoxEdit.Name.Equals("cboBadge", StringComparison.CurrentCultureIgnoreCase))
            {
                return;//badge is multi format field so should return the whole set
            }

            comboBoxEdit.Text = SetComboBoxValueToReturn(comboBoxEdit);
        }

        private static string SetComboBoxValueToReturn(ComboBoxEdit comboBoxEdit)
        {
            // cboTransportOnArrivalType keeps two characters when it has at least two, so "40 xyz"
            // gives "40". Every other combo keeps one, so "3 xyz" gives "3". Empty text makes
            // Substring throw.
            return comboBoxEdit.Text.Substring(0, comboBoxEdit.Name.Equals("cboTransportOnArrivalType", StringComparison.CurrentCultureIgnoreCase) ? comboBoxEdit.Text.Length > 1 ? 2 : 1 : 1);
        }

        /// <summary>
        /// Only button index 0 clears the combo, and it sets EditValue to an empty string rather
        /// than null.
        /// </summary>
        private void OnComboBoxButtonClicked(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index != 0)
            {
                return;
            }

            if (!(sender is ComboBoxEdit comboBoxEdit))
            {
                return;
            }

            comboBoxEdit.EditValue = string.Empty;
        }

        /// <summary>
        /// Keeps the first three characters, so "ABC extra" becomes "ABC". Shorter text is left
        /// alone, and three characters map to themselves, so a repeat call is stable.
        /// </summary>
        private void OnDeclarationTypeChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cboDeclarationType.Text))
            {
                return;
            }

            if (cboDeclarationType.Text.Length < 3)
            {
                return;
            }

            cboDeclarationType.Text = cboDeclarationType.Text.Substring(0, 3);
        }

        /// <summary>
        /// Both key down and key up go to ShowPopup; the IsPopupOpen check stops the second call
        /// from reopening a popup the first call already opened.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            ShowPopup(sender, e);
        }

        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            ShowPopup(sender, e);
        }

        /// <summary>
        /// Only the Down key acts: a LookUpEdit or ComboBoxEdit opens its popup if it is closed.
        /// Any other key or sender does nothing.
        /// </summary>
        private static void ShowPopup(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                if (sender is LookUpEdit lueControl)
                {
                    if (!lueControl.IsPopupOpen)
                    {
                        lueControl.ShowPopup();
                    }
                }
            }

            if (e.KeyCode != Keys.Down)
            {
                return;
            }

            if (!(sender is ComboBoxEdit cboControl))
            {
                return;
            }

            if (!cboControl.IsPopupOpen)
            {
                cboControl.ShowPopup();
            }
        }
    }
}
