#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
using CYRETIX.Sequoia.Controls.WinForms.PartyControl;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration.Simplified
{
    partial class CdsImportSimplifiedDeclarationHeaderView
    {
        #region Value Build Up
        private void BindValueBuildUpControls()
        {
            if (m_ViewObject.ValueBuildUp == null) return;
            UnbindValueBuildUpControls();
            txtAirTransportCosts.DataBindings.Add("EditValue", m_ViewObject.ValueBuildUp, "AirTransportCosts", true, DataSourceUpdateMode.OnValidation);
            txtAirTransportCostsCode.DataBindings.Add("EditValue", m_ViewObject.ValueBuildUp, "AirTransportCostsCode", true, DataSourceUpdateMode.OnValidation);
            txtTransportCostCurrency.DataBindings.Add("EditValue", m_ViewObject.ValueBuildUp, "TransportCostsCurrency", true, DataSourceUpdateMode.OnValidation);
            txtTransportCosts.DataBindings.Add("EditValue", m_ViewObject.ValueBuildUp, "TransportCostsAmount", true, DataSourceUpdateMode.OnValidation);
            txtTransportCostsCode.DataBindings.Add("EditValue", m_ViewObject.ValueBuildUp, "TransportCostsCode", true, DataSourceUpdateMode.OnValidation);
            txtAllowableDiscountAmount.DataBindings.Add("EditValue", m_ViewObject.ValueBuildUp, "AllowableDiscountAmount", true, DataSourceUpdateMode.OnValidation);
            txtAllowableDiscountAmountCode.DataBindings.Add("EditValue", m_ViewObject.ValueBuildUp, "AllowableDiscountAmountCode", true, DataSourceUpdateMode.OnValidation);
            txtAllowableDiscountPercentage.DataBindings.Add("EditValue", m_ViewObject.ValueBuildUp, "AllowableDiscountPercentage", true, DataSourceUpdateMode.OnValidation);
            txtAllowableDiscountPercentageCode.DataBindings.Add("EditValue", m_ViewObject.ValueBuildUp, "AllowableDiscountPercentageCode", true, DataSourceUpdateMode.OnValidation);
            txtTotalFreightCharges.DataBindings.Add("EditValue", m_ViewObject.ValueBuildUp, "TotalFreightCharges", true, DataSourceUpdateMode.OnValidation);
            txtInsurance.DataBindings.Add("EditValue", m_ViewObject.ValueBuildUp, "InsuranceAmount", true, DataSourceUpdateMode.OnValidation);
            txtInsuranceCode.DataBindings.Add("EditValue", m_ViewObject.ValueBuildUp, "InsuranceAmountCode", true, DataSourceUpdateMode.OnValidation);
            txtOtherCharges.DataBindings.Add("EditValue", m_ViewObject.ValueBuildUp, "OtherChargesAmount", true, DataSourceUpdateMode.OnValidation);
            txtOtherChargesCode.DataBindings.Add("EditValue", m_ViewObject.ValueBuildUp, "OtherChargesAmountCode", true, DataSourceUpdateMode.OnValidation);
            txtVatAdjustment.DataBindings.Add("EditValue", m_ViewObject.ValueBuildUp, "VatAdjustmentAmount", true, DataSourceUpdateMode.OnValidation);
            txtVatAdjustmentCode.DataBindings.Add("EditValue", m_ViewObject.ValueBuildUp, "VatAdjustmentAmountCode", true, DataSourceUpdateMode.OnValidation);

            beTotalFreightChargesCurr.DataBindings.Add("EditValue", m_ViewObject.ValueBuildUp, "TotalFreightChargesCurrency", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind<string>(m_Presenter.TotalFreightChargesCurrencyLookupCommand, beTotalFreightChargesCurr, x => beTotalFreightChargesCurr.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind<string>(m_Presenter.TotalFreightChargesCurrencyLookupCommand, beTotalFreightChargesCurr, x => beTotalFreightChargesCurr.Text);

            beAllowableDiscountCurr.DataBindings.Add("EditValue", m_ViewObject.ValueBuildUp, "AllowableDiscountCurrency", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind<string>(m_Presenter.AllowableDiscountCurrencyLookupCommand, beAllowableDiscountCurr, x => beAllowableDiscountCurr.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind<string>(m_Presenter.AllowableDiscountCurrencyLookupCommand, beAllowableDiscountCurr, x => beAllowableDiscountCurr.Text);

            beInsuranceCurr.DataBindings.Add("EditValue", m_ViewObject.ValueBuildUp, "InsuranceCurrency", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind<string>(m_Presenter.InsuranceCurrencyLookupCommand, beInsuranceCurr, x => beInsuranceCurr.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind<string>(m_Presenter.InsuranceCurrencyLookupCommand, beInsuranceCurr, x => beInsuranceCurr.Text);

            beOtherChargesCurr.DataBindings.Add("EditValue", m_ViewObject.ValueBuildUp, "OtherChargesCurrency", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind<string>(m_Presenter.OtherChargesCurrencyLookupCommand, beOtherChargesCurr, x => beOtherChargesCurr.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind<string>(m_Presenter.OtherChargesCurrencyLookupCommand, beOtherChargesCurr, x => beOtherChargesCurr.Text);

            beVatAdjustmentCurr.DataBindings.Add("EditValue", m_ViewObject.ValueBuildUp, "VatAdjustmentCurrency", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind<string>(m_Presenter.VatAdjustmentCurrencyLookupCommand, beVatAdjustmentCurr, x => beVatAdjustmentCurr.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind<string>(m_Presenter.VatAdjustmentCurrencyLookupCommand, beVatAdjustmentCurr, x => beVatAdjustmentCurr.Text);

            lueFreightApportionment.DataBindings.Add("EditValue", m_ViewObject.ValueBuildUp, "SelectedApportionmentMode", false, DataSourceUpdateMode.OnPropertyChanged);
            SetupLookupEdit(lueFreightApportionment, m_ViewObject.ValueBuildUp.ApportionmentModes, "DisplayValue", "Mode of Apportionment");

            beAirportOfLoading.DataBindings.Add("EditValue", m_ViewObject.ValueBuildUp, "AirportOfLoading", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind<string>(m_Presenter.AirportOfLoadingLookupCommand, beAirportOfLoading, x => beAirportOfLoading.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind<string>(m_Presenter.AirportOfLoadingLookupCommand, beAirportOfLoading, x => beAirportOfLoading.Text);
        }

        private void UnbindValueBuildUpControls()
        {
            beAirportOfLoading.DataBindings.Clear();
            txtAirTransportCosts.DataBindings.Clear();
            txtAirTransportCostsCode.DataBindings.Clear();
            beTotalFreightChargesCurr.DataBindings.Clear();
            txtTotalFreightCharges.DataBindings.Clear();
            txtTransportCostCurrency.DataBindings.Clear();
            txtTransportCosts.DataBindings.Clear();
            txtTransportCostsCode.DataBindings.Clear();
            beAllowableDiscountCurr.DataBindings.Clear();
            txtAllowableDiscountAmount.DataBindings.Clear();
            txtAllowableDiscountAmountCode.DataBindings.Clear();
            txtAllowableDiscountPercentage.DataBindings.Clear();
            txtAllowableDiscountPercentageCode.DataBindings.Clear();
            beInsuranceCurr.DataBindings.Clear();
            txtInsurance.DataBindings.Clear();
            txtInsuranceCode.DataBindings.Clear();
            beOtherChargesCurr.DataBindings.Clear();
            txtOtherCharges.DataBindings.Clear();
            txtOtherChargesCode.DataBindings.Clear();
            beVatAdjustmentCurr.DataBindings.Clear();
            txtVatAdjustment.DataBindings.Clear();
            txtVatAdjustmentCode.DataBindings.Clear();
            lueFreightApportionment.DataBindings.Clear();
            beAirportOfLoading.DataBindings.Clear();
        }
        #endregion

        public void SetFiscalReferenceListControl(IExpandableListControllerView fiscalReferenceView)
        {
            m_FiscalReferenceView = fiscalReferenceView;
            m_FiscalReferenceView.CollapsedHeight = pnlFiscalReferencesPlaceHolder.Size.Height;
            m_FiscalReferenceView.ExpandedHeight = 200;
            m_FiscalReferenceView.ControlExpanded += OnExpandingListExpanded;
            var control = (Control)m_FiscalReferenceView;
            control.Location = pnlFiscalReferencesPlaceHolder.Location;
            control.Size = pnlFiscalReferencesPlaceHolder.Size;
            control.TabIndex = 80;
            Controls.Add(control);
            control.BringToFront();
        }

        public void SetAdditionalInformationListControl(IExpandableListControllerView additionalInformationView)
        {
            m_AdditionalInformationView = additionalInformationView;
            m_AdditionalInformationView.CollapsedHeight = pnlAdditionalInformaionPlaceHolder.Size.Height;
            m_AdditionalInformationView.ExpandedHeight = 200;
            m_AdditionalInformationView.ControlExpanded += OnExpandingListExpanded;
            var control = (Control)m_AdditionalInformationView;
            control.Location = pnlAdditionalInformaionPlaceHolder.Location;
            control.Size = pnlAdditionalInformaionPlaceHolder.Size;
            control.TabIndex = 60;
            Controls.Add(control);
            control.BringToFront();
        }

        public void SetGuaranteesListControl(IExpandableListControllerView guaranteesView)
        {
            m_GuaranteesView = guaranteesView;
            m_GuaranteesView.CollapsedHeight = pnlGuaranteesPlaceHolder.Size.Height;
            m_GuaranteesView.ExpandedHeight = 200;
            m_GuaranteesView.ControlExpanded += OnExpandingListExpanded;
            var control = (Control)m_GuaranteesView;
            control.Location = pnlGuaranteesPlaceHolder.Location;
            control.Size = pnlGuaranteesPlaceHolder.Size;
            control.TabIndex = 80;
            Controls.Add(control);
            control.BringToFront();
        }

        public void SetPreviousDocumentListControl(IExpandableListControllerView previousDocumentsView)
        {
            m_PreviousDocumentsView = previousDocumentsView;
            m_PreviousDocumentsView.CollapsedHeight = pnlSimplifiedDeclarationPreviousDocumentsPlaceHolder.Size.Height;
            m_PreviousDocumentsView.ExpandedHeight = 200;
            m_PreviousDocumentsView.ControlExpanded += OnExpandingListExpanded;
            var control = (Control)m_PreviousDocumentsView;
            control.Location = pnlSimplifiedDeclarationPreviousDocumentsPlaceHolder.Location;
            control.Size = pnlSimplifiedDeclarationPreviousDocumentsPlaceHolder.Size;
            control.TabIndex = 70;
            Controls.Add(control);
            control.BringToFront();
        }

        public void SetSupplyChainActorListControl(IExpandableListControllerView supplyChainActorsView)
        {
            m_SupplyChainActorsView = supplyChainActorsView;
            m_SupplyChainActorsView.CollapsedHeight = pnlSupplyChainActorsPlaceHolder.Size.Height;
            m_SupplyChainActorsView.ExpandedHeight = 200;
            m_SupplyChainActorsView.ControlExpanded += OnExpandingListExpanded;
            var control = (Control)m_SupplyChainActorsView;
            control.Location = pnlSupplyChainActorsPlaceHolder.Location;
            control.Size = pnlSupplyChainActorsPlaceHolder.Size;
            control.TabIndex = 50;
            Controls.Add(control);
            control.BringToFront();
        }

        public void SetOtherAdditionsAndDeductionsListControl(IExpandableListControllerView otherAdditionsAndDeductionsView)
        {
            m_OtherAdditionsAndDeductionsView = otherAdditionsAndDeductionsView;
            m_OtherAdditionsAndDeductionsView.CollapsedHeight = pnlOtherAdditionsAndDeductionsPlaceholder.Size.Height;
            m_OtherAdditionsAndDeductionsView.ExpandedHeight = 200;
            m_OtherAdditionsAndDeductionsView.ControlExpanded += OnExpandingListExpanded;
            var control = (Control)m_OtherAdditionsAndDeductionsView;
            control.Location = pnlOtherAdditionsAndDeductionsPlaceholder.Location;
            control.Size = pnlOtherAdditionsAndDeductionsPlaceholder.Size;
            control.TabIndex = 20;
            pnlVbu.Controls.Add(control);
            control.BringToFront();
        }
        public void SetAuthorisationHolderControl(IExpandableListControllerView authorisationHoldersView)
        {
            m_AuthorisationHoldersView = authorisationHoldersView;
            m_AuthorisationHoldersView.CollapsedHeight = pnlAuthorisationHoldersPlaceHolder.Size.Height;
            m_AuthorisationHoldersView.ExpandedHeight = 200;
            m_AuthorisationHoldersView.ControlExpanded += OnExpandingListExpanded;
            var control = (Control)m_AuthorisationHoldersView;
            control.Location = pnlAuthorisationHoldersPlaceHolder.Location;
            control.Size = pnlAuthorisationHoldersPlaceHolder.Size;
            control.TabIndex = 30;
            Controls.Add(control);
            control.BringToFront();
        }

        public void SetContainerControl(IExpandableListControllerView containersView)
        {
            m_ContainersView = containersView;
            m_ContainersView.CollapsedHeight = pnlContainersPlaceHolder.Size.Height;
            m_ContainersView.ExpandedHeight = 200;
            m_ContainersView.ControlExpanded += OnExpandingListExpanded;
            var control = (Control)m_ContainersView;
            control.Location = pnlContainersPlaceHolder.Location;
            control.Size = pnlContainersPlaceHolder.Size;
            control.TabIndex = 40;
            Controls.Add(control);
            control.BringToFront();
        }

        private void OnExpandingListExpanded(object sender, ControlExpandedEventArgs args)
        {
            if (sender != m_FiscalReferenceView) m_FiscalReferenceView.CollapseViewIfExpanded();
            if (sender != m_GuaranteesView) m_GuaranteesView.CollapseViewIfExpanded();
            if (sender != m_PreviousDocumentsView) m_PreviousDocumentsView.CollapseViewIfExpanded();
            if (sender != m_SupplyChainActorsView) m_SupplyChainActorsView.CollapseViewIfExpanded();
            if (sender != m_OtherAdditionsAndDeductionsView) m_OtherAdditionsAndDeductionsView.CollapseViewIfExpanded();
            if (sender != m_ContainersView) m_ContainersView.CollapseViewIfExpanded();
            if (sender != m_AuthorisationHoldersView) m_AuthorisationHoldersView.CollapseViewIfExpanded();
            if (sender != m_AdditionalInformationView) m_AdditionalInformationView.CollapseViewIfExpanded();
        }

        /// <summary>
        /// This method is called to unbind controls and clean up any memory consuming objects.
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
        /// Sets all controls Editable state to true or false
        /// </summary>
        /// <param name="isEditable">True when editing, false to set to readonly</param>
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

        private void SetLabelCaption(Control control, IDictionary<string, string> dataElementNames)
        {
            if (control is TableLayoutPanel || control is Panel)
            {
                SetLabelCaptions(control.Controls, dataElementNames);
                return;
            }

            var label = control as Label;
            if (label != null)
            {
                var labelCaption = GetNewLabelCaption(label.Tag as string, dataElementNames);
                if (!string.IsNullOrEmpty(labelCaption))
                {
                    label.Text = labelCaption;
                }
                return;
            }

            var labelControl = control as LabelControl;
            if (labelControl != null)
            {
                var labelCaption = GetNewLabelCaption(labelControl.Tag as string, dataElementNames);
                if (!string.IsNullOrEmpty(labelCaption))
                {
                    labelControl.Text = labelCaption;
                }
            }
        }

        private string GetNewLabelCaption(string controlTag, IDictionary<string, string> dataElementNames)
        {
            if (string.IsNullOrEmpty(controlTag))
            {
                return null;
            }

            string dataElementLabel;
            if (dataElementNames.TryGetValue(controlTag, out dataElementLabel))
            {
                return dataElementLabel;
            }

            return null;
        }

        private void ToggleControlsReadOnly(Control.ControlCollection controls, bool isEditable)
        {
            foreach (Control control in controls)
            {
                ToggleControlReadOnly(control, isEditable);
            }
        }

        private void ToggleControlReadOnly(Control control, bool isEditable)
        {
            if (control is TableLayoutPanel || control is Panel)
            {
                ToggleControlsReadOnly(control.Controls, isEditable);
                return;
            }

            var baseEdit = control as BaseEdit;
            if (baseEdit != null)
            {
                baseEdit.Enabled = isEditable;
            }

            var button = control as SimpleButton;
            if (button != null)
            {
                button.Enabled = isEditable;
            }
        }

        #region Presenter wiring

        public void SetPresenter(ICdsImportSimplifiedDeclarationHeaderPresenter presenter)
        {
            m_Presenter = presenter;
        }

        public void SetExporterControl(object control)
        {
            var typedControl = (PartyControl)control;
            typedControl.IsCaptionBold = false;
            typedControl.OverrideWidthOfPartyDescriptionColumn(130);
            edcExporter.SetHostedControl(typedControl);
        }

        public void SetImporterControl(object control)
        {
            var typedControl = (PartyControl)control;
            typedControl.IsCaptionBold = false;
            typedControl.OverrideWidthOfPartyDescriptionColumn(130);
            edcImporter.SetHostedControl(typedControl);
        }

        public void SetDeclarantControl(object control)
        {
            var typedControl = (PartyControl)control;
            typedControl.IsCaptionBold = false;
            typedControl.OverrideWidthOfPartyDescriptionColumn(130);
            edcDeclarant.SetHostedControl(typedControl);
        }

        public void SetRepresentativeControl(object control)
        {
            var typedControl = (PartyControl)control;
            typedControl.IsCaptionBold = false;
            typedControl.OverrideWidthOfPartyDescriptionColumn(120);
            edcRepresentative.SetHostedControl(typedControl);
        }

        public void SetGoodsLocationControl(object control)
        {
            var typedControl = (DeclarationControls.GoodsLocationControl.IGoodsLocationView)control;
            edcGoodsLocation.SetHostedControl(typedControl);
        }

        #endregion

        #region Event Handlers
        private void OnTextboxValidating(object sender, CancelEventArgs e)
        {
            var textbox = sender as TextboxCore;
            if (textbox != null && string.IsNullOrEmpty(textbox.Text))
            {
                ((BaseEdit)textbox).EditValue = null;
            }
        }

        private void OnComboBoxButtonClicked(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index != 0)
                return;

            var comboBox = sender as ComboBoxEdit;
            if (comboBox != null)
            {
                comboBox.EditValue = string.Empty;
            }
        }

        private void OnDeclarationTypeChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(cboDeclarationType.Text) && cboDeclarationType.Text.Length >= 3)
            {
                cboDeclarationType.Text = cboDeclarationType.Text.Substring(0, 3);
            }
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            ShowPopup(sender, e);
        }

        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            ShowPopup(sender, e);
        }
        #endregion
    }
}
#pragma warning restore 1591
