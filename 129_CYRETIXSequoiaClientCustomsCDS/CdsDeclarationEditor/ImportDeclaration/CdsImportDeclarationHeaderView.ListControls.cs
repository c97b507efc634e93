/*
 * Binds the header's button edits and value build-up editors to the declaration view object and
 * the presenter's lookup commands, and places the expandable list views on the form. Each button
 * edit gets a two-way binding on EditValue plus two command binders that share one presenter
 * command. The value build-up editors bind to m_ViewObject.ValueBuildUp rather than to
 * m_ViewObject itself, and they are cleared and rebound as a group so a different build-up object
 * can take over. Each Set...Control method stores one list view, sizes it from a placeholder
 * panel, subscribes to its expansion event and lays it over that panel. The remaining members hide
 * or disable the acceptance date editor and pass the top-level controls one by one to
 * ToggleControlOptional.
 */
#region

using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
#endregion

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration {
  /// <summary>
  /// User control all the header data of the cds import declaration.
  /// </summary>
  public partial class CdsImportDeclarationHeaderView : UserControl, ICdsImportDeclarationHeaderView {
    /// <summary>
    /// Binds the eight header button edits. Each one gets a formatted binding from EditValue to a
    /// property of m_ViewObject and two command binders, ButtonEditButtonClickedCommandBinder and
    /// ButtonEditLookupKeyPressCommandBinder, both given the same presenter command. m_Presenter
    /// must already be assigned, because reading a command through a null presenter throws a
    /// NullReferenceException. UnbindControls removes both the data bindings and the command
    /// binders set here, and SetBindingSource runs it before this method.
    /// </summary>
    private void BindButtonEdits() {
      // With OnValidation, the edited value reaches the view object only when the editor
      // validates, usually as focus leaves it, and not on every keystroke. Formatting is on so the
      // value is converted between the editor and the property type. Property names are passed as
      // strings, so renaming a view object property is not caught by the compiler and only fails
      // at run time.
      this.beDispatchCountry.DataBindings.Add("EditValue", this.m_ViewObject, "DispatchCountry", true, DataSourceUpdateMode.OnValidation);
      // The lambda ignores its argument and returns the editor's Text as it stands when the binder
      // calls it, so the command receives whatever is in the editor at that moment.
      ButtonEditButtonClickedCommandBinder.Bind<string>(this.m_Presenter.DispatchCountryLookupCommand, this.beDispatchCountry, x => this.beDispatchCountry.Text);
      ButtonEditLookupKeyPressCommandBinder.Bind<string>(this.m_Presenter.DispatchCountryLookupCommand, this.beDispatchCountry, x => this.beDispatchCountry.Text);
      this.beDestinationCountry.DataBindings.Add("EditValue", this.m_ViewObject, "DestinationCountry", true, DataSourceUpdateMode.OnValidation);
      ButtonEditButtonClickedCommandBinder.Bind<string>(this.m_Presenter.DestinationCountryLookupCommand, this.beDestinationCountry, x => this.beDestinationCountry.Text);
      ButtonEditLookupKeyPressCommandBinder.Bind<string>(this.m_Presenter.DestinationCountryLookupCommand, this.beDestinationCountry, x => this.beDestinationCountry.Text);
      // The command is named BorderTransportCountryLookupCommand while the bound property is
      // TransportCountryAtBorder, so search for both names when tracing this field.
      this.beTransportCountryAtBorder.DataBindings.Add("EditValue", this.m_ViewObject, "TransportCountryAtBorder", true, DataSourceUpdateMode.OnValidation);
      ButtonEditButtonClickedCommandBinder.Bind<string>(this.m_Presenter.BorderTransportCountryLookupCommand, this.beTransportCountryAtBorder, x => this.beTransportCountryAtBorder.Text);
      ButtonEditLookupKeyPressCommandBinder.Bind<string>(this.m_Presenter.BorderTransportCountryLookupCommand, this.beTransportCountryAtBorder, x => this.beTransportCountryAtBorder.Text);
      this.beDeliveryTerms.DataBindings.Add("EditValue", this.m_ViewObject, "DeliveryTerms", true, DataSourceUpdateMode.OnValidation);
      ButtonEditLookupKeyPressCommandBinder.Bind<string>(this.m_Presenter.DeliveryTermLookupCommand, this.beDeliveryTerms, x => this.beDeliveryTerms.Text);
      ButtonEditButtonClickedCommandBinder.Bind<string>(this.m_Presenter.DeliveryTermLookupCommand, this.beDeliveryTerms, x => this.beDeliveryTerms.Text);
      // The bound property is DeliveryTermsUnLocode, while the editor and the command use
      // DeliveryTermUnLocode. A typo in the property string only shows up at run time.
      this.beDeliveryTermUnLocode.DataBindings.Add("EditValue", this.m_ViewObject, "DeliveryTermsUnLocode", true, DataSourceUpdateMode.OnValidation);
      ButtonEditLookupKeyPressCommandBinder.Bind<string>(this.m_Presenter.DeliveryTermUnLocodeLookupCommand, this.beDeliveryTermUnLocode, x => this.beDeliveryTermUnLocode.Text);
      ButtonEditButtonClickedCommandBinder.Bind<string>(this.m_Presenter.DeliveryTermUnLocodeLookupCommand, this.beDeliveryTermUnLocode, x => this.beDeliveryTermUnLocode.Text);
     
      // Only the currency has a lookup; the invoice amount is bound separately as InvoiceTotal in
      // BindSimpleControls.
      this.beInvoiceCurrency.DataBindings.Add("EditValue", this.m_ViewObject, "InvoiceCurrency", true, DataSourceUpdateMode.OnValidation);
      ButtonEditButtonClickedCommandBinder.Bind<string>(this.m_Presenter.InvoiceTotalCurrencyLookupCommand, this.beInvoiceCurrency, x => this.beInvoiceCurrency.Text);
      ButtonEditLookupKeyPressCommandBinder.Bind<string>(this.m_Presenter.InvoiceTotalCurrencyLookupCommand, this.beInvoiceCurrency, x => this.beInvoiceCurrency.Text);
      this.beSupervisingOffice.DataBindings.Add("EditValue", this.m_ViewObject, "SupervisingOffice", true, DataSourceUpdateMode.OnValidation);
      ButtonEditButtonClickedCommandBinder.Bind<string>(this.m_Presenter.SupervisingOfficeLookupCommand, this.beSupervisingOffice, x => this.beSupervisingOffice.Text);
      ButtonEditLookupKeyPressCommandBinder.Bind<string>(this.m_Presenter.SupervisingOfficeLookupCommand, this.beSupervisingOffice, x => this.beSupervisingOffice.Text);
      this.bePresentationOffice.DataBindings.Add("EditValue", this.m_ViewObject, "PresentationOffice", true, DataSourceUpdateMode.OnValidation);
      ButtonEditButtonClickedCommandBinder.Bind<string>(this.m_Presenter.PresentationOfficeLookupCommand, this.bePresentationOffice, x => this.bePresentationOffice.Text);
      ButtonEditLookupKeyPressCommandBinder.Bind<string>(this.m_Presenter.PresentationOfficeLookupCommand, this.bePresentationOffice, x => this.bePresentationOffice.Text);
      // The editor binds to WarehouseIdentity. The warehouse site is a separate binding, on
      // lueSites in BindLookupEditControls.
      this.beWarehouse.DataBindings.Add("EditValue", this.m_ViewObject, "WarehouseIdentity", true, DataSourceUpdateMode.OnValidation);
      ButtonEditButtonClickedCommandBinder.Bind<string>(this.m_Presenter.WarehouseLookupCommand, this.beWarehouse, x => this.beWarehouse.Text);
      ButtonEditLookupKeyPressCommandBinder.Bind<string>(this.m_Presenter.WarehouseLookupCommand, this.beWarehouse, x => this.beWarehouse.Text);
      
    }

    /// <summary>
    /// Binds the value build up editors. Called on various occasions - say where the data VBU's may be swapped.
    /// </summary>  
    private void BindValueBuildUpControls() {
      // With a null ValueBuildUp the method returns before anything is unbound. The build-up
      // editors then keep whatever bindings an earlier call gave them, and no build-up lookup
      // commands are bound in this call.
      if (this.m_ViewObject.ValueBuildUp == null)
        return;

      // Clearing first lets a call for a new ValueBuildUp object replace the old bindings. Without
      // it, a second Binding would be added for the same EditValue property, which WinForms
      // rejects with an ArgumentException.
      this.UnbindValueBuildUpControls();

      // The amount and code editors bind with formatting and OnValidation to the ValueBuildUp
      // object. If ValueBuildUp is replaced, this method must run again for the editors to follow
      // the new object.
      this.txtAirTransportCosts.DataBindings.Add("EditValue", this.m_ViewObject.ValueBuildUp, "AirTransportCosts", true, DataSourceUpdateMode.OnValidation);
      this.txtAirTransportCostsCode.DataBindings.Add("EditValue", this.m_ViewObject.ValueBuildUp, "AirTransportCostsCode", true, DataSourceUpdateMode.OnValidation);
      // txtTransportCostCurrency is a plain text box rather than a button edit, so unlike the
      // other currency fields it has no lookup command.
      this.txtTransportCostCurrency.DataBindings.Add("EditValue", this.m_ViewObject.ValueBuildUp, "TransportCostsCurrency", true, DataSourceUpdateMode.OnValidation);
      this.txtTransportCosts.DataBindings.Add("EditValue", this.m_ViewObject.ValueBuildUp, "TransportCostsAmount", true, DataSourceUpdateMode.OnValidation);
      this.txtTransportCostsCode.DataBindings.Add("EditValue", this.m_ViewObject.ValueBuildUp, "TransportCostsCode", true, DataSourceUpdateMode.OnValidation);
      this.txtAllowableDiscountAmount.DataBindings.Add("EditValue", this.m_ViewObject.ValueBuildUp, "AllowableDiscountAmount", true, DataSourceUpdateMode.OnValidation);
      this.txtAllowableDiscountAmountCode.DataBindings.Add("EditValue", this.m_ViewObject.ValueBuildUp, "AllowableDiscountAmountCode", true, DataSourceUpdateMode.OnValidation);
      this.txtAllowableDiscountPercentage.DataBindings.Add("EditValue", this.m_ViewObject.ValueBuildUp, "AllowableDiscountPercentage", true, DataSourceUpdateMode.OnValidation);
      this.txtAllowableDiscountPercentageCode.DataBindings.Add("EditValue", this.m_ViewObject.ValueBuildUp, "AllowableDiscountPercentageCode", true, DataSourceUpdateMode.OnValidation);
      this.txtTotalFreightCharges.DataBindings.Add("EditValue", this.m_ViewObject.ValueBuildUp, "TotalFreightCharges", true, DataSourceUpdateMode.OnValidation);
      this.txtInsurance.DataBindings.Add("EditValue", this.m_ViewObject.ValueBuildUp, "InsuranceAmount", true, DataSourceUpdateMode.OnValidation);
      this.txtInsuranceCode.DataBindings.Add("EditValue", this.m_ViewObject.ValueBuildUp, "InsuranceAmountCode", true, DataSourceUpdateMode.OnValidation);
      this.txtOtherCharges.DataBindings.Add("EditValue", this.m_ViewObject.ValueBuildUp, "OtherChargesAmount", true, DataSourceUpdateMode.OnValidation);
      this.txtOtherChargesCode.DataBindings.Add("EditValue", this.m_ViewObject.ValueBuildUp, "OtherChargesAmountCode", true, DataSourceUpdateMode.OnValidation);
      this.txtVatAdjustment.DataBindings.Add("EditValue", this.m_ViewObject.ValueBuildUp, "VatAdjustmentAmount", true, DataSourceUpdateMode.OnValidation);
      this.txtVatAdjustmentCode.DataBindings.Add("EditValue", this.m_ViewObject.ValueBuildUp, "VatAdjustmentAmountCode", true, DataSourceUpdateMode.OnValidation);
      // Each of the five currency button edits gets the same click and key-press binder pair as
      // the header editors. The lambda reads the editor's Text at the moment the binder calls it.
      this.beTotalFreightChargesCurr.DataBindings.Add("EditValue", this.m_ViewObject.ValueBuildUp, "TotalFreightChargesCurrency", true, DataSourceUpdateMode.OnValidation);
      ButtonEditButtonClickedCommandBinder.Bind<string>(this.m_Presenter.TotalFreightChargesCurrencyLookupCommand, this.beTotalFreightChargesCurr, x => this.beTotalFreightChargesCurr.Text);
      ButtonEditLookupKeyPressCommandBinder.Bind<string>(this.m_Presenter.TotalFreightChargesCurrencyLookupCommand, this.beTotalFreightChargesCurr, x => this.beTotalFreightChargesCurr.Text);
      this.beAllowableDiscountCurr.DataBindings.Add("EditValue", this.m_ViewObject.ValueBuildUp, "AllowableDiscountCurrency", true, DataSourceUpdateMode.OnValidation);
      ButtonEditButtonClickedCommandBinder.Bind<string>(this.m_Presenter.AllowableDiscountCurrencyLookupCommand, this.beAllowableDiscountCurr, x => this.beAllowableDiscountCurr.Text);
      ButtonEditLookupKeyPressCommandBinder.Bind<string>(this.m_Presenter.AllowableDiscountCurrencyLookupCommand, this.beAllowableDiscountCurr, x => this.beAllowableDiscountCurr.Text);
      this.beInsuranceCurr.DataBindings.Add("EditValue", this.m_ViewObject.ValueBuildUp, "InsuranceCurrency", true, DataSourceUpdateMode.OnValidation);
      ButtonEditButtonClickedCommandBinder.Bind<string>(this.m_Presenter.InsuranceCurrencyLookupCommand, this.beInsuranceCurr, x => this.beInsuranceCurr.Text);
      ButtonEditLookupKeyPressCommandBinder.Bind<string>(this.m_Presenter.InsuranceCurrencyLookupCommand, this.beInsuranceCurr, x => this.beInsuranceCurr.Text);
      this.beOtherChargesCurr.DataBindings.Add("EditValue", this.m_ViewObject.ValueBuildUp, "OtherChargesCurrency", true, DataSourceUpdateMode.OnValidation);
      ButtonEditButtonClickedCommandBinder.Bind<string>(this.m_Presenter.OtherChargesCurrencyLookupCommand, this.beOtherChargesCurr, x => this.beOtherChargesCurr.Text);
      ButtonEditLookupKeyPressCommandBinder.Bind<string>(this.m_Presenter.OtherChargesCurrencyLookupCommand, this.beOtherChargesCurr, x => this.beOtherChargesCurr.Text);
      this.beVatAdjustmentCurr.DataBindings.Add("EditValue", this.m_ViewObject.ValueBuildUp, "VatAdjustmentCurrency", true, DataSourceUpdateMode.OnValidation);
      ButtonEditButtonClickedCommandBinder.Bind<string>(this.m_Presenter.VatAdjustmentCurrencyLookupCommand, this.beVatAdjustmentCurr, x => this.beVatAdjustmentCurr.Text);
      ButtonEditLookupKeyPressCommandBinder.Bind<string>(this.m_Presenter.VatAdjustmentCurrencyLookupCommand, this.beVatAdjustmentCurr, x => this.beVatAdjustmentCurr.Text);

  
      // Formatting is off and OnPropertyChanged is used, so the chosen row is written to
      // SelectedApportionmentMode as soon as the selection changes, not when focus leaves the
      // editor.
      this.lueFreightApportionment.DataBindings.Add("EditValue", this.m_ViewObject.ValueBuildUp, "SelectedApportionmentMode", false, DataSourceUpdateMode.OnPropertyChanged);    
      // The rows come from ValueBuildUp.ApportionmentModes and are shown in one DisplayValue
      // column captioned Mode of Apportionment. SetupLookupEdit appends that column on each call.
      SetupLookupEdit(this.lueFreightApportionment, this.m_ViewObject.ValueBuildUp.ApportionmentModes, "DisplayValue", "Mode of Apportionment");

      // AirportOfLoading belongs to ValueBuildUp, so it is rebound with the build-up editors
      // rather than in BindButtonEdits.
      this.beAirportOfLoading.DataBindings.Add("EditValue", this.m_ViewObject.ValueBuildUp, "AirportOfLoading", true, DataSourceUpdateMode.OnValidation);
      ButtonEditButtonClickedCommandBinder.Bind<string>(this.m_Presenter.AirportOfLoadingLookupCommand, this.beAirportOfLoading, x => this.beAirportOfLoading.Text);
      ButtonEditLookupKeyPressCommandBinder.Bind<string>(this.m_Presenter.AirportOfLoadingLookupCommand, this.beAirportOfLoading, x => this.beAirportOfLoading.Text);
    }

    /// <summary>
    /// Unbinds the value build up editors. Called on various occasions - say where the data VBU's may be swapped.
    /// </summary>
    private void UnbindValueBuildUpControls() {
      // Removes the data bindings of the editors bound in BindValueBuildUpControls, so none of
      // them stays attached to the previous ValueBuildUp. Clearing an empty collection does
      // nothing, so this can safely run before the first bind.
      this.beAirportOfLoading.DataBindings.Clear();
      this.txtAirTransportCosts.DataBindings.Clear();
      this.txtAirTransportCostsCode.DataBindings.Clear();
      this.beTotalFreightChargesCurr.DataBindings.Clear();
      this.txtTotalFreightCharges.DataBindings.Clear();
      this.txtTransportCostCurrency.DataBindings.Clear();
      this.txtTransportCosts.DataBindings.Clear();
      this.txtTransportCostsCode.DataBindings.Clear();
      this.beAllowableDiscountCurr.DataBindings.Clear();
      this.txtAllowableDiscountAmount.DataBindings.Clear();
      this.txtAllowableDiscountAmountCode.DataBindings.Clear();
      this.txtAllowableDiscountPercentage.DataBindings.Clear();
      this.txtAllowableDiscountPercentageCode.DataBindings.Clear();
      this.beInsuranceCurr.DataBindings.Clear();
      this.txtInsurance.DataBindings.Clear();
      this.txtInsuranceCode.DataBindings.Clear();
      this.beOtherChargesCurr.DataBindings.Clear();
      this.txtOtherCharges.DataBindings.Clear();
      this.txtOtherChargesCode.DataBindings.Clear();
      this.beVatAdjustmentCurr.DataBindings.Clear();
      this.txtVatAdjustment.DataBindings.Clear();
      this.txtVatAdjustmentCode.DataBindings.Clear();
      this.lueFreightApportionment.DataBindings.Clear();
      this.beAirportOfLoading.DataBindings.Clear();
    }

    /// <summary>
    /// Sets the fiscal reference list control inside the tab on this view. 
    /// </summary>
    /// <param name="fiscalReferenceView">The fiscal reference view.</param>
    public void SetFiscalReferenceListControl(IExpandableListControllerView fiscalReferenceView) {
        m_FiscalReferenceView = fiscalReferenceView;        
        // The collapsed height copies the placeholder's height, so a collapsed list covers exactly
        // the panel's area. For example, a 24-pixel-high panel gives a list that is 24 pixels high
        // when collapsed and 200 when expanded.
        m_FiscalReferenceView.CollapsedHeight = pnlFiscalReferencesPlaceHolder.Size.Height;
        m_FiscalReferenceView.ExpandedHeight = 200;
        // Every list view subscribes the same OnExpandingListExpanded handler, so one handler
        // deals with the expansion of whichever list is opened.
        m_FiscalReferenceView.ControlExpanded += OnExpandingListExpanded;
        // The cast throws InvalidCastException if the supplied IExpandableListControllerView is
        // not a WinForms Control.
        Control view = (Control)m_FiscalReferenceView;
        // The placeholder panel only supplies a position and a size. The list view is added as a
        // sibling laid over the panel, not placed inside it.
        view.Location = pnlFiscalReferencesPlaceHolder.Location;
        view.Size = pnlFiscalReferencesPlaceHolder.Size;
        // Tab indices are compared only among controls with the same parent. Among the lists added
        // to this view, the order runs 30, 40, 50, 60, 70, 80, 90, from authorisation holders to
        // fiscal references. The other additions list (20) is ordered within pnlVbu instead.
        view.TabIndex = 90;
        Controls.Add(view);
        // BringToFront puts the list above the placeholder panel and any other sibling at the same
        // spot, so the panel does not cover it.
        view.BringToFront();
    }

    /// <summary>
    /// Sets the guarantees list control inside the tab on this view. 
    /// </summary>
    /// <param name="guaranteesView">The guarantees view.</param>
    public void SetGuaranteesListControl(IExpandableListControllerView guaranteesView) {
        m_GuaranteesView = guaranteesView;        
        m_GuaranteesView.CollapsedHeight = pnlGuaranteesPlaceHolder.Size.Height;
        m_GuaranteesView.ExpandedHeight = 200;
        m_GuaranteesView.ControlExpanded += OnExpandingListExpanded;
        Control view = (Control)m_GuaranteesView;
        view.Location = pnlGuaranteesPlaceHolder.Location;
        view.Size = (pnlGuaranteesPlaceHolder.Size);
        // 80 puts guarantees after previous documents (70) and before fiscal references (90).
        view.TabIndex = 80;
        Controls.Add(view);
        view.BringToFront();
    }

    /// <summary>
    /// Sets the prev doc forms list control inside the tab on this view. 
    /// </summary>
    /// <param name="previousDocumentsView">The pre doc forms view.</param>
    public void SetPreviousDocumentListControl(IExpandableListControllerView previousDocumentsView) {
        m_PreviousDocumentsView = previousDocumentsView;        
        // The collapsed height and position come from the simplified declaration previous
        // documents placeholder.
        m_PreviousDocumentsView.CollapsedHeight = pnlSimplifiedDeclarationPreviousDocumentsPlaceHolder.Size.Height;
        m_PreviousDocumentsView.ExpandedHeight = 200;
        m_PreviousDocumentsView.ControlExpanded += OnExpandingListExpanded;        
        Control view = (Control)m_PreviousDocumentsView;
        view.Location = pnlSimplifiedDeclarationPreviousDocumentsPlaceHolder.Location;
        view.Size = (pnlSimplifiedDeclarationPreviousDocumentsPlaceHolder.Size);
        view.TabIndex = 70;
        Controls.Add(view);
        view.BringToFront();
    }

    /// <summary>
    /// Sets the supply chain actor list control inside the tab on this view. 
    /// </summary>
    /// <param name="supplyChainActorsView">The supply chain actors view.</param>
    public void SetSupplyChainActorListControl(IExpandableListControllerView supplyChainActorsView) {
        m_SupplyChainActorsView = supplyChainActorsView;        
        m_SupplyChainActorsView.CollapsedHeight = pnlSupplyChainActorsPlaceHolder.Size.Height;
        m_SupplyChainActorsView.ExpandedHeight = 200;
        m_SupplyChainActorsView.ControlExpanded += OnExpandingListExpanded;
        Control view = (Control)m_SupplyChainActorsView;
        view.Location = pnlSupplyChainActorsPlaceHolder.Location;
        view.Size = (pnlSupplyChainActorsPlaceHolder.Size);
        // 50 puts supply chain actors between containers (40) and additional information (60).
        view.TabIndex = 50;
        Controls.Add(view);
        view.BringToFront();
    }

    /// <summary>
    /// Sets the other additions and deductions list control inside the tab on this view.
    /// </summary>
    /// <param name="otherAdditionsAndDeductionsView">The other additions and deductions view.</param>
    public void SetOtherAdditionsAndDeductionsListControl(IExpandableListControllerView otherAdditionsAndDeductionsView) {
        m_OtherAdditionsAndDeductionsView = otherAdditionsAndDeductionsView;        
        m_OtherAdditionsAndDeductionsView.CollapsedHeight = pnlOtherAdditionsAndDeductionsPlaceholder.Size.Height;
        m_OtherAdditionsAndDeductionsView.ExpandedHeight = 200;
        m_OtherAdditionsAndDeductionsView.ControlExpanded += OnExpandingListExpanded;
        Control view = (Control)m_OtherAdditionsAndDeductionsView;
        // Location is measured from pnlVbu, the parent this view is given below, whereas the
        // placeholder's Location is measured from the placeholder's own parent.
        view.Location = pnlOtherAdditionsAndDeductionsPlaceholder.Location;
        view.Size = (pnlOtherAdditionsAndDeductionsPlaceholder.Size);        
        view.TabIndex = 20;
        // Unlike the other lists, this one is a child of pnlVbu, so it moves and hides along with
        // that panel and takes its tab order from within it.
        pnlVbu.Controls.Add(view);
        view.BringToFront();
    }

    /// <summary>
    /// Sets the additional information list control inside the tab on this view. 
    /// </summary>  
    /// <param name="additionalInformationView">The additional information view.</param>
    public void SetAdditionalInformationListControl(IExpandableListControllerView additionalInformationView) {
        m_AdditionalInformationView = additionalInformationView;        
        m_AdditionalInformationView.CollapsedHeight = pnlAdditionalInformaionPlaceHolder.Size.Height;
        m_AdditionalInformationView.ExpandedHeight = 200;
        m_AdditionalInformationView.ControlExpanded += OnExpandingListExpanded;
        Control view = (Control) m_AdditionalInformationView;
        view.Location = pnlAdditionalInformaionPlaceHolder.Location;
        view.Size = (pnlAdditionalInformaionPlaceHolder.Size);        
        // 60 puts additional information between supply chain actors (50) and previous documents
        // (70).
        view.TabIndex = 60;
        Controls.Add(view);
        view.BringToFront();
    }

    /// <summary>
    /// Sets the authorisation holder list control inside the tab on this view. 
    /// </summary>
    /// <param name="authorisationHoldersView">The authorisation holders view.</param>
    public void SetAuthorisationHolderControl(IExpandableListControllerView authorisationHoldersView) {
        m_AuthorisationHoldersView = authorisationHoldersView;        
        m_AuthorisationHoldersView.CollapsedHeight = pnlAuthorisationHoldersPlaceHolder.Size.Height;
        m_AuthorisationHoldersView.ExpandedHeight = 200;         
        m_AuthorisationHoldersView.ControlExpanded += OnExpandingListExpanded;
        Control view = (Control)m_AuthorisationHoldersView;
        view.Location = pnlAuthorisationHoldersPlaceHolder.Location;
        view.Size = (pnlAuthorisationHoldersPlaceHolder.Size);
        // 30 makes authorisation holders the first of the lists added directly to this view.
        view.TabIndex = 30;
        Controls.Add(view);
        view.BringToFront();
    }

    /// <summary>
    /// Sets the container list control.
    /// </summary>
    /// <param name="containersView">The containers view.</param>
    public void SetContainerControl(IExpandableListControllerView containersView) {
        m_ContainersView = containersView;        
        m_ContainersView.CollapsedHeight = pnlContainersPlaceHolder.Size.Height;
        m_ContainersView.ExpandedHeight = 200;
        m_ContainersView.ControlExpanded += OnExpandingListExpanded;
        Control view = (Control)m_ContainersView;
        view.Location = pnlContainersPlaceHolder.Location;
        view.Size = (pnlContainersPlaceHolder.Size);
        // 40 puts containers between authorisation holders (30) and supply chain actors (50).
        view.TabIndex = 40;
        Controls.Add(view);
        view.BringToFront();
    }

    /// <summary>
    /// Hides both the caption and the date editor. The editor keeps its data binding to
    /// AcceptanceDate.
    /// </summary>
    public void HideAcceptanceDate() {
      lblAcceptanceDate.Visible = false;
      dptAcceptanceDateTime.Visible = false;
    }

    public void SetAcceptanceDateReadOnly() {
      // A disabled editor still shows the bound date but cannot be edited. The label is left
      // unchanged.
      this.dptAcceptanceDateTime.Enabled = false;  
    }

    public void ResetControlsOptionalState() {
      // Passes an empty name list with isReset true to each top-level control. What a reset does
      // is decided in ToggleControlOptional.
      ToggleControlsOptional(this.Controls, new List<string>(), true);
    }

    public void SetControlsToOptionalState(IList<string> controlsToMakeOptional) {
      // The list is passed on unchanged with isReset false. How a control is matched against the
      // names is decided in ToggleControlOptional.
      ToggleControlsOptional(this.Controls, controlsToMakeOptional, false);
    }

    private void ToggleControlsOptional(Control.ControlCollection controls, IList<string> controlsToMakeOptional, bool isReset) {
      // Visits only the direct children of the given collection. Whether nested containers such as
      // pnlVbu are searched depends on ToggleControlOptional.
      foreach (Control control in controls) {
        ToggleControlOptional(control, controlsToMakeOptional, isReset);
      }
    }
  }
}
