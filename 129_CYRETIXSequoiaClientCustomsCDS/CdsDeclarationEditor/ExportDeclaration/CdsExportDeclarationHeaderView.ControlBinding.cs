/*
 * Wires the export declaration header's combo boxes and button edits to m_ViewObject and to lookup
 * commands on m_Presenter, and later removes those links. BindComboEditControls binds each combo's
 * EditValue and then fills its item list from the matching collection on the view object.
 * BindButtonEdits binds each button edit and attaches both a click binder and a key-press binder
 * for one presenter command. SetCustomMasks limits what can be typed into the combos,
 * SetComboBoxValueToReturn cuts a combo's text down to its leading characters, and UnbindControls
 * clears the bindings and detaches the binders so the controls stop driving the view object and
 * presenter.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ExportDeclaration
{
    public partial class CdsExportDeclarationHeaderView : UserControl, ICdsExportDeclarationHeaderView
    {
        #region Control Binders

        /// <summary>
        /// Each binding is added before its items are loaded. EditValue follows a view-object
        /// property and is written back on every change (OnPropertyChanged) rather than when the
        /// control is left. The fourth argument turns formatting on for every combo except
        /// cboRepresentativeStatus.
        /// </summary>
        private void BindComboEditControls()
        {
            cboDeclarationType.DataBindings.Add("EditValue", m_ViewObject, "SelectedDeclarationType", true, DataSourceUpdateMode.OnPropertyChanged);
            // Declaration types are added as view objects rather than strings, so the draw handler
            // can read IsBold from each item.
            SetupDeclarationTypeComboBoxEdit();

            cboRepresentativeStatus.DataBindings.Add("EditValue", m_ViewObject, "SelectedRepresentation", false, DataSourceUpdateMode.OnPropertyChanged);
            // The other combos receive only the display strings taken from their source
            // collections, so the bound value is the text the user picks or types, within the
            // masks set in SetCustomMasks.
            SetupComboBoxEdit(cboRepresentativeStatus, m_ViewObject.AvailableRepresentations.Select(x => x.RepresentationDisplayValue));

            cboTransportOnDepartureType.DataBindings.Add("EditValue", m_ViewObject, "TransportTypeOnDeparture", true,
                                                         DataSourceUpdateMode.OnPropertyChanged);
            SetupComboBoxEdit(cboTransportOnDepartureType, m_ViewObject.AvailableTransportTypes.Select(x => x.TransportTypeDisplayValue));

            cboSpecificCircumstanceIndicator.DataBindings.Add("EditValue", m_ViewObject, "SelectedSpecificCircumstanceType", true,
                                                              DataSourceUpdateMode.OnPropertyChanged);
            SetupComboBoxEdit(cboSpecificCircumstanceIndicator,
                              m_ViewObject.AvailableSpecificCircumstanceIndicators.Select(x => x.SpecificCircumstanceIndicatorDisplayValue));

            cboTrptChgsMethodOfPayment.DataBindings.Add("EditValue", m_ViewObject, "TransportChargesMethodOfPayment", true, DataSourceUpdateMode.OnPropertyChanged);
            SetupComboBoxEdit(cboTrptChgsMethodOfPayment, m_ViewObject.TransportChargesMethodOfPayments.Select(x => x.TransportChargesMethodOfPaymentDisplayValue));

            cboNatureOfTransaction.DataBindings.Add("EditValue", m_ViewObject, "NatureOfTransaction", true, DataSourceUpdateMode.OnPropertyChanged);
            SetupComboBoxEdit(cboNatureOfTransaction, m_ViewObject.AvailableNatureOfTransactions.Select(x => x.NatureOfTransactionToDisplay));

            cboTransportModeAtBorder.DataBindings.Add("EditValue", m_ViewObject, "BorderTransportMode", true, DataSourceUpdateMode.OnPropertyChanged);
            // Border and inland transport mode share the AvailableTransportModes list, and both
            // transport-type combos share AvailableTransportTypes.
            SetupComboBoxEdit(cboTransportModeAtBorder, m_ViewObject.AvailableTransportModes.Select(x => x.TransportModeDisplayValue));

            cboInlandTransportMode.DataBindings.Add("EditValue", m_ViewObject, "InlandTransportMode", true, DataSourceUpdateMode.OnPropertyChanged);
            SetupComboBoxEdit(cboInlandTransportMode, m_ViewObject.AvailableTransportModes.Select(x => x.TransportModeDisplayValue));

            cboTransportTypeAtBorder.DataBindings.Add("EditValue", m_ViewObject, "TransportTypeAtBorder", true,
                                                      DataSourceUpdateMode.OnPropertyChanged);
            SetupComboBoxEdit(cboTransportTypeAtBorder, m_ViewObject.AvailableTransportTypes.Select(x => x.TransportTypeDisplayValue));

            cboBadge.DataBindings.Add("EditValue", m_ViewObject, "BadgeCode", true, DataSourceUpdateMode.OnPropertyChanged);
            SetupComboBoxEdit(cboBadge, m_ViewObject.AvailableBadgeCodes.Select(x => x.BadgeDisplayValue));
        }

        /// <summary>
        /// Each button edit pairs an OnValidation binding, which writes to the view object only
        /// when the control validates, with two binders for the same presenter lookup command: one
        /// fires on the ellipsis click and one on a lookup key press. The lambda reads the
        /// control's Text when the command runs, so the lookup sees what is typed at that moment.
        /// </summary>
        private void BindButtonEdits()
        {
            // Dispatch Country
            beDispatchCountry.DataBindings.Add("EditValue", m_ViewObject, "DispatchCountry", true, DataSourceUpdateMode.OnValidation);

            // Also bind the lookup command to the control
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.DispatchCountryLookupCommand, beDispatchCountry, x => beDispatchCountry.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.DispatchCountryLookupCommand, beDispatchCountry, x => beDispatchCountry.Text);

            // Destination Country
            // Add Data Binding as well as triggering the lookup command when clicking the ellipsis
            beDestinationCountry.DataBindings.Add("EditValue", m_ViewObject, "DestinationCountry", true, DataSourceUpdateMode.OnValidation);

            // Also bind the lookup command to the control
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.DestinationCountryLookupCommand, beDestinationCountry, x => beDestinationCountry.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.DestinationCountryLookupCommand, beDestinationCountry, x => beDestinationCountry.Text);

            // Invoice Currency
            beInvoiceCurrency.DataBindings.Add("EditValue", m_ViewObject, "InvoiceCurrency", true, DataSourceUpdateMode.OnValidation);

            // Also bind the lookup command to the control
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.InvoiceTotalCurrencyLookupCommand, beInvoiceCurrency, x => beInvoiceCurrency.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.InvoiceTotalCurrencyLookupCommand, beInvoiceCurrency, x => beInvoiceCurrency.Text);

            // Transport Country At Border
            beTransportCountryAtBorder.DataBindings.Add("EditValue", m_ViewObject, "TransportCountryAtBorder", true, DataSourceUpdateMode.OnValidation);
            
            ButtonEditButtonClickedCommandBinder
                .Bind(m_Presenter.BorderTransportCountryLookupCommand, beTransportCountryAtBorder, x => beTransportCountryAtBorder.Text);
            ButtonEditLookupKeyPressCommandBinder
                .Bind(m_Presenter.BorderTransportCountryLookupCommand, beTransportCountryAtBorder, x => beTransportCountryAtBorder.Text);

            // The three office fields follow the same pattern: a validation-time binding plus
            // click and key-press binders sharing one lookup command.
            beSupervisingOffice.DataBindings.Add("EditValue", m_ViewObject, "SupervisingOffice", true,
                                                    DataSourceUpdateMode.OnValidation);

            // Also bind the lookup command to the control
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.SupervisingOfficeLookupCommand, beSupervisingOffice, x => beSupervisingOffice.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.SupervisingOfficeLookupCommand, beSupervisingOffice, x => beSupervisingOffice.Text);

            bePresentationOffice.DataBindings.Add("EditValue", m_ViewObject, "PresentationOffice", true, DataSourceUpdateMode.OnValidation);

            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.PresentationOfficeLookupCommand, bePresentationOffice, x => bePresentationOffice.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.PresentationOfficeLookupCommand, bePresentationOffice, x => bePresentationOffice.Text);

            beCustomsOfficeOfExit.DataBindings.Add("EditValue", m_ViewObject, "OfficeOfExit", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.CustomsOfficeOfExitLookupCommand, beCustomsOfficeOfExit, x => beCustomsOfficeOfExit.Text);
            
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.CustomsOfficeOfExitLookupCommand, beCustomsOfficeOfExit, x => beCustomsOfficeOfExit.Text);
        }

        /// <summary>
        /// Removing the handler before adding it keeps exactly one DrawItem subscription if this
        /// runs more than once; a bare += would run the handler once per subscription.
        /// </summary>
        private void SetupDeclarationTypeComboBoxEdit()
        {
            foreach (var type in m_ViewObject.AvailableDeclarationTypes)
            {
                cboDeclarationType.Properties.Items.Add(type);
            }

            cboDeclarationType.DrawItem -= ComboBoxEdit1_DrawItem;
            cboDeclarationType.DrawItem += ComboBoxEdit1_DrawItem;
        }

        /// <summary>
        /// Items are appended in the order the sequence yields them, after any items already in the
        /// list.
        /// </summary>
        private void SetupComboBoxEdit(ComboBoxEdit comboBoxEdit, IEnumerable<string> availableItems)
        {
            foreach (var available in availableItems)
            {
                comboBoxEdit.Properties.Items.Add(available);
            }
        }

        /// <summary>
        /// Items that are not a DeclarationTypeViewObject, or are null, fail the property pattern
        /// and are drawn normally. For a bold item, a new Font is built from the current paint font
        /// with the Bold style, which keeps its family and size but replaces any other style.
        /// </summary>
        private void ComboBoxEdit1_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            var listBoxItem = e.Item as DeclarationTypeViewObject;
            if (listBoxItem is { IsBold: true })
            {
                var info = e.GetItemInfo() as DevExpress.XtraEditors.ViewInfo.BaseListBoxViewInfo.ItemInfo;
                if (info != null)
                {
                    info.PaintAppearance.Font = new Font(info.PaintAppearance.Font, FontStyle.Bold);
                }
            }
        }

        #endregion

        #region Masked/Custom Edits

        /// <summary>
        /// Regex masks restrict what can be typed: {0,2} accepts zero to two digits, {1} exactly
        /// one digit, {0,1} at most one digit, [A-Z0-9]{3} three uppercase letters or digits, and
        /// [A-Z]{1} one uppercase letter. IgnoreMaskBlank lets an editor be left empty, and turning
        /// ShowPlaceHolders off hides placeholder characters.
        /// </summary>
        private void SetCustomMasks()
        {
            cboTransportOnDepartureType.Properties.Mask.MaskType = MaskType.RegEx;
            cboTransportOnDepartureType.Properties.Mask.ShowPlaceHolders = false;
            cboTransportOnDepartureType.Properties.Mask.IgnoreMaskBlank = true;
            cboTransportOnDepartureType.Properties.Mask.EditMask = @"([0-9]{0,2})";

            cboTransportModeAtBorder.Properties.Mask.MaskType = MaskType.RegEx;
            cboTransportModeAtBorder.Properties.Mask.EditMask = @"([0-9]{1})";

            cboInlandTransportMode.Properties.Mask.MaskType = MaskType.RegEx;
            cboInlandTransportMode.Properties.Mask.EditMask = @"([0-9]{1})";

            cboNatureOfTransaction.Properties.Mask.MaskType = MaskType.RegEx;
            cboNatureOfTransaction.Properties.Mask.ShowPlaceHolders = false;
            cboNatureOfTransaction.Properties.Mask.IgnoreMaskBlank = true;
            cboNatureOfTransaction.Properties.Mask.EditMask = @"([0-9]{0,1})";

            cboSpecificCircumstanceIndicator.Properties.Mask.MaskType = MaskType.RegEx;
            cboSpecificCircumstanceIndicator.Properties.Mask.ShowPlaceHolders = false;
            cboSpecificCircumstanceIndicator.Properties.Mask.IgnoreMaskBlank = true;
            cboSpecificCircumstanceIndicator.Properties.Mask.EditMask = @"([A-Z0-9]{3})";

            cboTrptChgsMethodOfPayment.Properties.Mask.MaskType = MaskType.RegEx;
            cboTrptChgsMethodOfPayment.Properties.Mask.ShowPlaceHolders = false;
            cboTrptChgsMethodOfPayment.Properties.Mask.IgnoreMaskBlank = true;
            cboTrptChgsMethodOfPayment.Properties.Mask.EditMask = @"([A-Z]{1})";

            cboTransportTypeAtBorder.Properties.Mask.MaskType = MaskType.RegEx;
            cboTransportTypeAtBorder.Properties.Mask.ShowPlaceHolders = false;
            cboTransportTypeAtBorder.Properties.Mask.IgnoreMaskBlank = true;
            cboTransportTypeAtBorder.Properties.Mask.EditMask = @"([0-9]{0,2})";

            // cboBadge gets only the blank and placeholder flags; no MaskType or EditMask is set
            // for it here.
            cboBadge.Properties.Mask.ShowPlaceHolders = false;
            cboBadge.Properties.Mask.IgnoreMaskBlank = true;
        }

        /// <summary>
        /// Chooses how many leading characters of a combo's text to keep by matching the control's
        /// Name, so a combo whose name is not listed falls through to null. The branches that call
        /// SetValueToReturn also write the shortened text back into the control before returning
        /// it.
        /// </summary>
        private string SetComboBoxValueToReturn(ComboBoxEdit comboBoxEdit)
        {
            if (comboBoxEdit.Name.Equals("cboTransportOnDepartureType"))
            {
                // Keeps at most two characters: "10 xyz" gives "10", "7" gives "7", and empty text
                // gives an empty string without throwing.
                return comboBoxEdit.Text.Substring(0, comboBoxEdit.Name.Equals("cboTransportOnDepartureType",
                    StringComparison.CurrentCultureIgnoreCase) ? comboBoxEdit.Text.Length > 1 ? 2 : comboBoxEdit.Text.Length : 1);
            }
            if (comboBoxEdit.Name.Equals("cboSpecificCircumstanceIndicator"))
            {
                // Keeps at most three characters: "AB1 rest" gives "AB1", and "AB" stays "AB".
                return cboSpecificCircumstanceIndicator.Text = SetValueToReturn(cboSpecificCircumstanceIndicator, 0, 3);
            }
            if (comboBoxEdit.Name.Equals("cboTrptChgsMethodOfPayment"))
            {
                return cboTrptChgsMethodOfPayment.Text = SetValueToReturn(cboTrptChgsMethodOfPayment, 0, 1);
            }
            if (comboBoxEdit.Name.Equals("cboNatureOfTransaction"))
            {
                return cboNatureOfTransaction.Text = SetValueToReturn(cboNatureOfTransaction, 0, 1);
            }
            if (comboBoxEdit.Name.Equals("cboTransportModeAtBorder"))
            {
                return cboTransportModeAtBorder.Text = SetValueToReturn(cboTransportModeAtBorder, 0, 1);
            }
            if (comboBoxEdit.Name.Equals("cboInlandTransportMode"))
            {
                return cboInlandTransportMode.Text = SetValueToReturn(cboInlandTransportMode, 0, 1);
            }
            if (comboBoxEdit.Name.Equals("cboTransportTypeAtBorder"))
            {
                return comboBoxEdit.Text.Substring(0, comboBoxEdit.Name.Equals("cboTransportTypeAtBorder",
                    StringComparison.CurrentCultureIgnoreCase) ? comboBoxEdit.Text.Length > 1 ? 2 : comboBoxEdit.Text.Length : 1);
            }
            // Any combo not named above yields null.
            return null;
        }

        /// <summary>
        /// The length is clamped to what remains after startValue, so a short text comes back whole
        /// instead of throwing. For example, "X" with 0 and 3 gives Substring(0, min(3, 1)) = "X".
        /// A startValue larger than Text.Length gives a negative length and throws.
        /// </summary>
        private string SetValueToReturn(ComboBoxEdit comboBoxEdit, int startValue, int endValue)
        {
            return comboBoxEdit.Text.Substring(startValue, Math.Min(endValue, comboBoxEdit.Text.Length - startValue));
        }

        #endregion

        #region Unbinding

        /// <summary>
        /// Clears the data bindings on the header's combos, text edits and button edits. It then
        /// detaches both lookup binders from each of the seven button edits, so their clicks and
        /// key presses no longer run presenter commands.
        /// </summary>
        private void UnbindControls()
        {
            // Combo Edits
        
            cboBadge.DataBindings.Clear();
            
            // Text Edits

            txtTraderReference.DataBindings.Clear();

            // Combo Edits

            cboDeclarationType.DataBindings.Clear();

            // Text Edits

            txtTraderReference.DataBindings.Clear();


            txtTotalPackages.DataBindings.Clear();
            txtTransportOnDepartureId.DataBindings.Clear();
            txtBorderTransportTypeId.DataBindings.Clear();

            // Button Edits

            beDispatchCountry.DataBindings.Clear();
            beDestinationCountry.DataBindings.Clear();

            // Combo Edits

            cboTransportOnDepartureType.DataBindings.Clear();

            cboDeclarationType.DataBindings.Clear();

            cboBadge.DataBindings.Clear();

            cboRepresentativeStatus.DataBindings.Clear();
            cboSpecificCircumstanceIndicator.DataBindings.Clear();
            cboTrptChgsMethodOfPayment.DataBindings.Clear();
            beTransportCountryAtBorder.DataBindings.Clear();
            cboTransportModeAtBorder.DataBindings.Clear();
            cboNatureOfTransaction.DataBindings.Clear();
            cboInlandTransportMode.DataBindings.Clear();
            beInvoiceCurrency.DataBindings.Clear();
            txtWarehouse.DataBindings.Clear();
            txtInvoiceTotal.DataBindings.Clear();
            txtExchangeRate.DataBindings.Clear();
            txtInvoiceAmountInGbp.DataBindings.Clear();
            beTransportCountryAtBorder.DataBindings.Clear();
            txtAncilliaryCharges.DataBindings.Clear();
            txtTotalNetMass.DataBindings.Clear();
            bePresentationOffice.DataBindings.Clear();
            beCustomsOfficeOfExit.DataBindings.Clear();
            beSupervisingOffice.DataBindings.Clear();
            cboTransportTypeAtBorder.DataBindings.Clear();
            txtGrossMass.DataBindings.Clear();

            // Each button edit was given both a key-press binder and a click binder, so both are
            // removed, in either order.
            ButtonEditLookupKeyPressCommandBinder.Unbind(beDispatchCountry);
            ButtonEditButtonClickedCommandBinder.Unbind(beDispatchCountry);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beDestinationCountry);
            ButtonEditButtonClickedCommandBinder.Unbind(beDestinationCountry);

            ButtonEditButtonClickedCommandBinder.Unbind(beInvoiceCurrency);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beInvoiceCurrency);

            ButtonEditLookupKeyPressCommandBinder.Unbind(beTransportCountryAtBorder);
            ButtonEditButtonClickedCommandBinder.Unbind(beTransportCountryAtBorder);

            ButtonEditButtonClickedCommandBinder.Unbind(beCustomsOfficeOfExit);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beCustomsOfficeOfExit);
            ButtonEditButtonClickedCommandBinder.Unbind(beSupervisingOffice);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beSupervisingOffice);
            ButtonEditButtonClickedCommandBinder.Unbind(bePresentationOffice);
            ButtonEditLookupKeyPressCommandBinder.Unbind(bePresentationOffice);
        }

        #endregion

        #region OnEvent Handlers

        /// <summary>
        /// Only the first button (index 0) clears the combo; presses on other buttons are ignored.
        /// EditValue is set to an empty string, not to null.
        /// </summary>
        private void OnComboBoxButtonClicked(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index != 0)
            {
                return;
            }

            var comboBoxEdit = sender as ComboBoxEdit;
            if (comboBoxEdit == null)
            {
                return;
            }

            comboBoxEdit.EditValue = string.Empty;
        }

        /// <summary>
        /// Trims the declaration type text to its first three characters, so "ABC extra" becomes
        /// "ABC". Text shorter than three characters is left as typed, and a three-character text
        /// maps to itself, so applying this again changes nothing.
        /// </summary>
        private void OnDeclarationTypeChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(cboDeclarationType.Text) && cboDeclarationType.Text.Length >= 3)
            {
                cboDeclarationType.Text = cboDeclarationType.Text.Substring(0, 3);
            }
        }

        #endregion
    }
}
