namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.ViewObjects;
    using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
    using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;

    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Repository;

    using ButtonEditCore = CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore;
    using TextboxCore = CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore;
    using FormatType = DevExpress.Utils.FormatType;

    /// <summary>
    /// Combined Declaration Type View
    /// </summary>
    public partial class StockDeclarationCombinedDeclarationTypeView : UserControl, IStockDeclarationCombinedDeclarationTypeView
    {
        #region Constants
        /// <summary>
        /// Constant value for the drop-down height to allow 12 columns to be shown.
        /// </summary>
        private const int DropDownSizeToShowFullData = 170;

        /// <summary>
        /// Constant value for the drop-down width to allow columns to be shown.
        /// </summary>
        private const int DropDownSizeWidthShowFullData = 500;

        /// <summary>
        /// Constant value for defining the default expanded height for the OAD expandable panel
        /// </summary>
        private const int DefaultExpandedHeight = 200;
        #endregion

        #region Private Fields
        /// <summary>
        /// Contains the view object
        /// </summary>
        private StockDeclarationCombinedDeclarationTypeViewObject m_ViewObject;

        /// <summary>
        /// Contains the presenter that controls this view
        /// </summary>
        private IStockDeclarationCombinedDeclarationTypePresenter m_Presenter;

        /// <summary>
        /// View containing the OtherAdditionAndDeductionList
        /// </summary>
        private IExpandableListControllerView m_OtherAdditionsAndDeductionsView;
        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Constructor call initialise component.
        /// </summary>
        public StockDeclarationCombinedDeclarationTypeView()
        {
            InitializeComponent();
        }
        #endregion

        #region IStockDeclarationCombinedDeclarationTypeView Members

        /// <summary>
        /// This method sets the presenter object for use with this view
        /// </summary>
        /// <param name="presenter">
        /// Presenter object to be used.
        /// </param>
        public void SetPresenter(IStockDeclarationCombinedDeclarationTypePresenter presenter)
        {
            m_Presenter = presenter;
        }

        /// <summary>
        /// This method allows data to also be bound to respective controls
        /// </summary>
        /// <param name="stockDeclarationViewObject">
        /// View object containing information to be used by this view.
        /// </param>
        public void SetBindingSource(StockDeclarationCombinedDeclarationTypeViewObject stockDeclarationViewObject)
        {
            // Store the viewObject for use by the event responders below.
            m_ViewObject = stockDeclarationViewObject;

            // Clear the existing databinding, otherwise you'll get an error
            // about existing bindings.
            UnbindControls();

            // Databind the controls to the properties
            BindSimpleControls();

            // Bind/rebind the ButtonEdits.
            BindButtonEditControls();

            // Bind the combo edit controls
            BindComboEditControls();

            // Bind the look up edit controls
            BindLookupEdit();

            // Set the custom mask for ButtonEdit and TextEdit controls
            SetCustomMasks();
        }

        /// <summary>
        /// Sets the other additions and deduction list control
        /// </summary>
        /// <param name="otherAdditionsAndDeductionsView">
        /// The other additions and deduction view.
        /// </param>
        public void SetOtherAdditionsAndDeductionsListControl(IExpandableListControllerView otherAdditionsAndDeductionsView)
        {
            m_OtherAdditionsAndDeductionsView = otherAdditionsAndDeductionsView;

            // Set the control default sizes
            m_OtherAdditionsAndDeductionsView.CollapsedHeight = pnlOtherAdditionsAndDeductionsPlaceholder.Size.Height;
            m_OtherAdditionsAndDeductionsView.ExpandedHeight = DefaultExpandedHeight;

            // Register the events we want to respond to
            m_OtherAdditionsAndDeductionsView.ControlExpanded += OnExpandingListExpanded;

            // Make the list control the same size as the space we have available:
            (m_OtherAdditionsAndDeductionsView as Control).Location = pnlOtherAdditionsAndDeductionsPlaceholder.Location;
            (m_OtherAdditionsAndDeductionsView as Control).Size = pnlOtherAdditionsAndDeductionsPlaceholder.Size;
            (m_OtherAdditionsAndDeductionsView as Control).TabIndex = 20;

            // Replace the placeholder with the actual controls we need
            pnlVbu.Controls.Add(m_OtherAdditionsAndDeductionsView as Control);
            (m_OtherAdditionsAndDeductionsView as Control).BringToFront();
        }

        /// <summary>
        /// Handle the OnExpandingListExpanded event
        /// </summary>
        /// <param name="sender">
        /// The sender object
        /// </param>
        /// <param name="args">
        /// The args detailing the event
        /// </param>
        private void OnExpandingListExpanded(object sender, ControlExpandedEventArgs args)
        {
            // If another list is expanded we want to collapse this one.
            if (sender != m_OtherAdditionsAndDeductionsView)
            {
                m_OtherAdditionsAndDeductionsView.CollapseViewIfExpanded();
            }
        }

        /// <summary>
        /// Host view informing us that it has closed
        /// </summary>
        public void HostClosed()
        {
            UnbindButtonEdits();
            UnbindControls();
            UnbindLookupEdits();

            // Un,egister the event handlers we had setup.
            m_OtherAdditionsAndDeductionsView.ControlExpanded -= OnExpandingListExpanded;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Call to databind the combo edit controls.
        /// </summary>
        private void BindComboEditControls()
        {
            cboNatureOfTransaction.DataBindings.Clear();
            cboTransportModeAtBorder.DataBindings.Clear();
            cboRepresentativeStatus.DataBindings.Clear();

            cboNatureOfTransaction.DataBindings.Add("EditValue", m_ViewObject, "NatureOfTransaction", true, DataSourceUpdateMode.OnPropertyChanged);
            var natureOfTransactionsToDisplay = m_ViewObject.AvilableNatureOfTransactions.Select(x => x.NatureOfTransactionToDisplay);
            SetupComboBoxEdit(cboNatureOfTransaction, natureOfTransactionsToDisplay);

            cboTransportModeAtBorder.DataBindings.Add("EditValue", m_ViewObject, "BorderTransportMode", true, DataSourceUpdateMode.OnPropertyChanged);
            var transportModeToDisplay = m_ViewObject.AvailableBorderTransportModes.Select(x => x.TransportModeDisplayValue);
            SetupComboBoxEdit(cboTransportModeAtBorder, transportModeToDisplay);

            cboRepresentativeStatus.DataBindings.Add("EditValue", m_ViewObject, "RepresentationDisplayValue", false, DataSourceUpdateMode.OnPropertyChanged);
            var representationToDisplay = m_ViewObject.AvailableRepresentations.Select(x => x.RepresentationDisplayValue);
            SetupComboBoxEdit(cboRepresentativeStatus, representationToDisplay);
        }

        /// <summary>
        /// Setup up the combo box edit providing a list of items to display in the drop down list
        /// </summary>
        /// <param name="comboBoxEdit">
        /// The combo box edit that will be used
        /// </param>
        /// <param name="availableItems">
        /// The available items to be displayed
        /// </param>
        private void SetupComboBoxEdit(ComboBoxEdit comboBoxEdit, IEnumerable<string> availableItems)
        {
            comboBoxEdit.Properties.Items.Clear();

            // Go through the available items and add them to the list
            foreach (var item in availableItems)
            {
                comboBoxEdit.Properties.Items.Add(item);
            }
        }

        /// <summary>
        /// Call to databond up the look up edit controls
        /// </summary>
        private void BindLookupEdit()
        {
            // Unbind any existing look up data bindings
            UnbindLookupEdits();

            // Bind the apportioned by code.
            lueFreightApportionment.DataBindings.Add("EditValue", m_ViewObject, "SelectedApportionmentMode", false, DataSourceUpdateMode.OnPropertyChanged);

            SetupLookupEdit(
                lueFreightApportionment, 
                m_ViewObject.AvailableApportionmentModes, 
                "DisplayValue", 
                "Mode of Apportionment");
        }

        /// <summary>
        /// Setup the look up edit providing the look up edit with a set of data source and a display value to show in the list
        /// </summary>
        /// <param name="lookUpEdit">
        /// The look up edit that will be used.
        /// </param>
        /// <param name="dataSource">
        /// The data source that contains the object that will be used to populate the table.
        /// </param>
        /// <param name="displayPropertyName">
        /// The name of the property that will be displayed in the grid row.
        /// </param>
        /// <param name="lookupColumnCaption">
        /// The the name of the column caption.
        /// </param>
        private void SetupLookupEdit(LookUpEdit lookUpEdit, object dataSource, string displayPropertyName, string lookupColumnCaption)
        {
            lookUpEdit.Properties.DataSource = dataSource;
            lookUpEdit.Properties.Columns.Clear();
            lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo(displayPropertyName, lookupColumnCaption));
        }

        /// <summary>
        /// Call to databind the button edit controls
        /// </summary>
        private void BindButtonEditControls()
        {
            // Unbind any existing button edit data bindings
            UnbindButtonEdits();

            // Bind the dispatch country code.
            beDispatchCountry.DataBindings.Add("EditValue", m_ViewObject, "DispatchCountry", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.DispatchCountryLookupCommand, beDispatchCountry, x => beDispatchCountry.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.DispatchCountryLookupCommand, beDispatchCountry, x => beDispatchCountry.Text);

            // Bind the Currency Traded in Code
            beInvoiceCurrency.DataBindings.Add("EditValue", m_ViewObject, "InvoiceCurrency", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.InvoiceTotalCurrencyLookupCommand, beInvoiceCurrency, x => beInvoiceCurrency.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.InvoiceTotalCurrencyLookupCommand, beInvoiceCurrency, x => beInvoiceCurrency.Text);

            // Bind the Delivery Term.
            beDeliveryTerms.DataBindings.Add("EditValue", m_ViewObject, "DeliveryTerms", true, DataSourceUpdateMode.OnValidation);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.DeliveryTermLookupCommand, beDeliveryTerms, x => beDeliveryTerms.Text);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.DeliveryTermLookupCommand, beDeliveryTerms, x => beDeliveryTerms.Text);

            // Bind the Delivery Term UNLocode.
            beDeliveryTermUnLocode.DataBindings.Add("EditValue", m_ViewObject, "DeliveryTermsLocode", true, DataSourceUpdateMode.OnValidation);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.DeliveryTermUnLocodeLookupCommand, beDeliveryTermUnLocode, x => beDeliveryTermUnLocode.Text);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.DeliveryTermUnLocodeLookupCommand, beDeliveryTermUnLocode, x => beDeliveryTermUnLocode.Text);

            // Bind the border trans country code
            beTransportCountryAtBorder.DataBindings.Add("EditValue", m_ViewObject, "BorderTransportCountry", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.BorderTransportCountryLookupCommand, beTransportCountryAtBorder, x => beTransportCountryAtBorder.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.BorderTransportCountryLookupCommand, beTransportCountryAtBorder, x => beTransportCountryAtBorder.Text);

            // Bind the airportOfLoading
            beAirportOfLoading.DataBindings.Add("EditValue", m_ViewObject, "AirportOfLoading", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.AirportOfLoadingLookupCommand, beAirportOfLoading, x => beAirportOfLoading.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.AirportOfLoadingLookupCommand, beAirportOfLoading, x => beAirportOfLoading.Text);

            // Bind the transport costs currency
            beTotalFreightChargesCurr.DataBindings.Add("EditValue", m_ViewObject, "TotalFreightChargesCurrency", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.TotalFreightChargesCurrencyLookupCommand, beTotalFreightChargesCurr, x => beTotalFreightChargesCurr.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.TotalFreightChargesCurrencyLookupCommand, beTotalFreightChargesCurr, x => beTotalFreightChargesCurr.Text);

            // Bind the apportionment currency
            beAllowableDiscountCurr.DataBindings.Add("EditValue", m_ViewObject, "AllowableDiscountCurrency", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.AllowableDiscountCurrencyLookupCommand, beAllowableDiscountCurr, x => beAllowableDiscountCurr.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.AllowableDiscountCurrencyLookupCommand, beAllowableDiscountCurr, x => beAllowableDiscountCurr.Text);

            // Bind the insurance currency
            beInsuranceCurr.DataBindings.Add("EditValue", m_ViewObject, "InsuranceCurrency", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.InsuranceCurrencyLookupCommand, beInsuranceCurr, x => beInsuranceCurr.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.InsuranceCurrencyLookupCommand, beInsuranceCurr, x => beInsuranceCurr.Text);

            // Bind the other charges currency
            beOtherChargesCurr.DataBindings.Add("EditValue", m_ViewObject, "OtherChargesCurrency", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.OtherChargesCurrencyLookupCommand, beOtherChargesCurr, x => beOtherChargesCurr.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.OtherChargesCurrencyLookupCommand, beOtherChargesCurr, x => beOtherChargesCurr.Text);

            // Bind the the vat adjustment currency
            beVatAdjustmentCurr.DataBindings.Add("EditValue", m_ViewObject, "VatAdjustmentCurrency", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.VatAdjustmentCurrencyLookupCommand, beVatAdjustmentCurr, x => beVatAdjustmentCurr.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.VatAdjustmentCurrencyLookupCommand, beVatAdjustmentCurr, x => beVatAdjustmentCurr.Text);

            // Bind the exporter lookup.
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.ExporterLookupCommand, beExporter, x => new LookupExporterAccountArgs(x.EditValue as string, false));
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.ExporterLookupCommand, beExporter, x => new LookupExporterAccountArgs(x.EditValue as string, true));
        }

        /// <summary>
        /// Call to databind all of the simple text edit bindings
        /// </summary>
        private void BindSimpleControls()
        {
            // Bind the MRN
            txtMrn.DataBindings.Add("EditValue", m_ViewObject, "MovementReferenceNumber", true, DataSourceUpdateMode.OnValidation);

            // Bind the DUCR
            txtDucr.DataBindings.Add("EditValue", m_ViewObject, "DeclarationUcr", true, DataSourceUpdateMode.OnValidation);

            // Bind the Trader Reference
            txtTraderReference.DataBindings.Add("EditValue", m_ViewObject, "TraderReference", true, DataSourceUpdateMode.OnValidation);

            // Bind the InvoiceTotal
            txtInvoiceTotal.DataBindings.Add("EditValue", m_ViewObject, "InvoiceTotal", true, DataSourceUpdateMode.OnValidation);

            // Bind the delivery location
            txtDeliveryTermCtryLocation.DataBindings.Add("EditValue", m_ViewObject, "DeliveryTermsLocation", true, DataSourceUpdateMode.OnValidation);

            // Bind the taransport costs
            txtAirTransportCosts.DataBindings.Add("EditValue", m_ViewObject, "AirTransportCosts", true, DataSourceUpdateMode.OnValidation);

            // Bind the transport cost code
            txtAirTransportCostsCode.DataBindings.Add("EditValue", m_ViewObject, "AirTransportCostsCode", true, DataSourceUpdateMode.OnValidation);

            // Bind the freight charges
            txtTotalFreightCharges.DataBindings.Add("EditValue", m_ViewObject, "TotalFreightCharges", true, DataSourceUpdateMode.OnValidation);

            // Bind the transport costs currency
            txtTransportCostCurrency.DataBindings.Add("EditValue", m_ViewObject, "TransportCostsCurrency", true, DataSourceUpdateMode.OnValidation);

            // Bind the transport costs
            txtTransportCosts.DataBindings.Add("EditValue", m_ViewObject, "TransportCostsAmount", true, DataSourceUpdateMode.OnValidation);

            // Bind the transport costs curr
            txtTransportCostsCode.DataBindings.Add("EditValue", m_ViewObject, "TransportCostsCode", true, DataSourceUpdateMode.OnValidation);

            // Bind the allowable discount
            txtAllowableDiscountAmount.DataBindings.Add("EditValue", m_ViewObject, "AllowableDiscountAmount", true, DataSourceUpdateMode.OnValidation);

            // Bind the allowable discount code
            txtAllowableDiscountAmountCode.DataBindings.Add("EditValue", m_ViewObject, "AllowableDiscountAmountCode", true, DataSourceUpdateMode.OnValidation);

            // Bind the allowable discount percentage
            txtAllowableDiscountPercentage.DataBindings.Add("EditValue", m_ViewObject, "AllowableDiscountPercentage", true, DataSourceUpdateMode.OnValidation);

            // Bind the allowable discount percentage code
            txtAllowableDiscountPercentageCode.DataBindings.Add("EditValue", m_ViewObject, "AllowableDiscountPercentageCode", true, DataSourceUpdateMode.OnValidation);

            // Bind the insurance
            txtInsurance.DataBindings.Add("EditValue", m_ViewObject, "InsuranceAmount", true, DataSourceUpdateMode.OnValidation);

            // Bind the insurance code
            txtInsuranceCode.DataBindings.Add("EditValue", m_ViewObject, "InsuranceCode", true, DataSourceUpdateMode.OnValidation);

            // Bind the Other Charges
            txtOtherCharges.DataBindings.Add("EditValue", m_ViewObject, "OtherChargesAmount", true, DataSourceUpdateMode.OnValidation);

            // Bind the other charges code
            txtOtherChargesCode.DataBindings.Add("EditValue", m_ViewObject, "OtherChargesCode", true, DataSourceUpdateMode.OnValidation);

            // Bind the VAT adjustment
            txtVatAdjustment.DataBindings.Add("EditValue", m_ViewObject, "VatAdjustmentAmount", true, DataSourceUpdateMode.OnValidation);

            // Bind the VAT adjustment code
            txtVatAdjustmentCode.DataBindings.Add("EditValue", m_ViewObject, "VatAdjustmentCode", true, DataSourceUpdateMode.OnValidation);

            // Bind the exporter text
            beExporter.DataBindings.Add("EditValue", m_ViewObject, "ExporterDisplayValue", true, DataSourceUpdateMode.OnValidation);
        }

        /// <summary>
        /// Call to unbind the look up edits.
        /// </summary>
        private void UnbindLookupEdits()
        {
            // Unbind apportioned edit
            lueFreightApportionment.DataBindings.Clear();
        }

        /// <summary>
        /// Call to unbind the button edits.
        /// </summary>
        private void UnbindButtonEdits()
        {
            beInvoiceCurrency.DataBindings.Clear();
            beDeliveryTerms.DataBindings.Clear();
            beInsuranceCurr.DataBindings.Clear();
            beDeliveryTermUnLocode.DataBindings.Clear();
            beAirportOfLoading.DataBindings.Clear();
            beTotalFreightChargesCurr.DataBindings.Clear();
            beAllowableDiscountCurr.DataBindings.Clear();
            beInsuranceCurr.DataBindings.Clear();
            beAirportOfLoading.DataBindings.Clear();
            beDispatchCountry.DataBindings.Clear();
            beTransportCountryAtBorder.DataBindings.Clear();
            beOtherChargesCurr.DataBindings.Clear();
            beVatAdjustmentCurr.DataBindings.Clear();
        }

        /// <summary>
        /// Call to unbind the controls.
        /// </summary>
        private void UnbindControls()
        {
            txtMrn.DataBindings.Clear();
            txtDucr.DataBindings.Clear();
            txtTraderReference.DataBindings.Clear();
            txtDeliveryTermCtryLocation.DataBindings.Clear();
            txtAirTransportCosts.DataBindings.Clear();
            txtAirTransportCostsCode.DataBindings.Clear();
            txtTotalFreightCharges.DataBindings.Clear();
            txtTransportCostCurrency.DataBindings.Clear();
            txtTransportCosts.DataBindings.Clear();
            txtTransportCostsCode.DataBindings.Clear();
            txtAllowableDiscountAmount.DataBindings.Clear();
            txtAllowableDiscountAmountCode.DataBindings.Clear();
            txtAllowableDiscountPercentage.DataBindings.Clear();
            txtAllowableDiscountPercentageCode.DataBindings.Clear();
            txtInsurance.DataBindings.Clear();
            txtInsuranceCode.DataBindings.Clear();
            txtOtherCharges.DataBindings.Clear();
            txtOtherChargesCode.DataBindings.Clear();
            txtVatAdjustment.DataBindings.Clear();
            txtVatAdjustmentCode.DataBindings.Clear();
            txtInvoiceTotal.DataBindings.Clear();
            beExporter.DataBindings.Clear();

            lueFreightApportionment.DataBindings.Clear();
        }

        /// <summary>
        /// Handle the event that occurs when the exporter control exits focus
        /// </summary>
        /// <param name="sender">
        /// Object sending the event.
        /// </param>
        /// <param name="e">
        /// Arguments associated with the event
        /// </param>
        private void OnExporterValidated(object sender, EventArgs e)
        {
            var exportNameOrCode = beExporter.Text;
            var arguments = new LookupExporterAccountArgs(exportNameOrCode, false);
            m_Presenter.ExporterLookupCommand.Execute(arguments);
        }
        #endregion

        #region ComboEdit events

        /// <summary>
        /// Handle the event that occurs when a key is pressed on the Combo Edit.
        /// </summary>
        /// <param name="sender">
        /// The sender object.
        /// </param>
        /// <param name="e">
        /// The event arguments
        /// </param>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            ShowPopup(sender, e);
        }

        /// <summary>
        /// Handle the event that occurs when a key is released on the combo edit.
        /// </summary>
        /// <param name="sender">
        /// The sender object.
        /// </param>
        /// <param name="e">
        /// The event arguments
        /// </param>
        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            ShowPopup(sender, e);
        }

        /// <summary>
        /// Shows the popup list for the sender control providing that it was a down arrow that was pressed.
        /// </summary>
        /// <param name="sender">
        /// The sender object.
        /// </param>
        /// <param name="e">
        /// The event arguments
        /// </param>
        private static void ShowPopup(object sender, KeyEventArgs e)
        {
            // ReSharper disable SuggestUseVarKeywordEverywhere
            LookUpEdit lookupEdit = null;

            // ReSharper restore SuggestUseVarKeywordEverywhere
            if (e.KeyCode == Keys.Down)
            {
                lookupEdit = sender as LookUpEdit;
                if (lookupEdit != null && !lookupEdit.IsPopupOpen)
                {
                    lookupEdit.ShowPopup();
                    return;
                }
            }

            var comboEdit = sender as ComboBoxEdit;
            if (e.KeyCode == Keys.Down && comboEdit != null)
            {
                if (!comboEdit.IsPopupOpen)
                {
                    comboEdit.ShowPopup();
                }
            }
        }

        /// <summary>
        /// Handle the event that occurs when the popup list is opened
        /// </summary>
        /// <param name="sender">
        /// The sender object.
        /// </param>
        /// <param name="e">
        /// The event arguments.
        /// </param>
        private void OnPopup(object sender, CancelEventArgs e)
        {
            var editor = (ComboBoxEdit)sender;
            var store = typeof(RepositoryItem).GetProperty("PropertyStore", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(editor.Properties, null) as HybridDictionary;

            if (store != null)
            {
                // Stores the popup size value as a Size structure
                store["ComboPopupSize"] = new Size(DropDownSizeWidthShowFullData, DropDownSizeToShowFullData);
            }
        }

        /// <summary>
        /// Handle the event that occurs when the selected item changes on the combo box.
        /// </summary>
        /// <param name="sender">
        /// The sender object.
        /// </param>
        /// <param name="e">
        /// The event arguments.
        /// </param>
        private void OnComboBoxSelectedChanged(object sender, EventArgs e)
        {
            // ReSharper disable SuggestUseVarKeywordEverywhere
            ComboBoxEdit comboBoxEdit = sender as ComboBoxEdit;

            // ReSharper restore SuggestUseVarKeywordEverywhere
            if (comboBoxEdit == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(comboBoxEdit.Text))
            {
                return;
            }

            // Return back the found result.
            comboBoxEdit.Text = SetComboBoxValueToReturn(comboBoxEdit);
        }

        /// <summary>
        /// To decide how many items to display in the text box control 
        /// </summary>
        /// <param name="comboBoxEdit">
        /// The combo edit box we are dealing with.
        /// </param>
        /// <returns>
        /// The number of characters to return.
        /// </returns>
        private static string SetComboBoxValueToReturn(ComboBoxEdit comboBoxEdit)
        {
            // if the Combobex edit name is cboNatureOfTransaction return the first 2 characters otherwise return 1 character from the text property
            return comboBoxEdit.Text.Substring(0, comboBoxEdit.Name.Equals("cboNatureOfTransaction", StringComparison.CurrentCultureIgnoreCase) ? comboBoxEdit.Text.Length > 1 ? 2 : 1 : 1);
        }

        /// <summary>
        /// Note: Click our custom clear button. Does not work for multi-select edits, because
        /// 2 buttons are shown
        /// </summary>
        /// <param name="sender">
        /// The sender object.
        /// </param>
        /// <param name="e">
        /// The event arguments.
        /// </param>
        private void OnComboBoxButtonClicked(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index != 0)
            {
                return;
            }

            // ReSharper disable SuggestUseVarKeywordEverywhere
            ComboBoxEdit comboEdit = sender as ComboBoxEdit;

            // ReSharper restore SuggestUseVarKeywordEverywhere
            if (comboEdit == null)
            {
                return;
            }

            comboEdit.EditValue = string.Empty;
        }
        #endregion

        /// <summary>
        /// Fires when the input format does not match the picked mask (e.g. empty).
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void OnTextboxValidating(object sender, CancelEventArgs e)
        {
            var textbox = sender as TextboxCore;

            // Null out value if nothing entered
            if (textbox != null && string.IsNullOrEmpty(textbox.Text))
            {
                // This will trigger the clearing of the dependent fields in the view object
                textbox.EditValue = null;
            }
        }

        /// <summary>
        /// Fires when the input format does not match the picked mask (e.g. empty).
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void OnComboBoxValidating(object sender, CancelEventArgs e)
        {
            var comboBox = sender as ComboBoxEdit;
            
            // Null out value if nothing entered
            if (comboBox != null && string.IsNullOrEmpty(comboBox.Text))
            {
                // This will trigger the clearing of the dependent fields in the view object
                comboBox.EditValue = null;
            }
        }

        /// <summary>
        /// Sets the Masks for TextEdit and ButtonEdit controls.
        /// </summary>
        private void SetCustomMasks()
        {
            cboTransportModeAtBorder.Properties.Mask.MaskType = MaskType.RegEx;
            cboTransportModeAtBorder.Properties.Mask.EditMask = @"([0-9]{1})";

            cboNatureOfTransaction.Properties.Mask.MaskType = MaskType.RegEx;
            cboNatureOfTransaction.Properties.Mask.ShowPlaceHolders = false;
            cboNatureOfTransaction.Properties.Mask.IgnoreMaskBlank = true;
            cboNatureOfTransaction.Properties.Mask.EditMask = @"([0-9]{0,2})";

            txtDucr.Properties.Mask.MaskType = MaskType.RegEx;
            txtDucr.Properties.Mask.ShowPlaceHolders = false;
            txtDucr.Properties.Mask.IgnoreMaskBlank = true;
            txtDucr.Properties.Mask.EditMask = @"[0-9][A-Z][A-Z][\-A-Z0-9\(\)]{1,32}";
        }

    }
}
