namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Header {
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
    using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
    using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
    using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
    using CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl;
    using System.Linq;
    using System;
    using System.Collections.Generic;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts;
    using CYRETIX.Sequoia.Client.Ctc.CtcControls.PlaceOfAction;
    using DevExpress.XtraEditors.Mask;
    using System.ComponentModel;
    using DevExpress.Utils;
    using System.Windows.Forms.VisualStyles;

    public class CtcDeclarationHeaderView : UserControl, ICtcDeclarationHeaderView {
        #region Fields

        private CtcDeclarationViewObject m_ViewObject;
        private ICtcDeclarationHeaderPresenter m_Presenter;
        private IExpandableListControllerView m_AuthorisationGridControl;
        private IExpandableListControllerView m_CustomsOfficeOfTransitGridControl;
        private IExpandableListControllerView m_CustomsOfficeOfExitGridControl;
        private IExpandableListControllerView m_GuaranteeGridControl;
        private IExpandableListControllerView m_RoutingCountryGridControl;
        private IExpandableListControllerView m_PreviousDocumentsGridControl;
        private IExpandableListControllerView m_SupportingDocumentsGridControl;
        private IExpandableListControllerView m_TransportDocumentsGridControl;
        private IExpandableListControllerView m_TransportEquipmentControl;
        private IExpandableListControllerView m_AdditionalInformationGridControl;
        private IExpandableListControllerView m_AdditionalReferencesGridControl;
        private IExpandableListControllerView m_AdditionalSupplyChainActorsGridControl;
        private IExpandableListControllerView m_DepartureTransportMeansGridControl;
        private IExpandableListControllerView m_ActiveBorderTransportMeansGridControl;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.ComboBoxEdit cboDeclarationType;
        private DevExpress.XtraEditors.LabelControl lblCustomsOfficeOfDeparture;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcRepresentitive;
        private DevExpress.XtraEditors.LabelControl lblCustomsOfficeOfDestination;
        private DevExpress.XtraEditors.ButtonEdit beCustomsOfficeOfDestination;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl lblDeclarationType;
        private DevExpress.XtraEditors.ButtonEdit beCustomsOfficeOfDeparture;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcHolderOfTransitProcedure;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl lblSecurity;
        private DevExpress.XtraEditors.LabelControl lblReducedDataset;
        private DevExpress.XtraEditors.LabelControl lblPresentationDateTime;
        private DevExpress.XtraEditors.LabelControl lblTirCarnet;
        private DevExpress.XtraEditors.LabelControl lblSpecificCircumstances;
        private DevExpress.XtraEditors.LabelControl lblBindingItinerary;
        private DevExpress.XtraEditors.LabelControl lblLimitDate;
        private DevExpress.XtraEditors.ButtonEdit beTirHolder;
        private DevExpress.XtraEditors.DateEdit dtePresentationDateTime;
        internal DevExpress.XtraEditors.DateEdit dteLimitDate;
        private DevExpress.XtraEditors.ComboBoxEdit cboReducedDataset;
        private DevExpress.XtraEditors.ComboBoxEdit cboBindingItinerary;
        private DevExpress.XtraEditors.LabelControl lblTirHolder;
        private System.Windows.Forms.Panel pnlAuthorisationPlaceHolder;
        private System.Windows.Forms.Panel pnlCustomsOfficeOfTransitPlaceHolder;
        private System.Windows.Forms.Panel pnlCustomsOfficeOfExitPlaceHolder;
        private System.Windows.Forms.Panel pnlGuaranteePlaceHolder;
        private System.Windows.Forms.Panel pnlTransportEquipmentPlaceHolder;
        private System.Windows.Forms.Panel pnlTransportDocumentsPlaceHolder;
        private System.Windows.Forms.Panel pnlSupportingDocumentsPlaceHolder;
        private System.Windows.Forms.Panel pnlPreviousDocumentPlaceHolder;
        private System.Windows.Forms.Panel pnlRoutingCountriesPlaceHolder;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcConsignor;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcConsignee;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcCarrier;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.LabelControl lblBorderTransportMode;
        private DevExpress.XtraEditors.ComboBoxEdit cboTransportChargesMethodOfPayment;
        private DevExpress.XtraEditors.ComboBoxEdit cboInlandTransportMode;
        private DevExpress.XtraEditors.LabelControl lblInlandTransportMode;
        private DevExpress.XtraEditors.ComboBoxEdit cboBorderTransportMode;
        private DevExpress.XtraEditors.LabelControl lblTransportChargesMethodOfPayment;
        private DevExpress.XtraEditors.LabelControl lblDestinationCountry;
        private DevExpress.XtraEditors.LabelControl lblDispatchCountry;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTraderReference;
        private DevExpress.XtraEditors.LabelControl lblTraderReference;
        private DevExpress.XtraEditors.ButtonEdit beDestinationCountry;
        private DevExpress.XtraEditors.ButtonEdit beDispatchCountry;
        private DevExpress.XtraEditors.LabelControl lblPartyId;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.LabelControl lblPartyName;
        private DevExpress.XtraEditors.LabelControl lblGrossMass;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtGrossMass;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcGoodsLocation;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcPlaceOfLoading;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcPlaceOfUnloading;
        private System.Windows.Forms.Panel pnlAdditionalInformationPlaceHolder;
        private System.Windows.Forms.Panel pnlAdditionalReferencesPlaceHolder;
        private System.Windows.Forms.Panel pnlAdditionalSupplyChainActorsPlaceHolder;
        private System.Windows.Forms.Panel pnlActiveBorderTransportMeansPlaceHolder;
        private System.Windows.Forms.Panel pnlDepartureTransportMeansPlaceHolder;
        private DevExpress.XtraEditors.LabelControl lblLine2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblRepresentativeStatus;
        private DevExpress.XtraEditors.ComboBoxEdit cboSecurity;
        private DevExpress.XtraEditors.ComboBoxEdit cboRepresentativeStatus;
        private DevExpress.XtraEditors.LookUpEdit lueDeclarationAdditionalType;
        private DevExpress.XtraEditors.ComboBoxEdit cboSpecificCircumstances;
        private DevExpress.XtraEditors.TextEdit txtTirCarnet;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTotalPackages;
        private DevExpress.XtraEditors.LabelControl lblTotalPackages;
        private DevExpress.XtraEditors.LabelControl lblLimitDays;
        private DevExpress.XtraEditors.SpinEdit nudLimitDays;

        #endregion

        #region Methods

        public CtcDeclarationHeaderView() {
            this.InitializeComponent();
        }

        public void SetPresenter(ICtcDeclarationHeaderPresenter presenter) {
            m_Presenter = presenter;
        }

        public void SetBindingSource(CtcDeclarationViewObject viewObject) {
            m_ViewObject = viewObject;
            this.UnbindControls();
            this.UnbindCommandButtons();
            this.BindSimpleControls();
            this.BindComboEditControls();
            this.BindButtonEditControls();
            this.BindNumericUpDownControl();
            this.SetCustomMasks();
        }

        private void SetCustomMasks() {
            this.cboRepresentativeStatus.Properties.Mask.MaskType = MaskType.RegEx;
            this.cboRepresentativeStatus.Properties.Mask.EditMask = @"([0-9]{1})";

            this.cboBorderTransportMode.Properties.Mask.MaskType = MaskType.RegEx;
            this.cboBorderTransportMode.Properties.Mask.ShowPlaceHolders = false;
            this.cboBorderTransportMode.Properties.Mask.EditMask = @"([0-9]{1})";

            this.cboSecurity.Properties.Mask.MaskType = MaskType.RegEx;
            this.cboSecurity.Properties.Mask.ShowPlaceHolders = false;
            this.cboSecurity.Properties.Mask.EditMask = @"([0-9]{1})";

            this.cboInlandTransportMode.Properties.Mask.MaskType = MaskType.RegEx;
            this.cboInlandTransportMode.Properties.Mask.ShowPlaceHolders = false;
            this.cboInlandTransportMode.Properties.Mask.EditMask = @"([0-9]{1})";

            this.cboInlandTransportMode.Properties.Mask.MaskType = MaskType.RegEx;
            this.cboInlandTransportMode.Properties.Mask.ShowPlaceHolders = false;
            this.cboInlandTransportMode.Properties.Mask.EditMask = @"([0-9]{1})";

            this.cboSpecificCircumstances.Properties.Mask.MaskType = MaskType.RegEx;
            this.cboSpecificCircumstances.Properties.Mask.ShowPlaceHolders = false;
            this.cboSpecificCircumstances.Properties.Mask.EditMask = @"([A-Z0-9]{3})";

            this.cboTransportChargesMethodOfPayment.Properties.Mask.MaskType = MaskType.RegEx;
            this.cboTransportChargesMethodOfPayment.Properties.Mask.ShowPlaceHolders = false;
            this.cboTransportChargesMethodOfPayment.Properties.Mask.EditMask = @"([A-Z]{1})";

            if(m_ViewObject.IsInTransitionalPeriod) {
                this.txtGrossMass.Properties.Mask.MaskType = MaskType.RegEx;
                this.txtGrossMass.Properties.Mask.ShowPlaceHolders = false;
                this.txtGrossMass.Properties.Mask.EditMask = @"[0-9]{0,11}|[0-9]{0,10}\.[0-9]|[0-9]{0,9}\.[0-9]{2}|[0-9]{0,8}\.[0-9]{3}";
                this.txtGrossMass.UseMaskAsDisplayFormat = true;
            }
        }

        private void BindSimpleControls() {
            txtTirCarnet.DataBindings.Add("EditValue", m_ViewObject, "TirCarnetNr", true, DataSourceUpdateMode.OnValidation);
            dtePresentationDateTime.DataBindings.Add("EditValue", m_ViewObject, "PresentationDateTime", true, DataSourceUpdateMode.OnValidation);
            dteLimitDate.DataBindings.Add("EditValue", m_ViewObject, "LimitDate", true, DataSourceUpdateMode.OnValidation);
            txtTraderReference.DataBindings.Add("EditValue", m_ViewObject, "TraderReference", false, DataSourceUpdateMode.OnValidation);
            txtGrossMass.DataBindings.Add("EditValue", m_ViewObject, "GrossWeight", true, DataSourceUpdateMode.OnValidation);
            txtTotalPackages.DataBindings.Add("EditValue", m_ViewObject, "TotalNumberPackages", true, DataSourceUpdateMode.OnValidation);
        }

        private void BindComboEditControls() {
            cboRepresentativeStatus.DataBindings.Add("EditValue", m_ViewObject, "SelectedRepresentativeStatus", true, DataSourceUpdateMode.OnPropertyChanged);
            this.SetupComboBoxEdit(cboRepresentativeStatus, m_ViewObject.AvailableRepresentativeStatusCodes.Select(x => x.RepresentativeStatusCodeDisplayValue));

            cboSecurity.DataBindings.Add("EditValue", m_ViewObject, "SelectedDeclarationTypeSecurity", true, DataSourceUpdateMode.OnPropertyChanged);
            this.SetupComboBoxEdit(cboSecurity, m_ViewObject.AvailableDeclarationTypeSecurities.Select(x => x.DeclarationTypeSecurityDisplayValue));

            lueDeclarationAdditionalType.DataBindings.Add("EditValue", m_ViewObject, "SelectedDeclarationAdditonalType", true, DataSourceUpdateMode.OnPropertyChanged);
            this.SetupLookupEdit(lueDeclarationAdditionalType, m_ViewObject.AdditionalDeclarationTypes);

            cboReducedDataset.DataBindings.Add("EditValue", m_ViewObject, "ReducedDatasetDisplayValue", false, DataSourceUpdateMode.OnPropertyChanged);
            this.SetupComboBoxEdit(cboReducedDataset, m_ViewObject.ReducedDatasetItems);

            cboBindingItinerary.DataBindings.Add("EditValue", m_ViewObject, "BindingItineraryDisplayValue", false, DataSourceUpdateMode.OnPropertyChanged);
            this.SetupComboBoxEdit(cboBindingItinerary, m_ViewObject.BindingItineraryItems);

            cboTransportChargesMethodOfPayment.DataBindings.Add("EditValue", m_ViewObject, "SelectedTransportChargesMethodsOfPayment", false, DataSourceUpdateMode.OnPropertyChanged);
            this.SetupComboBoxEdit(cboTransportChargesMethodOfPayment, m_ViewObject.AvailableMethodsOfPayment.Select(x => x.TransportChargesMethodOfPaymentDisplayValue));

            cboDeclarationType.DataBindings.Add("EditValue", m_ViewObject, "SelectedDeclarationType", true, DataSourceUpdateMode.OnPropertyChanged);
            this.SetupComboBoxEdit(cboDeclarationType, m_ViewObject.AvailableDeclarationTypes.Select(x => x.DeclarationTypeDisplayValue));

            cboSpecificCircumstances.DataBindings.Add("EditValue", m_ViewObject, "SelectedSpecificCircumstances", true, DataSourceUpdateMode.OnPropertyChanged);
            this.SetupComboBoxEdit(cboSpecificCircumstances, m_ViewObject.AvailableSpecificCircumstances.Select(x => x.SpecificCircumstancesDisplayValue));

            cboBorderTransportMode.DataBindings.Add("EditValue", m_ViewObject, "SelectedBorderTransportMode", true, DataSourceUpdateMode.OnPropertyChanged);
            this.SetupComboBoxEdit(cboBorderTransportMode, m_ViewObject.AvailableBorderTransportModes.Select(x => x.TransportModeDisplayValue));

            cboInlandTransportMode.DataBindings.Add("EditValue", m_ViewObject, "SelectedInlandTransportMode", true, DataSourceUpdateMode.OnPropertyChanged);
            this.SetupComboBoxEdit(cboInlandTransportMode, m_ViewObject.AvailableInlandTransportModes.Select(x => x.InlandTransportModeDisplayValue));
        }

        private void SetupLookupEdit(LookUpEdit lookUpEdit, object dataSource) {
            lookUpEdit.Properties.DataSource = dataSource;
        }

        public void SetPlaceOfLoadingControl(object control) {
            edcPlaceOfLoading.SetHostedControl((ICtcPlaceOfActionView)control);
            edcPlaceOfLoading.ExpandDirection = ExpandControlDirection.Up;
        }

        public void SetPlaceOfUnloadingControl(object control) {
            edcPlaceOfUnloading.SetHostedControl((ICtcPlaceOfActionView)control);
            edcPlaceOfUnloading.ExpandDirection = ExpandControlDirection.Up;
        }

        private void BindButtonEditControls() {
            beCustomsOfficeOfDeparture.DataBindings.Add("EditValue", m_ViewObject, "CustomsOfficeOfDeparture", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.CustomsOfficeOfDepartureLookupCommand, beCustomsOfficeOfDeparture, x => beCustomsOfficeOfDeparture.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.CustomsOfficeOfDepartureLookupCommand, beCustomsOfficeOfDeparture, x => beCustomsOfficeOfDeparture.Text);

            beCustomsOfficeOfDestination.DataBindings.Add("EditValue", m_ViewObject, "CustomsOfficeOfDestination", true, DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.CustomsOfficeOfDestinationLookupCommand, beCustomsOfficeOfDestination, x => beCustomsOfficeOfDestination.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.CustomsOfficeOfDestinationLookupCommand, beCustomsOfficeOfDestination, x => beCustomsOfficeOfDestination.Text);

            beTirHolder.DataBindings.Add(CYRETIX.Common.Utilities.GetMemberName<ButtonEdit>(x => x.EditValue), m_ViewObject.TirHolder, "TirHolderIdentificationNumber", false, DataSourceUpdateMode.OnValidation);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupTirHolderCommand, beTirHolder, x => new Ctc.DeclarationEditor.ViewObjects.LookupTirHolderArgs(beTirHolder.Text, true));
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupTirHolderCommand, beTirHolder, x => new Ctc.DeclarationEditor.ViewObjects.LookupTirHolderArgs(beTirHolder.Text, true));

            beDispatchCountry.DataBindings.Add("EditValue", m_ViewObject, "DispatchCountry", true, DataSourceUpdateMode.OnValidation);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupDispatchCountryCommand, beDispatchCountry, x => beDispatchCountry.Text);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupDispatchCountryCommand, beDispatchCountry, x => beDispatchCountry.Text);

            beDestinationCountry.DataBindings.Add("EditValue", m_ViewObject, "DestinationCountry", true, DataSourceUpdateMode.OnValidation);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupDestinationCountryCommand, beDestinationCountry, x => beDestinationCountry.Text);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupDestinationCountryCommand, beDestinationCountry, x => beDestinationCountry.Text);
        }

        private void BindNumericUpDownControl() {
            nudLimitDays.DataBindings.Add("EditValue", m_ViewObject, "LimitDays", true, DataSourceUpdateMode.OnValidation);
        }

        private void UnbindControls() {
            cboRepresentativeStatus.DataBindings.Clear();
            cboDeclarationType.DataBindings.Clear();
            cboSecurity.DataBindings.Clear();
            cboSpecificCircumstances.DataBindings.Clear();
            lueDeclarationAdditionalType.DataBindings.Clear();
            cboBindingItinerary.DataBindings.Clear();
            cboReducedDataset.DataBindings.Clear();
            cboBorderTransportMode.DataBindings.Clear();
            cboInlandTransportMode.DataBindings.Clear();
            cboTransportChargesMethodOfPayment.DataBindings.Clear();
            beDispatchCountry.DataBindings.Clear();
            beDestinationCountry.DataBindings.Clear();
            txtTraderReference.DataBindings.Clear();
            txtGrossMass.DataBindings.Clear();
            beCustomsOfficeOfDeparture.DataBindings.Clear();
            beCustomsOfficeOfDestination.DataBindings.Clear();
            beTirHolder.DataBindings.Clear();
            txtTirCarnet.DataBindings.Clear();
            dtePresentationDateTime.DataBindings.Clear();
            dteLimitDate.DataBindings.Clear();
            txtTotalPackages.DataBindings.Clear();
            nudLimitDays.DataBindings.Clear();
        }

        private void UnbindCommandButtons() {
            ButtonEditButtonClickedCommandBinder.Unbind(beCustomsOfficeOfDeparture);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beCustomsOfficeOfDeparture);

            ButtonEditButtonClickedCommandBinder.Unbind(beCustomsOfficeOfDestination);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beCustomsOfficeOfDestination);

            ButtonEditButtonClickedCommandBinder.Unbind(beTirHolder);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beTirHolder);

            ButtonEditButtonClickedCommandBinder.Unbind(beDispatchCountry);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beDispatchCountry);

            ButtonEditButtonClickedCommandBinder.Unbind(beDestinationCountry);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beDestinationCountry);
        }

        public void SetHolderOfTransitProcedureControl(object control) {
            edcHolderOfTransitProcedure.SetHostedControl((Control)control);
            edcHolderOfTransitProcedure.ExpandedHeight = 189;
        }

        public void SetRepresentativeControl(object control) {
            edcRepresentitive.SetHostedControl((Control)control);
        }

        public void SetConsignorControl(object control) {
            edcConsignor.SetHostedControl((Control)control);
            edcConsignor.ExpandedHeight = 189;
        }

        public void SetConsigneeControl(object control) {
            edcConsignee.SetHostedControl((Control)control);
        }

        public void SetCarrierControl(object control) {
            edcCarrier.SetHostedControl((Control)control);
        }

        public void SetCtcGoodsLocationControl(object control) {
            Control nControl = (Control)control;
            nControl.TabIndex = this.edcGoodsLocation.TabIndex;
            nControl.TabStop = false;

            edcGoodsLocation.SetHostedControl(nControl);
            edcGoodsLocation.ExpandedHeight = 193;
            edcGoodsLocation.ExpandDirection = ExpandControlDirection.Up;
        }

        public void SetAutorisationGrid(IExpandableListControllerView authorisationControl) {
            m_AuthorisationGridControl = authorisationControl;
            m_AuthorisationGridControl.CollapsedHeight = pnlAuthorisationPlaceHolder.Size.Height;
            m_AuthorisationGridControl.ExpandedHeight = 200;
            m_AuthorisationGridControl.ControlExpanded += new ControlExpandedEventArgs(this.OnExpandingListExpanded);
            m_AuthorisationGridControl.ExpandDown = true;

            var nControl = (Control)m_AuthorisationGridControl;
            nControl.Location = this.pnlAuthorisationPlaceHolder.Location;
            nControl.Size = this.pnlAuthorisationPlaceHolder.Size;
            nControl.TabIndex = 5;
            this.Controls.Add(nControl);
            nControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nControl.BringToFront();
        }

        public void SetCustomsOfficeOfTransitDeclaredGrid(IExpandableListControllerView customsOfficeOfTransitControl) {
            m_CustomsOfficeOfTransitGridControl = customsOfficeOfTransitControl;
            m_CustomsOfficeOfTransitGridControl.CollapsedHeight = pnlCustomsOfficeOfTransitPlaceHolder.Size.Height;
            m_CustomsOfficeOfTransitGridControl.ExpandedHeight = 200;
            m_CustomsOfficeOfTransitGridControl.ControlExpanded += new ControlExpandedEventArgs(this.OnExpandingListExpanded);
            m_CustomsOfficeOfTransitGridControl.ExpandDown = true;

            var nControl = (Control)m_CustomsOfficeOfTransitGridControl;
            nControl.Location = this.pnlCustomsOfficeOfTransitPlaceHolder.Location;
            nControl.Size = this.pnlCustomsOfficeOfTransitPlaceHolder.Size;
            nControl.TabIndex = 6;
            this.Controls.Add(nControl);
            nControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nControl.BringToFront();
        }

        public void SetCustomsOfficeOfExitDeclaredGrid(IExpandableListControllerView customsOfficeOfExitControl) {
            m_CustomsOfficeOfExitGridControl = customsOfficeOfExitControl;
            m_CustomsOfficeOfExitGridControl.CollapsedHeight = pnlCustomsOfficeOfExitPlaceHolder.Size.Height;
            m_CustomsOfficeOfExitGridControl.ExpandedHeight = 200;
            m_CustomsOfficeOfExitGridControl.ControlExpanded += new ControlExpandedEventArgs(this.OnExpandingListExpanded);
            m_CustomsOfficeOfExitGridControl.ExpandDown = true;

            var nControl = (Control)m_CustomsOfficeOfExitGridControl;
            nControl.Location = this.pnlCustomsOfficeOfExitPlaceHolder.Location;
            nControl.Size = this.pnlCustomsOfficeOfExitPlaceHolder.Size;
            nControl.TabIndex = 7;
            this.Controls.Add(nControl);
            nControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nControl.BringToFront();
        }

        public void SetGuaranteeGrid(IExpandableListControllerView guaranteeControl) {
            m_GuaranteeGridControl = guaranteeControl;
            m_GuaranteeGridControl.CollapsedHeight = pnlGuaranteePlaceHolder.Size.Height;
            m_GuaranteeGridControl.ExpandedHeight = 200;
            m_GuaranteeGridControl.ControlExpanded += new ControlExpandedEventArgs(this.OnExpandingListExpanded);
            m_GuaranteeGridControl.ExpandDown = true;

            var nControl = (Control)m_GuaranteeGridControl;
            nControl.Location = this.pnlGuaranteePlaceHolder.Location;
            nControl.Size = this.pnlGuaranteePlaceHolder.Size;
            nControl.TabIndex = 8;
            this.Controls.Add(nControl);
            nControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nControl.BringToFront();
        }

        public void SetRoutingCountriesGrid(IExpandableListControllerView routingCountryControl) {
            m_RoutingCountryGridControl = routingCountryControl;
            m_RoutingCountryGridControl.CollapsedHeight = pnlRoutingCountriesPlaceHolder.Size.Height;
            m_RoutingCountryGridControl.ExpandedHeight = 200;
            m_RoutingCountryGridControl.ControlExpanded += new ControlExpandedEventArgs(this.OnExpandingListExpanded);

            var nControl = (Control)m_RoutingCountryGridControl;
            nControl.Location = this.pnlRoutingCountriesPlaceHolder.Location;
            nControl.Size = this.pnlRoutingCountriesPlaceHolder.Size;
            this.Controls.Add(nControl);
			nControl.TabIndex = 30;
            nControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nControl.BringToFront();
        }

        public void SetPreviousDocumentsGrid(IExpandableListControllerView previousDocumentsControl) {
            m_PreviousDocumentsGridControl = previousDocumentsControl;
            m_PreviousDocumentsGridControl.CollapsedHeight = pnlPreviousDocumentPlaceHolder.Size.Height;
            m_PreviousDocumentsGridControl.ExpandedHeight = 200;
            m_PreviousDocumentsGridControl.ControlExpanded += new ControlExpandedEventArgs(this.OnExpandingListExpanded);

            var nControl = (Control)m_PreviousDocumentsGridControl;
            nControl.Location = this.pnlPreviousDocumentPlaceHolder.Location;
            nControl.Size = this.pnlPreviousDocumentPlaceHolder.Size;
            nControl.TabIndex = 40;
            this.Controls.Add(nControl);
            nControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nControl.BringToFront();
        }

        public void SetSupportingDocumentsGrid(IExpandableListControllerView supportingDocumentsControl) {
            m_SupportingDocumentsGridControl = supportingDocumentsControl;
            m_SupportingDocumentsGridControl.CollapsedHeight = pnlSupportingDocumentsPlaceHolder.Size.Height;
            m_SupportingDocumentsGridControl.ExpandedHeight = 200;
            m_SupportingDocumentsGridControl.ControlExpanded += new ControlExpandedEventArgs(this.OnExpandingListExpanded);

            var nControl = (Control)m_SupportingDocumentsGridControl;
            nControl.Location = this.pnlSupportingDocumentsPlaceHolder.Location;
            nControl.Size = this.pnlSupportingDocumentsPlaceHolder.Size;
            nControl.TabIndex = 50;
            this.Controls.Add(nControl);
            nControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nControl.BringToFront();
        }

        public void SetTransportDocumentsGrid(IExpandableListControllerView transportDocumentsControl) {
            m_TransportDocumentsGridControl = transportDocumentsControl;
            m_TransportDocumentsGridControl.CollapsedHeight = pnlTransportDocumentsPlaceHolder.Size.Height;
            m_TransportDocumentsGridControl.ExpandedHeight = 200;
            m_TransportDocumentsGridControl.ControlExpanded += new ControlExpandedEventArgs(this.OnExpandingListExpanded);

            var nControl = (Control)m_TransportDocumentsGridControl;
            nControl.Location = this.pnlTransportDocumentsPlaceHolder.Location;
            nControl.Size = this.pnlTransportDocumentsPlaceHolder.Size;
            nControl.TabIndex = 60;
            this.Controls.Add(nControl);
            nControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nControl.BringToFront();
        }

        public void SetAdditionalInformationGrid(IExpandableListControllerView additionalInformationControl) {
            m_AdditionalInformationGridControl = additionalInformationControl;
            m_AdditionalInformationGridControl.CollapsedHeight = pnlAdditionalInformationPlaceHolder.Size.Height;
            m_AdditionalInformationGridControl.ExpandedHeight = 200;
            m_AdditionalInformationGridControl.ControlExpanded += new ControlExpandedEventArgs(this.OnExpandingListExpanded);

            var nControl = (Control)m_AdditionalInformationGridControl;
            nControl.Location = this.pnlAdditionalInformationPlaceHolder.Location;
            nControl.Size = this.pnlAdditionalInformationPlaceHolder.Size;
            nControl.TabIndex = 80;
            this.Controls.Add(nControl);
            nControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nControl.BringToFront();
        }

        public void SetAdditionalReferencesGrid(IExpandableListControllerView additionalReferencesControl) {
            m_AdditionalReferencesGridControl = additionalReferencesControl;
            m_AdditionalReferencesGridControl.CollapsedHeight = pnlAdditionalReferencesPlaceHolder.Size.Height;
            m_AdditionalReferencesGridControl.ExpandedHeight = 200;
            m_AdditionalReferencesGridControl.ControlExpanded += new ControlExpandedEventArgs(this.OnExpandingListExpanded);

            var nControl = (Control)m_AdditionalReferencesGridControl;
            nControl.Location = this.pnlAdditionalReferencesPlaceHolder.Location;
            nControl.Size = this.pnlAdditionalReferencesPlaceHolder.Size;
            nControl.TabIndex = 90;
            this.Controls.Add(nControl);
            nControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nControl.BringToFront();
        }

        public void SetAdditionalSupplyChainActorsGrid(IExpandableListControllerView additionalSupplyChainActorsControl) {
            m_AdditionalSupplyChainActorsGridControl = additionalSupplyChainActorsControl;
            m_AdditionalSupplyChainActorsGridControl.CollapsedHeight = pnlAdditionalSupplyChainActorsPlaceHolder.Size.Height;
            m_AdditionalSupplyChainActorsGridControl.ExpandedHeight = 200;
            m_AdditionalSupplyChainActorsGridControl.ControlExpanded += new ControlExpandedEventArgs(this.OnExpandingListExpanded);

            var nControl = (Control)m_AdditionalSupplyChainActorsGridControl;
            nControl.Location = this.pnlAdditionalSupplyChainActorsPlaceHolder.Location;
            nControl.Size = this.pnlAdditionalSupplyChainActorsPlaceHolder.Size;
            nControl.TabIndex = 95;
            this.Controls.Add(nControl);
            nControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nControl.BringToFront();
        }

        public void SetDepartureTransportMeansGrid(IExpandableListControllerView departureTransportMeansControl) {
            m_DepartureTransportMeansGridControl = departureTransportMeansControl;
            m_DepartureTransportMeansGridControl.CollapsedHeight = pnlDepartureTransportMeansPlaceHolder.Size.Height;
            m_DepartureTransportMeansGridControl.ExpandedHeight = 200;
            m_DepartureTransportMeansGridControl.ControlExpanded += new ControlExpandedEventArgs(this.OnExpandingListExpanded);

            var nControl = (Control)m_DepartureTransportMeansGridControl;
            nControl.Location = this.pnlDepartureTransportMeansPlaceHolder.Location;
            nControl.Size = this.pnlDepartureTransportMeansPlaceHolder.Size;
            nControl.TabIndex = 100;
            this.Controls.Add(nControl);
            nControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nControl.BringToFront();
        }

        public void SetActiveBorderTransportMeansGrid(IExpandableListControllerView activeBorderTransportMeansControl) {
            m_ActiveBorderTransportMeansGridControl = activeBorderTransportMeansControl;
            m_ActiveBorderTransportMeansGridControl.CollapsedHeight = pnlActiveBorderTransportMeansPlaceHolder.Size.Height;
            m_ActiveBorderTransportMeansGridControl.ExpandedHeight = 200;
            m_ActiveBorderTransportMeansGridControl.ControlExpanded += new ControlExpandedEventArgs(this.OnExpandingListExpanded);

            var nControl = (Control)m_ActiveBorderTransportMeansGridControl;
            nControl.Location = this.pnlActiveBorderTransportMeansPlaceHolder.Location;
            nControl.Size = this.pnlActiveBorderTransportMeansPlaceHolder.Size;
            nControl.TabIndex = 120;
            this.Controls.Add(nControl);
            nControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nControl.BringToFront();
        }

        public void SetControlConditions(IList<IDataElementViewControlCondition> dataElemensControlConditions) {
            this.ToggleControlsReadOnly(this.Controls, dataElemensControlConditions.Where(x => x.IsReadOnly).ToList());
            this.ToggleControlsOptional(this.Controls, dataElemensControlConditions.Where(x => x.IsOptional).ToList());
        }

        public void ShowLimitDate(bool show) {
            this.dteLimitDate.Visible = show;
            this.lblLimitDate.Visible = show;
        }

        private void ToggleControlsOptional(Control.ControlCollection controls, List<IDataElementViewControlCondition> controlsToMakeOptional) {
            foreach(Control control in controls) {
                this.ToggleControlOptional(control, controlsToMakeOptional);
            }
        }

        private void ToggleControlOptional(Control control, List<IDataElementViewControlCondition> controlsToMakeOptional) {
            if(control is TableLayoutPanel) {
                this.ToggleControlsOptional(control.Controls, controlsToMakeOptional);
                return;
            }

            if(control is Panel) {
                if(string.IsNullOrEmpty(control.Tag?.ToString())) {
                    this.ToggleControlsOptional(control.Controls, controlsToMakeOptional);
                    return;
                }
            }

            if(string.IsNullOrEmpty(control.Tag?.ToString()))
                return;

            if(!controlsToMakeOptional.Select(x => x.Tag).Contains(control.Tag?.ToString()))
                return;

            Color nColor = SystemColors.Control;

            if(control is BaseEdit baseEdit) {
                baseEdit.Properties.Appearance.BackColor = nColor;
            }
        }

        private void ToggleControlsReadOnly(Control.ControlCollection controls, IList<IDataElementViewControlCondition> controlsToMakeReadOnly) {
            foreach(Control control in controls) {
                this.ToggleControlReadOnly(control, controlsToMakeReadOnly);
            }
        }

        private void ToggleControlReadOnly(Control control, IList<IDataElementViewControlCondition> controlsToMakeReadOnly) {
            if(control is TableLayoutPanel || control is Panel) {
                this.ToggleControlsReadOnly(control.Controls, controlsToMakeReadOnly);
                return;
            }

            if(string.IsNullOrEmpty(control.Tag?.ToString()))
                return;

            if(!controlsToMakeReadOnly.Select(x => x.Tag).Contains(control.Tag.ToString()))
                return;

            SetControlReadOnly(control);
        }

        private void SetControlReadOnly(Control control) {
            switch(control) {
                case ButtonEdit buttonEdit: 
                    buttonEdit.Enabled = false;
                    break;
                case BaseEdit baseEdit:
                    baseEdit.Enabled = false;
                    break;
                case SimpleButton simpleButton:
                    simpleButton.Enabled = false;
                    break;
                default: break;
            }
        }

        public void SetTransportEquipmentGrid(IExpandableListControllerView transportEquipmentControl) {
            m_TransportEquipmentControl = transportEquipmentControl;
            m_TransportEquipmentControl.CollapsedHeight = pnlTransportEquipmentPlaceHolder.Size.Height;
            m_TransportEquipmentControl.ExpandedHeight = 200;
            m_TransportEquipmentControl.ControlExpanded += new ControlExpandedEventArgs(this.OnExpandingListExpanded);
            m_TransportEquipmentControl.SendToBackOnCollapse = true;

            var nControl = (Control)m_TransportEquipmentControl;
            nControl.Location = this.pnlTransportEquipmentPlaceHolder.Location;
            nControl.Size = this.pnlTransportEquipmentPlaceHolder.Size;
            nControl.TabIndex = 17;
            this.Controls.Add(nControl);
            nControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            nControl.BringToFront();
        }

        private void OnExpandingListExpanded(object sender, ControlExpandedEventArgs args) {
            if(sender != m_AuthorisationGridControl)
                m_AuthorisationGridControl.CollapseViewIfExpanded();
            if(sender != m_CustomsOfficeOfTransitGridControl)
                m_CustomsOfficeOfTransitGridControl.CollapseViewIfExpanded();
            if(sender != m_CustomsOfficeOfExitGridControl)
                m_CustomsOfficeOfExitGridControl.CollapseViewIfExpanded();
            if(sender != m_GuaranteeGridControl)
                m_GuaranteeGridControl.CollapseViewIfExpanded();
            if(sender != m_RoutingCountryGridControl)
                m_RoutingCountryGridControl.CollapseViewIfExpanded();
            if(sender != m_TransportEquipmentControl)
                m_TransportEquipmentControl.CollapseViewIfExpanded();
            if(sender != m_PreviousDocumentsGridControl)
                m_PreviousDocumentsGridControl.CollapseViewIfExpanded();
            if(sender != m_SupportingDocumentsGridControl)
                m_SupportingDocumentsGridControl.CollapseViewIfExpanded();
            if(sender != m_TransportDocumentsGridControl)
                m_TransportDocumentsGridControl.CollapseViewIfExpanded();
            if(sender != m_AdditionalInformationGridControl)
                m_AdditionalInformationGridControl.CollapseViewIfExpanded();
            if(sender != m_AdditionalReferencesGridControl)
                m_AdditionalReferencesGridControl.CollapseViewIfExpanded();
            if(sender != m_AdditionalSupplyChainActorsGridControl)
                m_AdditionalSupplyChainActorsGridControl.CollapseViewIfExpanded();
            if(sender != m_DepartureTransportMeansGridControl)
                m_DepartureTransportMeansGridControl.CollapseViewIfExpanded();
            if(sender != m_ActiveBorderTransportMeansGridControl)
                m_ActiveBorderTransportMeansGridControl.CollapseViewIfExpanded();
        }

        public void HostClosed() {
            this.UnbindControls();
            this.UnbindCommandButtons();
        }

        private void SetupComboBoxEdit(ComboBoxEdit comboBoxEdit, IEnumerable<string> availableItems) {
            comboBoxEdit.Properties.Items.Clear();
            foreach(var item in availableItems) {
                comboBoxEdit.Properties.Items.Add(item);
            }
        }

        private void OnComboBoxButtonClicked(object sender, ButtonPressedEventArgs e) {
            if(e.Button.Index != 0)
                return;

            if(!(sender is ComboBoxEdit comboBoxEdit))
                return;

            comboBoxEdit.EditValue = String.Empty;
        }

        private void OnTirHolderClick(object sender, EventArgs e) {
            if(String.IsNullOrEmpty(lblTirHolder.Text))
                return;
            m_Presenter.ShowTirHolderAccountCommand.Execute(null);
        }

        private void OnTextboxValidating(object sender, System.ComponentModel.CancelEventArgs e) {
            if (!(sender is TextboxCore textbox))
                return;

            if (!String.IsNullOrEmpty(textbox.Text))
                return;

            textbox.EditValue = null;
        }

        private void OnKeyDown(object sender, KeyEventArgs e) {
            ShowPopup(sender, e);
        }

        private void OnKeyUp(object sender, KeyEventArgs e) {
            ShowPopup(sender, e);
        }

        private static void ShowPopup(object sender, KeyEventArgs e) {
            if(e.KeyCode == Keys.Down) {
                LookUpEdit lookupEdit = sender as LookUpEdit;
                if(lookupEdit != null && !lookupEdit.IsPopupOpen) {
                    lookupEdit.ShowPopup();
                    return;
                }
            }
            ComboBoxEdit comboBoxEdit = sender as ComboBoxEdit;
            if(e.KeyCode == Keys.Down && comboBoxEdit != null) {
                if(!comboBoxEdit.IsPopupOpen) {
                    comboBoxEdit.ShowPopup();
                }
            }
        }

        private void OnComboBoxValidating(object sender, CancelEventArgs e) {
            var comboBox = sender as ComboBoxEdit;

            if (comboBox == null)
                return;

            if (!string.IsNullOrEmpty(comboBox.Text))
                return;

            comboBox.EditValue = null;
        }

        private void OnLookupEditValidating(object sender, System.ComponentModel.CancelEventArgs e) {
            var lookupEdit = sender as LookUpEdit;
            if (lookupEdit == null)
                return;

            if (!String.IsNullOrEmpty(lookupEdit.Text))
                return;

            lookupEdit.EditValue = null;
        }

        private void OnLookupEditButtonClicked(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            if(e.Button.Index != 0)
                return;

            if(!(sender is LookUpEdit lookUpEdit))
                return;

            lookUpEdit.EditValue = String.Empty;
        }

        private void OnDeclarationTypeChanged(object sender, EventArgs e) {
            if(string.IsNullOrEmpty(cboDeclarationType.Text) || !cboDeclarationType.Text.Contains("-"))
                return;
            Int32 nHyphenIndex = cboDeclarationType.Text.IndexOf('-');
            cboDeclarationType.Text = cboDeclarationType.Text.Substring(0, nHyphenIndex - 1);
        }

        private void OnSpecificCircumstancesChanged(object sender, EventArgs e) {
            if(String.IsNullOrEmpty(this.cboSpecificCircumstances.Text) || this.cboSpecificCircumstances.Text.Length < 3)
                return;

            this.cboSpecificCircumstances.Text = this.cboSpecificCircumstances.Text.Substring(0, 3);
        }

        private void OnRepresentativeStatusCodeChanged(object sender, EventArgs e) {
            if(String.IsNullOrEmpty(this.cboRepresentativeStatus.Text) || this.cboRepresentativeStatus.Text.Length < 1)
                return;

            this.cboRepresentativeStatus.Text = this.cboRepresentativeStatus.Text.Substring(0, 1);
        }

        private void OnComboBoxChangedChanged(object sender, EventArgs e) {
            var cbo = sender as ComboBoxEdit;
            if(cbo == null)
                return;
            if(String.IsNullOrEmpty(cbo.Text))
                return;
            cbo.Text = cbo.Text.Substring(0, 1);
        }

        private void OnNumericUpDownKeyPress(object sender, KeyPressEventArgs e) {
            if(!Char.IsControl(e.KeyChar)
&& !Char.IsDigit(e.KeyChar)) {
                e.Handled = true;
            }
        }

        bool ICtcDeclarationHeaderView.Validate() {
            return Validate();
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent() {
            this.lblCustomsOfficeOfDeparture = new DevExpress.XtraEditors.LabelControl();
            this.cboDeclarationType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCustomsOfficeOfDestination = new DevExpress.XtraEditors.LabelControl();
            this.beCustomsOfficeOfDestination = new DevExpress.XtraEditors.ButtonEdit();
            this.beCustomsOfficeOfDeparture = new DevExpress.XtraEditors.ButtonEdit();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDeclarationType = new DevExpress.XtraEditors.LabelControl();
            this.lueDeclarationAdditionalType = new DevExpress.XtraEditors.LookUpEdit();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.cboSpecificCircumstances = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboRepresentativeStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblRepresentativeStatus = new DevExpress.XtraEditors.LabelControl();
            this.lblSecurity = new DevExpress.XtraEditors.LabelControl();
            this.lblReducedDataset = new DevExpress.XtraEditors.LabelControl();
            this.lblPresentationDateTime = new DevExpress.XtraEditors.LabelControl();
            this.lblTirCarnet = new DevExpress.XtraEditors.LabelControl();
            this.lblLimitDate = new DevExpress.XtraEditors.LabelControl();
            this.beTirHolder = new DevExpress.XtraEditors.ButtonEdit();
            this.cboSecurity = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dtePresentationDateTime = new DevExpress.XtraEditors.DateEdit();
            this.dteLimitDate = new DevExpress.XtraEditors.DateEdit();
            this.cboReducedDataset = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblTirHolder = new DevExpress.XtraEditors.LabelControl();
            this.lblBindingItinerary = new DevExpress.XtraEditors.LabelControl();
            this.lblSpecificCircumstances = new DevExpress.XtraEditors.LabelControl();
            this.cboBindingItinerary = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtTirCarnet = new DevExpress.XtraEditors.TextEdit();
            this.lblLimitDays = new DevExpress.XtraEditors.LabelControl();
            this.nudLimitDays = new DevExpress.XtraEditors.SpinEdit();
            this.pnlAuthorisationPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlCustomsOfficeOfTransitPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlCustomsOfficeOfExitPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlGuaranteePlaceHolder = new System.Windows.Forms.Panel();
            this.pnlTransportEquipmentPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlTransportDocumentsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlSupportingDocumentsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlPreviousDocumentPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlRoutingCountriesPlaceHolder = new System.Windows.Forms.Panel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.beDispatchCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.lblDispatchCountry = new DevExpress.XtraEditors.LabelControl();
            this.lblBorderTransportMode = new DevExpress.XtraEditors.LabelControl();
            this.cboBorderTransportMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblGrossMass = new DevExpress.XtraEditors.LabelControl();
            this.txtGrossMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblTransportChargesMethodOfPayment = new DevExpress.XtraEditors.LabelControl();
            this.cboTransportChargesMethodOfPayment = new DevExpress.XtraEditors.ComboBoxEdit();
            this.beDestinationCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.cboInlandTransportMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDestinationCountry = new DevExpress.XtraEditors.LabelControl();
            this.lblInlandTransportMode = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.txtTraderReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblTraderReference = new DevExpress.XtraEditors.LabelControl();
            this.lblPartyId = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPartyName = new DevExpress.XtraEditors.LabelControl();
            this.edcPlaceOfUnloading = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.edcPlaceOfLoading = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.edcGoodsLocation = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.edcCarrier = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.edcConsignee = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.edcConsignor = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.edcRepresentitive = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.edcHolderOfTransitProcedure = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.pnlAdditionalInformationPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlAdditionalReferencesPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlAdditionalSupplyChainActorsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlActiveBorderTransportMeansPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlDepartureTransportMeansPlaceHolder = new System.Windows.Forms.Panel();
            this.lblLine2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTotalPackages = new DevExpress.XtraEditors.LabelControl();
            this.txtTotalPackages = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            ((System.ComponentModel.ISupportInitialize)(this.cboDeclarationType.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beCustomsOfficeOfDestination.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCustomsOfficeOfDeparture.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueDeclarationAdditionalType.Properties)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSpecificCircumstances.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRepresentativeStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beTirHolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSecurity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePresentationDateTime.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePresentationDateTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteLimitDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteLimitDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboReducedDataset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBindingItinerary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTirCarnet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLimitDays.Properties)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beDispatchCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBorderTransportMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransportChargesMethodOfPayment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDestinationCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInlandTransportMode.Properties)).BeginInit();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraderReference.Properties)).BeginInit();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPackages.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCustomsOfficeOfDeparture
            // 
            this.lblCustomsOfficeOfDeparture.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblCustomsOfficeOfDeparture.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCustomsOfficeOfDeparture.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCustomsOfficeOfDeparture.Location = new System.Drawing.Point(3, 7);
            this.lblCustomsOfficeOfDeparture.Name = "lblCustomsOfficeOfDeparture";
            this.lblCustomsOfficeOfDeparture.Size = new System.Drawing.Size(145, 13);
            this.lblCustomsOfficeOfDeparture.TabIndex = 0;
            this.lblCustomsOfficeOfDeparture.Text = "Customs office of departure";
            // 
            // cboDeclarationType
            // 
            this.cboDeclarationType.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboDeclarationType.EditValue = "";
            this.cboDeclarationType.Location = new System.Drawing.Point(185, 3);
            this.cboDeclarationType.Name = "cboDeclarationType";
            this.cboDeclarationType.Properties.ActionButtonIndex = 1;
            this.cboDeclarationType.Properties.Appearance.Options.UseTextOptions = true;
            this.cboDeclarationType.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cboDeclarationType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboDeclarationType.Properties.PopupFormMinSize = new System.Drawing.Size(500, 50);
            this.cboDeclarationType.Properties.PopupFormSize = new System.Drawing.Size(500, 50);
            this.cboDeclarationType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboDeclarationType.Size = new System.Drawing.Size(77, 20);
            this.cboDeclarationType.TabIndex = 1;
            this.cboDeclarationType.Tag = "TransitOperation/declarationType";
            this.cboDeclarationType.SelectedValueChanged += new System.EventHandler(this.OnDeclarationTypeChanged);
            this.cboDeclarationType.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboDeclarationType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboDeclarationType.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 151F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.tableLayoutPanel1.Controls.Add(this.lblCustomsOfficeOfDestination, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCustomsOfficeOfDeparture, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.beCustomsOfficeOfDestination, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.beCustomsOfficeOfDeparture, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(710, 59);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(259, 54);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // lblCustomsOfficeOfDestination
            // 
            this.lblCustomsOfficeOfDestination.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblCustomsOfficeOfDestination.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCustomsOfficeOfDestination.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCustomsOfficeOfDestination.Location = new System.Drawing.Point(3, 34);
            this.lblCustomsOfficeOfDestination.Name = "lblCustomsOfficeOfDestination";
            this.lblCustomsOfficeOfDestination.Size = new System.Drawing.Size(145, 13);
            this.lblCustomsOfficeOfDestination.TabIndex = 2;
            this.lblCustomsOfficeOfDestination.Text = "Customs office of destination";
            // 
            // beCustomsOfficeOfDestination
            // 
            this.beCustomsOfficeOfDestination.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.beCustomsOfficeOfDestination.Location = new System.Drawing.Point(154, 30);
            this.beCustomsOfficeOfDestination.Name = "beCustomsOfficeOfDestination";
            this.beCustomsOfficeOfDestination.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beCustomsOfficeOfDestination.Properties.Mask.EditMask = "[A-Z0-9]{8}";
            this.beCustomsOfficeOfDestination.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beCustomsOfficeOfDestination.Properties.Mask.ShowPlaceHolders = false;
            this.beCustomsOfficeOfDestination.Size = new System.Drawing.Size(102, 20);
            this.beCustomsOfficeOfDestination.TabIndex = 3;
            this.beCustomsOfficeOfDestination.Tag = "CustomsOfficeOfDestinationDeclared/referenceNumber";
            // 
            // beCustomsOfficeOfDeparture
            // 
            this.beCustomsOfficeOfDeparture.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.beCustomsOfficeOfDeparture.Location = new System.Drawing.Point(154, 3);
            this.beCustomsOfficeOfDeparture.Name = "beCustomsOfficeOfDeparture";
            this.beCustomsOfficeOfDeparture.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beCustomsOfficeOfDeparture.Properties.Mask.EditMask = "[A-Z0-9]{8}";
            this.beCustomsOfficeOfDeparture.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beCustomsOfficeOfDeparture.Properties.Mask.ShowPlaceHolders = false;
            this.beCustomsOfficeOfDeparture.Size = new System.Drawing.Size(102, 20);
            this.beCustomsOfficeOfDeparture.TabIndex = 1;
            this.beCustomsOfficeOfDeparture.Tag = "CustomsOfficeOfDeparture/referenceNumber";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.Controls.Add(this.lblDeclarationType, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.cboDeclarationType, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.lueDeclarationAdditionalType, 3, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(8, 8);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(364, 27);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // lblDeclarationType
            // 
            this.lblDeclarationType.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblDeclarationType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDeclarationType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDeclarationType.Location = new System.Drawing.Point(123, 7);
            this.lblDeclarationType.Name = "lblDeclarationType";
            this.lblDeclarationType.Size = new System.Drawing.Size(56, 13);
            this.lblDeclarationType.TabIndex = 0;
            this.lblDeclarationType.Text = "Decln Type";
            // 
            // lueDeclarationAdditionalType
            // 
            this.lueDeclarationAdditionalType.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lueDeclarationAdditionalType.EditValue = "";
            this.lueDeclarationAdditionalType.Location = new System.Drawing.Point(268, 3);
            this.lueDeclarationAdditionalType.Name = "lueDeclarationAdditionalType";
            this.lueDeclarationAdditionalType.Properties.ActionButtonIndex = 1;
            this.lueDeclarationAdditionalType.Properties.Appearance.Options.UseTextOptions = true;
            this.lueDeclarationAdditionalType.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lueDeclarationAdditionalType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueDeclarationAdditionalType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayValue", "DisplayValue")});
            this.lueDeclarationAdditionalType.Properties.DropDownRows = 2;
            this.lueDeclarationAdditionalType.Properties.NullText = "";
            this.lueDeclarationAdditionalType.Properties.PopupFormMinSize = new System.Drawing.Size(120, 50);
            this.lueDeclarationAdditionalType.Properties.PopupSizeable = false;
            this.lueDeclarationAdditionalType.Properties.PopupWidth = 50;
            this.lueDeclarationAdditionalType.Properties.ShowFooter = false;
            this.lueDeclarationAdditionalType.Properties.ShowHeader = false;
            this.lueDeclarationAdditionalType.Size = new System.Drawing.Size(94, 20);
            this.lueDeclarationAdditionalType.TabIndex = 2;
            this.lueDeclarationAdditionalType.Tag = "TransitOperation/additionalDeclarationType";
            this.lueDeclarationAdditionalType.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnLookupEditButtonClicked);
            this.lueDeclarationAdditionalType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.lueDeclarationAdditionalType.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.lueDeclarationAdditionalType.Validating += new System.ComponentModel.CancelEventHandler(this.OnLookupEditValidating);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 6;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 182F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel3.Controls.Add(this.cboSpecificCircumstances, 4, 2);
            this.tableLayoutPanel3.Controls.Add(this.cboRepresentativeStatus, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblRepresentativeStatus, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblSecurity, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblReducedDataset, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblPresentationDateTime, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.lblTirCarnet, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblLimitDate, 3, 5);
            this.tableLayoutPanel3.Controls.Add(this.beTirHolder, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.cboSecurity, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.dtePresentationDateTime, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.dteLimitDate, 4, 5);
            this.tableLayoutPanel3.Controls.Add(this.cboReducedDataset, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblTirHolder, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblBindingItinerary, 2, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblSpecificCircumstances, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.cboBindingItinerary, 4, 3);
            this.tableLayoutPanel3.Controls.Add(this.txtTirCarnet, 4, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblLimitDays, 3, 4);
            this.tableLayoutPanel3.Controls.Add(this.nudLimitDays, 4, 4);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(8, 89);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 6;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(588, 164);
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // cboSpecificCircumstances
            // 
            this.cboSpecificCircumstances.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboSpecificCircumstances.EditValue = "";
            this.cboSpecificCircumstances.Location = new System.Drawing.Point(470, 57);
            this.cboSpecificCircumstances.Name = "cboSpecificCircumstances";
            this.cboSpecificCircumstances.Properties.ActionButtonIndex = 1;
            this.cboSpecificCircumstances.Properties.Appearance.Options.UseTextOptions = true;
            this.cboSpecificCircumstances.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cboSpecificCircumstances.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSpecificCircumstances.Size = new System.Drawing.Size(65, 20);
            this.cboSpecificCircumstances.TabIndex = 9;
            this.cboSpecificCircumstances.Tag = "TransitOperation/specificCircumstanceIndicator";
            this.cboSpecificCircumstances.SelectedValueChanged += new System.EventHandler(this.OnSpecificCircumstancesChanged);
            this.cboSpecificCircumstances.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            // 
            // cboRepresentativeStatus
            // 
            this.cboRepresentativeStatus.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboRepresentativeStatus.EditValue = "";
            this.cboRepresentativeStatus.Location = new System.Drawing.Point(185, 3);
            this.cboRepresentativeStatus.Name = "cboRepresentativeStatus";
            this.cboRepresentativeStatus.Properties.ActionButtonIndex = 1;
            this.cboRepresentativeStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboRepresentativeStatus.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cboRepresentativeStatus.Size = new System.Drawing.Size(87, 20);
            this.cboRepresentativeStatus.TabIndex = 1;
            this.cboRepresentativeStatus.Tag = "";
            this.cboRepresentativeStatus.SelectedValueChanged += new System.EventHandler(this.OnRepresentativeStatusCodeChanged);
            this.cboRepresentativeStatus.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboRepresentativeStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboRepresentativeStatus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.cboRepresentativeStatus.Validating += new System.ComponentModel.CancelEventHandler(this.OnComboBoxValidating);
            // 
            // lblRepresentativeStatus
            // 
            this.lblRepresentativeStatus.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblRepresentativeStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblRepresentativeStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblRepresentativeStatus.Location = new System.Drawing.Point(3, 3);
            this.lblRepresentativeStatus.Name = "lblRepresentativeStatus";
            this.lblRepresentativeStatus.Size = new System.Drawing.Size(176, 20);
            this.lblRepresentativeStatus.TabIndex = 0;
            this.lblRepresentativeStatus.Text = "Representative Status";
            // 
            // lblSecurity
            // 
            this.lblSecurity.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblSecurity.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblSecurity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSecurity.Location = new System.Drawing.Point(3, 57);
            this.lblSecurity.Name = "lblSecurity";
            this.lblSecurity.Size = new System.Drawing.Size(176, 20);
            this.lblSecurity.TabIndex = 6;
            this.lblSecurity.Text = "Security";
            // 
            // lblReducedDataset
            // 
            this.lblReducedDataset.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblReducedDataset.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblReducedDataset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblReducedDataset.Location = new System.Drawing.Point(3, 88);
            this.lblReducedDataset.Name = "lblReducedDataset";
            this.lblReducedDataset.Size = new System.Drawing.Size(176, 13);
            this.lblReducedDataset.TabIndex = 10;
            this.lblReducedDataset.Text = "Reduced dataset";
            this.lblReducedDataset.UseMnemonic = false;
            // 
            // lblPresentationDateTime
            // 
            this.lblPresentationDateTime.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblPresentationDateTime.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPresentationDateTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPresentationDateTime.Location = new System.Drawing.Point(3, 115);
            this.lblPresentationDateTime.Name = "lblPresentationDateTime";
            this.lblPresentationDateTime.Size = new System.Drawing.Size(176, 13);
            this.lblPresentationDateTime.TabIndex = 14;
            this.lblPresentationDateTime.Text = "Presentation datetime";
            // 
            // lblTirCarnet
            // 
            this.lblTirCarnet.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblTirCarnet.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTirCarnet.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTirCarnet.Location = new System.Drawing.Point(325, 34);
            this.lblTirCarnet.Name = "lblTirCarnet";
            this.lblTirCarnet.Size = new System.Drawing.Size(139, 13);
            this.lblTirCarnet.TabIndex = 4;
            this.lblTirCarnet.Text = "TIR Carnet nr";
            // 
            // lblLimitDate
            // 
            this.lblLimitDate.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblLimitDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblLimitDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLimitDate.Location = new System.Drawing.Point(325, 143);
            this.lblLimitDate.Name = "lblLimitDate";
            this.lblLimitDate.Size = new System.Drawing.Size(139, 13);
            this.lblLimitDate.TabIndex = 16;
            this.lblLimitDate.Text = "Limit date";
            // 
            // beTirHolder
            // 
            this.beTirHolder.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel3.SetColumnSpan(this.beTirHolder, 2);
            this.beTirHolder.Location = new System.Drawing.Point(185, 30);
            this.beTirHolder.Name = "beTirHolder";
            this.beTirHolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beTirHolder.Properties.Mask.EditMask = "[A-Z0-9]{1,17}";
            this.beTirHolder.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beTirHolder.Properties.Mask.ShowPlaceHolders = false;
            this.beTirHolder.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.beTirHolder.Size = new System.Drawing.Size(134, 20);
            this.beTirHolder.TabIndex = 3;
            this.beTirHolder.Tag = "";
            // 
            // cboSecurity
            // 
            this.cboSecurity.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboSecurity.EditValue = "";
            this.cboSecurity.Location = new System.Drawing.Point(185, 57);
            this.cboSecurity.Name = "cboSecurity";
            this.cboSecurity.Properties.ActionButtonIndex = 1;
            this.cboSecurity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSecurity.Size = new System.Drawing.Size(87, 20);
            this.cboSecurity.TabIndex = 7;
            this.cboSecurity.Tag = "TransitOperation/security";
            this.cboSecurity.SelectedValueChanged += new System.EventHandler(this.OnComboBoxChangedChanged);
            this.cboSecurity.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboSecurity.Validating += new System.ComponentModel.CancelEventHandler(this.OnComboBoxValidating);
            // 
            // dtePresentationDateTime
            // 
            this.dtePresentationDateTime.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel3.SetColumnSpan(this.dtePresentationDateTime, 2);
            this.dtePresentationDateTime.EditValue = null;
            this.dtePresentationDateTime.Location = new System.Drawing.Point(185, 111);
            this.dtePresentationDateTime.Name = "dtePresentationDateTime";
            this.dtePresentationDateTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtePresentationDateTime.Properties.DisplayFormat.FormatString = "g";
            this.dtePresentationDateTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtePresentationDateTime.Properties.EditFormat.FormatString = "g";
            this.dtePresentationDateTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtePresentationDateTime.Properties.Mask.EditMask = "g";
            this.dtePresentationDateTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtePresentationDateTime.Size = new System.Drawing.Size(134, 20);
            this.dtePresentationDateTime.TabIndex = 15;
            this.dtePresentationDateTime.Tag = "TransitOperation/presentationOfTheGoodsDateAndTime";
            // 
            // dteLimitDate
            // 
            this.dteLimitDate.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel3.SetColumnSpan(this.dteLimitDate, 2);
            this.dteLimitDate.EditValue = null;
            this.dteLimitDate.Location = new System.Drawing.Point(470, 139);
            this.dteLimitDate.Name = "dteLimitDate";
            this.dteLimitDate.Properties.ReadOnly = true;
            this.dteLimitDate.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.dteLimitDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteLimitDate.Size = new System.Drawing.Size(115, 20);
            this.dteLimitDate.TabIndex = 17;
            this.dteLimitDate.TabStop = false;
            this.dteLimitDate.Tag = "TransitOperation/limitDate";
            // 
            // cboReducedDataset
            // 
            this.cboReducedDataset.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboReducedDataset.EditValue = "";
            this.cboReducedDataset.Location = new System.Drawing.Point(185, 84);
            this.cboReducedDataset.Name = "cboReducedDataset";
            this.cboReducedDataset.Properties.ActionButtonIndex = 1;
            this.cboReducedDataset.Properties.Appearance.Options.UseTextOptions = true;
            this.cboReducedDataset.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cboReducedDataset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboReducedDataset.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboReducedDataset.Size = new System.Drawing.Size(87, 20);
            this.cboReducedDataset.TabIndex = 11;
            this.cboReducedDataset.Tag = "TransitOperation/reducedDatasetIndicator";
            this.cboReducedDataset.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboReducedDataset.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboReducedDataset.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            // 
            // lblTirHolder
            // 
            this.lblTirHolder.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblTirHolder.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.lblTirHolder.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblTirHolder.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTirHolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTirHolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTirHolder.Location = new System.Drawing.Point(3, 31);
            this.lblTirHolder.Name = "lblTirHolder";
            this.lblTirHolder.Size = new System.Drawing.Size(176, 18);
            this.lblTirHolder.TabIndex = 2;
            this.lblTirHolder.Text = "TIR holder";
            this.lblTirHolder.Click += new System.EventHandler(this.OnTirHolderClick);
            // 
            // lblBindingItinerary
            // 
            this.lblBindingItinerary.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblBindingItinerary.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblBindingItinerary.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel3.SetColumnSpan(this.lblBindingItinerary, 2);
            this.lblBindingItinerary.Location = new System.Drawing.Point(278, 88);
            this.lblBindingItinerary.Name = "lblBindingItinerary";
            this.lblBindingItinerary.Size = new System.Drawing.Size(186, 13);
            this.lblBindingItinerary.TabIndex = 12;
            this.lblBindingItinerary.Text = "Binding itinerary";
            // 
            // lblSpecificCircumstances
            // 
            this.lblSpecificCircumstances.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblSpecificCircumstances.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblSpecificCircumstances.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel3.SetColumnSpan(this.lblSpecificCircumstances, 2);
            this.lblSpecificCircumstances.Location = new System.Drawing.Point(278, 61);
            this.lblSpecificCircumstances.Name = "lblSpecificCircumstances";
            this.lblSpecificCircumstances.Size = new System.Drawing.Size(186, 13);
            this.lblSpecificCircumstances.TabIndex = 8;
            this.lblSpecificCircumstances.Text = "Specific circumstances";
            // 
            // cboBindingItinerary
            // 
            this.cboBindingItinerary.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboBindingItinerary.EditValue = "";
            this.cboBindingItinerary.Location = new System.Drawing.Point(470, 84);
            this.cboBindingItinerary.Name = "cboBindingItinerary";
            this.cboBindingItinerary.Properties.ActionButtonIndex = 1;
            this.cboBindingItinerary.Properties.Appearance.Options.UseTextOptions = true;
            this.cboBindingItinerary.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cboBindingItinerary.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboBindingItinerary.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboBindingItinerary.Size = new System.Drawing.Size(65, 20);
            this.cboBindingItinerary.TabIndex = 13;
            this.cboBindingItinerary.Tag = "TransitOperation/bindingItinerary";
            this.cboBindingItinerary.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboBindingItinerary.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboBindingItinerary.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            // 
            // txtTirCarnet
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.txtTirCarnet, 2);
            this.txtTirCarnet.Location = new System.Drawing.Point(470, 30);
            this.txtTirCarnet.Name = "txtTirCarnet";
            this.txtTirCarnet.Size = new System.Drawing.Size(115, 20);
            this.txtTirCarnet.TabIndex = 5;
            this.txtTirCarnet.Tag = "TransitOperation/TIRCarnetNumber";
            // 
            // lblLimitDays
            // 
            this.lblLimitDays.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblLimitDays.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblLimitDays.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLimitDays.Location = new System.Drawing.Point(325, 115);
            this.lblLimitDays.Name = "lblLimitDays";
            this.lblLimitDays.Size = new System.Drawing.Size(139, 13);
            this.lblLimitDays.TabIndex = 18;
            this.lblLimitDays.Text = "Limit days";
            // 
            // nudLimitDays
            // 
            this.nudLimitDays.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.nudLimitDays.EditValue = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.nudLimitDays.Location = new System.Drawing.Point(470, 111);
            this.nudLimitDays.Name = "nudLimitDays";
            this.nudLimitDays.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.nudLimitDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.nudLimitDays.Properties.DisplayFormat.FormatString = "d";
            this.nudLimitDays.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nudLimitDays.Properties.Mask.EditMask = "d";
            this.nudLimitDays.Properties.MaxValue = new decimal(new int[] {
                99,
                0,
                0,
                0});
            this.nudLimitDays.Size = new System.Drawing.Size(65, 20);
            this.nudLimitDays.TabIndex = 19;
            // 
            // pnlAuthorisationPlaceHolder
            // 
            this.pnlAuthorisationPlaceHolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlAuthorisationPlaceHolder.Location = new System.Drawing.Point(608, 113);
            this.pnlAuthorisationPlaceHolder.Name = "pnlAuthorisationPlaceHolder";
            this.pnlAuthorisationPlaceHolder.Size = new System.Drawing.Size(358, 27);
            this.pnlAuthorisationPlaceHolder.TabIndex = 5;
            this.pnlAuthorisationPlaceHolder.Tag = "";
            this.pnlAuthorisationPlaceHolder.Visible = false;
            // 
            // pnlCustomsOfficeOfTransitPlaceHolder
            // 
            this.pnlCustomsOfficeOfTransitPlaceHolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlCustomsOfficeOfTransitPlaceHolder.Location = new System.Drawing.Point(608, 141);
            this.pnlCustomsOfficeOfTransitPlaceHolder.Name = "pnlCustomsOfficeOfTransitPlaceHolder";
            this.pnlCustomsOfficeOfTransitPlaceHolder.Size = new System.Drawing.Size(358, 27);
            this.pnlCustomsOfficeOfTransitPlaceHolder.TabIndex = 6;
            this.pnlCustomsOfficeOfTransitPlaceHolder.Tag = "";
            this.pnlCustomsOfficeOfTransitPlaceHolder.Visible = false;
            // 
            // pnlCustomsOfficeOfExitPlaceHolder
            // 
            this.pnlCustomsOfficeOfExitPlaceHolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlCustomsOfficeOfExitPlaceHolder.Location = new System.Drawing.Point(608, 169);
            this.pnlCustomsOfficeOfExitPlaceHolder.Name = "pnlCustomsOfficeOfExitPlaceHolder";
            this.pnlCustomsOfficeOfExitPlaceHolder.Size = new System.Drawing.Size(358, 27);
            this.pnlCustomsOfficeOfExitPlaceHolder.TabIndex = 7;
            this.pnlCustomsOfficeOfExitPlaceHolder.Tag = "";
            this.pnlCustomsOfficeOfExitPlaceHolder.Visible = false;
            // 
            // pnlGuaranteePlaceHolder
            // 
            this.pnlGuaranteePlaceHolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlGuaranteePlaceHolder.Location = new System.Drawing.Point(608, 197);
            this.pnlGuaranteePlaceHolder.Name = "pnlGuaranteePlaceHolder";
            this.pnlGuaranteePlaceHolder.Size = new System.Drawing.Size(358, 27);
            this.pnlGuaranteePlaceHolder.TabIndex = 8;
            this.pnlGuaranteePlaceHolder.Tag = "";
            this.pnlGuaranteePlaceHolder.Visible = false;
            // 
            // pnlTransportEquipmentPlaceHolder
            // 
            this.pnlTransportEquipmentPlaceHolder.Location = new System.Drawing.Point(8, 468);
            this.pnlTransportEquipmentPlaceHolder.Name = "pnlTransportEquipmentPlaceHolder";
            this.pnlTransportEquipmentPlaceHolder.Size = new System.Drawing.Size(594, 27);
            this.pnlTransportEquipmentPlaceHolder.TabIndex = 17;
            this.pnlTransportEquipmentPlaceHolder.Tag = "";
            this.pnlTransportEquipmentPlaceHolder.Visible = false;
            // 
            // pnlTransportDocumentsPlaceHolder
            // 
            this.pnlTransportDocumentsPlaceHolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlTransportDocumentsPlaceHolder.Location = new System.Drawing.Point(608, 413);
            this.pnlTransportDocumentsPlaceHolder.Name = "pnlTransportDocumentsPlaceHolder";
            this.pnlTransportDocumentsPlaceHolder.Size = new System.Drawing.Size(358, 27);
            this.pnlTransportDocumentsPlaceHolder.TabIndex = 25;
            this.pnlTransportDocumentsPlaceHolder.Tag = "";
            this.pnlTransportDocumentsPlaceHolder.Visible = false;
            // 
            // pnlSupportingDocumentsPlaceHolder
            // 
            this.pnlSupportingDocumentsPlaceHolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlSupportingDocumentsPlaceHolder.Location = new System.Drawing.Point(608, 385);
            this.pnlSupportingDocumentsPlaceHolder.Name = "pnlSupportingDocumentsPlaceHolder";
            this.pnlSupportingDocumentsPlaceHolder.Size = new System.Drawing.Size(358, 27);
            this.pnlSupportingDocumentsPlaceHolder.TabIndex = 24;
            this.pnlSupportingDocumentsPlaceHolder.Tag = "";
            this.pnlSupportingDocumentsPlaceHolder.Visible = false;
            // 
            // pnlPreviousDocumentPlaceHolder
            // 
            this.pnlPreviousDocumentPlaceHolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlPreviousDocumentPlaceHolder.Location = new System.Drawing.Point(608, 357);
            this.pnlPreviousDocumentPlaceHolder.Name = "pnlPreviousDocumentPlaceHolder";
            this.pnlPreviousDocumentPlaceHolder.Size = new System.Drawing.Size(358, 27);
            this.pnlPreviousDocumentPlaceHolder.TabIndex = 23;
            this.pnlPreviousDocumentPlaceHolder.Tag = "";
            this.pnlPreviousDocumentPlaceHolder.Visible = false;
            // 
            // pnlRoutingCountriesPlaceHolder
            // 
            this.pnlRoutingCountriesPlaceHolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlRoutingCountriesPlaceHolder.Location = new System.Drawing.Point(608, 329);
            this.pnlRoutingCountriesPlaceHolder.Name = "pnlRoutingCountriesPlaceHolder";
            this.pnlRoutingCountriesPlaceHolder.Size = new System.Drawing.Size(358, 27);
            this.pnlRoutingCountriesPlaceHolder.TabIndex = 22;
            this.pnlRoutingCountriesPlaceHolder.Tag = "";
            this.pnlRoutingCountriesPlaceHolder.Visible = false;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 6;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Controls.Add(this.beDispatchCountry, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblDispatchCountry, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblBorderTransportMode, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.cboBorderTransportMode, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.lblGrossMass, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.txtGrossMass, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.lblTransportChargesMethodOfPayment, 3, 2);
            this.tableLayoutPanel4.Controls.Add(this.cboTransportChargesMethodOfPayment, 5, 2);
            this.tableLayoutPanel4.Controls.Add(this.beDestinationCountry, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.cboInlandTransportMode, 5, 1);
            this.tableLayoutPanel4.Controls.Add(this.lblDestinationCountry, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblInlandTransportMode, 3, 1);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(95, 357);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(501, 81);
            this.tableLayoutPanel4.TabIndex = 15;
            // 
            // beDispatchCountry
            // 
            this.beDispatchCountry.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.beDispatchCountry.Location = new System.Drawing.Point(96, 3);
            this.beDispatchCountry.Name = "beDispatchCountry";
            this.beDispatchCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beDispatchCountry.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.beDispatchCountry.Properties.Mask.EditMask = "[A-Z]{2}?";
            this.beDispatchCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beDispatchCountry.Properties.Mask.ShowPlaceHolders = false;
            this.beDispatchCountry.Size = new System.Drawing.Size(64, 20);
            this.beDispatchCountry.TabIndex = 1;
            this.beDispatchCountry.Tag = "Consignment/countryOfDispatch";
            // 
            // lblDispatchCountry
            // 
            this.lblDispatchCountry.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblDispatchCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDispatchCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDispatchCountry.Location = new System.Drawing.Point(3, 7);
            this.lblDispatchCountry.Name = "lblDispatchCountry";
            this.lblDispatchCountry.Size = new System.Drawing.Size(87, 13);
            this.lblDispatchCountry.TabIndex = 0;
            this.lblDispatchCountry.Text = "Dispatch Country";
            // 
            // lblBorderTransportMode
            // 
            this.lblBorderTransportMode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblBorderTransportMode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblBorderTransportMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBorderTransportMode.Location = new System.Drawing.Point(3, 34);
            this.lblBorderTransportMode.Name = "lblBorderTransportMode";
            this.lblBorderTransportMode.Size = new System.Drawing.Size(87, 13);
            this.lblBorderTransportMode.TabIndex = 4;
            this.lblBorderTransportMode.Text = "Border trpt mode";
            // 
            // cboBorderTransportMode
            // 
            this.cboBorderTransportMode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboBorderTransportMode.EditValue = "";
            this.cboBorderTransportMode.Location = new System.Drawing.Point(96, 30);
            this.cboBorderTransportMode.Name = "cboBorderTransportMode";
            this.cboBorderTransportMode.Properties.ActionButtonIndex = 1;
            this.cboBorderTransportMode.Properties.Appearance.Options.UseTextOptions = true;
            this.cboBorderTransportMode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cboBorderTransportMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboBorderTransportMode.Properties.PopupFormMinSize = new System.Drawing.Size(250, 50);
            this.cboBorderTransportMode.Properties.PopupFormSize = new System.Drawing.Size(250, 50);
            this.cboBorderTransportMode.Size = new System.Drawing.Size(64, 20);
            this.cboBorderTransportMode.TabIndex = 5;
            this.cboBorderTransportMode.Tag = "Consignment/modeOfTransportAtTheBorder";
            this.cboBorderTransportMode.SelectedValueChanged += new System.EventHandler(this.OnComboBoxChangedChanged);
            this.cboBorderTransportMode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboBorderTransportMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboBorderTransportMode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.cboBorderTransportMode.Validating += new System.ComponentModel.CancelEventHandler(this.OnComboBoxValidating);
            // 
            // lblGrossMass
            // 
            this.lblGrossMass.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblGrossMass.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGrossMass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblGrossMass.Location = new System.Drawing.Point(3, 61);
            this.lblGrossMass.Name = "lblGrossMass";
            this.lblGrossMass.Size = new System.Drawing.Size(87, 13);
            this.lblGrossMass.TabIndex = 8;
            this.lblGrossMass.Text = "Gross Mass";
            // 
            // txtGrossMass
            // 
            this.txtGrossMass.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel4.SetColumnSpan(this.txtGrossMass, 2);
            this.txtGrossMass.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtGrossMass.Location = new System.Drawing.Point(96, 57);
            this.txtGrossMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossMass.Name = "txtGrossMass";
            this.txtGrossMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtGrossMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGrossMass.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtGrossMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtGrossMass.SelectAllOnEnter = true;
            this.txtGrossMass.ShowPlaceHolders = false;
            this.txtGrossMass.Size = new System.Drawing.Size(131, 20);
            this.txtGrossMass.TabIndex = 9;
            this.txtGrossMass.Tag = "Consignment/grossMass";
            this.txtGrossMass.TextBehavior.CueBannerText = null;
            this.txtGrossMass.TextBehavior.SelectAllOnEnter = true;
            this.txtGrossMass.UseMaskAsDisplayFormat = false;
            this.txtGrossMass.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // lblTransportChargesMethodOfPayment
            // 
            this.lblTransportChargesMethodOfPayment.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblTransportChargesMethodOfPayment.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTransportChargesMethodOfPayment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel4.SetColumnSpan(this.lblTransportChargesMethodOfPayment, 2);
            this.lblTransportChargesMethodOfPayment.Location = new System.Drawing.Point(233, 60);
            this.lblTransportChargesMethodOfPayment.Name = "lblTransportChargesMethodOfPayment";
            this.lblTransportChargesMethodOfPayment.Size = new System.Drawing.Size(166, 14);
            this.lblTransportChargesMethodOfPayment.TabIndex = 10;
            this.lblTransportChargesMethodOfPayment.Text = "Trpt Chgs Method of Payment";
            // 
            // cboTransportChargesMethodOfPayment
            // 
            this.cboTransportChargesMethodOfPayment.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboTransportChargesMethodOfPayment.EditValue = "";
            this.cboTransportChargesMethodOfPayment.Location = new System.Drawing.Point(405, 57);
            this.cboTransportChargesMethodOfPayment.Name = "cboTransportChargesMethodOfPayment";
            this.cboTransportChargesMethodOfPayment.Properties.ActionButtonIndex = 1;
            this.cboTransportChargesMethodOfPayment.Properties.Appearance.Options.UseTextOptions = true;
            this.cboTransportChargesMethodOfPayment.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cboTransportChargesMethodOfPayment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTransportChargesMethodOfPayment.Size = new System.Drawing.Size(93, 20);
            this.cboTransportChargesMethodOfPayment.TabIndex = 11;
            this.cboTransportChargesMethodOfPayment.Tag = "Consignment/TransportCharges/methodOfPayment";
            this.cboTransportChargesMethodOfPayment.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxChangedChanged);
            this.cboTransportChargesMethodOfPayment.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboTransportChargesMethodOfPayment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboTransportChargesMethodOfPayment.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            // 
            // beDestinationCountry
            // 
            this.beDestinationCountry.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.beDestinationCountry.Location = new System.Drawing.Point(405, 3);
            this.beDestinationCountry.Name = "beDestinationCountry";
            this.beDestinationCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beDestinationCountry.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.beDestinationCountry.Properties.Mask.EditMask = "[A-Z]{2}?";
            this.beDestinationCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beDestinationCountry.Properties.Mask.ShowPlaceHolders = false;
            this.beDestinationCountry.Size = new System.Drawing.Size(93, 20);
            this.beDestinationCountry.TabIndex = 3;
            this.beDestinationCountry.Tag = "Consignment/countryOfDestination";
            // 
            // cboInlandTransportMode
            // 
            this.cboInlandTransportMode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboInlandTransportMode.EditValue = "";
            this.cboInlandTransportMode.Location = new System.Drawing.Point(405, 30);
            this.cboInlandTransportMode.Name = "cboInlandTransportMode";
            this.cboInlandTransportMode.Properties.ActionButtonIndex = 1;
            this.cboInlandTransportMode.Properties.Appearance.Options.UseTextOptions = true;
            this.cboInlandTransportMode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cboInlandTransportMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboInlandTransportMode.Properties.PopupFormMinSize = new System.Drawing.Size(250, 50);
            this.cboInlandTransportMode.Properties.PopupFormSize = new System.Drawing.Size(250, 50);
            this.cboInlandTransportMode.Size = new System.Drawing.Size(93, 20);
            this.cboInlandTransportMode.TabIndex = 7;
            this.cboInlandTransportMode.Tag = "Consignment/inlandModeOfTransport";
            this.cboInlandTransportMode.SelectedValueChanged += new System.EventHandler(this.OnComboBoxChangedChanged);
            this.cboInlandTransportMode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboInlandTransportMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboInlandTransportMode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.cboInlandTransportMode.Validating += new System.ComponentModel.CancelEventHandler(this.OnComboBoxValidating);
            // 
            // lblDestinationCountry
            // 
            this.lblDestinationCountry.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblDestinationCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDestinationCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel4.SetColumnSpan(this.lblDestinationCountry, 2);
            this.lblDestinationCountry.Location = new System.Drawing.Point(233, 7);
            this.lblDestinationCountry.Name = "lblDestinationCountry";
            this.lblDestinationCountry.Size = new System.Drawing.Size(166, 13);
            this.lblDestinationCountry.TabIndex = 2;
            this.lblDestinationCountry.Text = "Destination Country";
            // 
            // lblInlandTransportMode
            // 
            this.lblInlandTransportMode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblInlandTransportMode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblInlandTransportMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel4.SetColumnSpan(this.lblInlandTransportMode, 2);
            this.lblInlandTransportMode.Location = new System.Drawing.Point(233, 34);
            this.lblInlandTransportMode.Name = "lblInlandTransportMode";
            this.lblInlandTransportMode.Size = new System.Drawing.Size(166, 13);
            this.lblInlandTransportMode.TabIndex = 6;
            this.lblInlandTransportMode.Text = "Inland trpt mode";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 257F));
            this.tableLayoutPanel6.Controls.Add(this.txtTraderReference, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.lblTraderReference, 0, 0);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(622, 276);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(347, 27);
            this.tableLayoutPanel6.TabIndex = 21;
            // 
            // txtTraderReference
            // 
            this.txtTraderReference.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtTraderReference.EditMask = "[a-zA-Z0-9]{1,22}";
            this.txtTraderReference.Location = new System.Drawing.Point(93, 3);
            this.txtTraderReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTraderReference.Name = "txtTraderReference";
            this.txtTraderReference.Properties.Mask.BeepOnError = true;
            this.txtTraderReference.Properties.Mask.EditMask = "[a-zA-Z0-9]{1,22}";
            this.txtTraderReference.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTraderReference.Properties.Mask.ShowPlaceHolders = false;
            this.txtTraderReference.Properties.ReadOnly = true;
            this.txtTraderReference.SelectAllOnEnter = true;
            this.txtTraderReference.ShowPlaceHolders = false;
            this.txtTraderReference.Size = new System.Drawing.Size(251, 20);
            this.txtTraderReference.TabIndex = 1;
            this.txtTraderReference.TabStop = false;
            this.txtTraderReference.Tag = "Consignment/referenceNumberUCR";
            this.txtTraderReference.TextBehavior.CueBannerText = null;
            this.txtTraderReference.TextBehavior.SelectAllOnEnter = true;
            this.txtTraderReference.UseMaskAsDisplayFormat = false;
            // 
            // lblTraderReference
            // 
            this.lblTraderReference.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblTraderReference.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTraderReference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTraderReference.Location = new System.Drawing.Point(3, 7);
            this.lblTraderReference.Name = "lblTraderReference";
            this.lblTraderReference.Size = new System.Drawing.Size(84, 13);
            this.lblTraderReference.TabIndex = 0;
            this.lblTraderReference.Text = "Trader Ref/UCR";
            // 
            // lblPartyId
            // 
            this.lblPartyId.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblPartyId.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPartyId.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lblPartyId.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPartyId.Location = new System.Drawing.Point(3, 4);
            this.lblPartyId.Name = "lblPartyId";
            this.lblPartyId.Size = new System.Drawing.Size(135, 11);
            this.lblPartyId.TabIndex = 0;
            this.lblPartyId.Text = "ID";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 141F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.lblPartyId, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.lblPartyName, 1, 0);
            this.tableLayoutPanel7.Location = new System.Drawing.Point(175, 261);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(325, 18);
            this.tableLayoutPanel7.TabIndex = 11;
            // 
            // lblPartyName
            // 
            this.lblPartyName.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblPartyName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPartyName.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lblPartyName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPartyName.Location = new System.Drawing.Point(144, 4);
            this.lblPartyName.Name = "lblPartyName";
            this.lblPartyName.Size = new System.Drawing.Size(178, 11);
            this.lblPartyName.TabIndex = 1;
            this.lblPartyName.Text = "Name";
            // 
            // edcPlaceOfUnloading
            // 
            this.edcPlaceOfUnloading.BackColor = System.Drawing.Color.Transparent;
            this.edcPlaceOfUnloading.CollapsedHeight = 27;
            this.edcPlaceOfUnloading.ExpandDirection = ExpandControlDirection.Down;
            this.edcPlaceOfUnloading.ExpandedHeight = 113;
            this.edcPlaceOfUnloading.Location = new System.Drawing.Point(91, 524);
            this.edcPlaceOfUnloading.Name = "edcPlaceOfUnloading";
            this.edcPlaceOfUnloading.Size = new System.Drawing.Size(294, 26);
            this.edcPlaceOfUnloading.TabIndex = 19;
            // 
            // edcPlaceOfLoading
            // 
            this.edcPlaceOfLoading.BackColor = System.Drawing.Color.Transparent;
            this.edcPlaceOfLoading.CollapsedHeight = 27;
            this.edcPlaceOfLoading.ExpandDirection = ExpandControlDirection.Down;
            this.edcPlaceOfLoading.ExpandedHeight = 113;
            this.edcPlaceOfLoading.Location = new System.Drawing.Point(91, 497);
            this.edcPlaceOfLoading.Name = "edcPlaceOfLoading";
            this.edcPlaceOfLoading.Size = new System.Drawing.Size(294, 26);
            this.edcPlaceOfLoading.TabIndex = 18;
            // 
            // edcGoodsLocation
            // 
            this.edcGoodsLocation.BackColor = System.Drawing.Color.Transparent;
            this.edcGoodsLocation.CollapsedHeight = 27;
            this.edcGoodsLocation.ExpandDirection = ExpandControlDirection.Down;
            this.edcGoodsLocation.ExpandedHeight = 113;
            this.edcGoodsLocation.Location = new System.Drawing.Point(69, 438);
            this.edcGoodsLocation.Name = "edcGoodsLocation";
            this.edcGoodsLocation.Size = new System.Drawing.Size(529, 27);
            this.edcGoodsLocation.TabIndex = 16;
            this.edcGoodsLocation.Tag = "3/1";
            // 
            // edcCarrier
            // 
            this.edcCarrier.BackColor = System.Drawing.Color.Transparent;
            this.edcCarrier.CollapsedHeight = 27;
            this.edcCarrier.ExpandDirection = ExpandControlDirection.Down;
            this.edcCarrier.ExpandedHeight = 113;
            this.edcCarrier.Location = new System.Drawing.Point(98, 330);
            this.edcCarrier.Name = "edcCarrier";
            this.edcCarrier.Size = new System.Drawing.Size(498, 27);
            this.edcCarrier.TabIndex = 14;
            this.edcCarrier.Tag = "3/1";
            // 
            // edcConsignee
            // 
            this.edcConsignee.BackColor = System.Drawing.Color.Transparent;
            this.edcConsignee.CollapsedHeight = 27;
            this.edcConsignee.ExpandDirection = ExpandControlDirection.Down;
            this.edcConsignee.ExpandedHeight = 113;
            this.edcConsignee.Location = new System.Drawing.Point(98, 303);
            this.edcConsignee.Name = "edcConsignee";
            this.edcConsignee.Size = new System.Drawing.Size(498, 27);
            this.edcConsignee.TabIndex = 13;
            this.edcConsignee.Tag = "3/1";
            // 
            // edcConsignor
            // 
            this.edcConsignor.BackColor = System.Drawing.Color.Transparent;
            this.edcConsignor.CollapsedHeight = 27;
            this.edcConsignor.ExpandDirection = ExpandControlDirection.Down;
            this.edcConsignor.ExpandedHeight = 113;
            this.edcConsignor.Location = new System.Drawing.Point(98, 276);
            this.edcConsignor.Name = "edcConsignor";
            this.edcConsignor.Size = new System.Drawing.Size(498, 27);
            this.edcConsignor.TabIndex = 12;
            this.edcConsignor.Tag = "3/1";
            // 
            // edcRepresentitive
            // 
            this.edcRepresentitive.BackColor = System.Drawing.Color.Transparent;
            this.edcRepresentitive.CollapsedHeight = 27;
            this.edcRepresentitive.ExpandDirection = ExpandControlDirection.Down;
            this.edcRepresentitive.ExpandedHeight = 113;
            this.edcRepresentitive.Location = new System.Drawing.Point(5, 62);
            this.edcRepresentitive.Name = "edcRepresentitive";
            this.edcRepresentitive.Size = new System.Drawing.Size(591, 27);
            this.edcRepresentitive.TabIndex = 2;
            this.edcRepresentitive.Tag = "3/15";
            // 
            // edcHolderOfTransitProcedure
            // 
            this.edcHolderOfTransitProcedure.BackColor = System.Drawing.Color.Transparent;
            this.edcHolderOfTransitProcedure.CollapsedHeight = 27;
            this.edcHolderOfTransitProcedure.ExpandDirection = ExpandControlDirection.Down;
            this.edcHolderOfTransitProcedure.ExpandedHeight = 113;
            this.edcHolderOfTransitProcedure.Location = new System.Drawing.Point(5, 35);
            this.edcHolderOfTransitProcedure.Name = "edcHolderOfTransitProcedure";
            this.edcHolderOfTransitProcedure.Size = new System.Drawing.Size(591, 27);
            this.edcHolderOfTransitProcedure.TabIndex = 1;
            this.edcHolderOfTransitProcedure.Tag = "3/1";
            // 
            // pnlAdditionalInformationPlaceHolder
            // 
            this.pnlAdditionalInformationPlaceHolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlAdditionalInformationPlaceHolder.Location = new System.Drawing.Point(608, 441);
            this.pnlAdditionalInformationPlaceHolder.Name = "pnlAdditionalInformationPlaceHolder";
            this.pnlAdditionalInformationPlaceHolder.Size = new System.Drawing.Size(358, 27);
            this.pnlAdditionalInformationPlaceHolder.TabIndex = 26;
            this.pnlAdditionalInformationPlaceHolder.Tag = "";
            this.pnlAdditionalInformationPlaceHolder.Visible = false;
            // 
            // pnlAdditionalReferencesPlaceHolder
            // 
            this.pnlAdditionalReferencesPlaceHolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlAdditionalReferencesPlaceHolder.Location = new System.Drawing.Point(608, 469);
            this.pnlAdditionalReferencesPlaceHolder.Name = "pnlAdditionalReferencesPlaceHolder";
            this.pnlAdditionalReferencesPlaceHolder.Size = new System.Drawing.Size(358, 27);
            this.pnlAdditionalReferencesPlaceHolder.TabIndex = 27;
            this.pnlAdditionalReferencesPlaceHolder.Tag = "";
            this.pnlAdditionalReferencesPlaceHolder.Visible = false;
            // 
            // pnlAdditionalSupplyChainActorsPlaceHolder
            // 
            this.pnlAdditionalSupplyChainActorsPlaceHolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlAdditionalSupplyChainActorsPlaceHolder.Location = new System.Drawing.Point(608, 497);
            this.pnlAdditionalSupplyChainActorsPlaceHolder.Name = "pnlAdditionalSupplyChainActorsPlaceHolder";
            this.pnlAdditionalSupplyChainActorsPlaceHolder.Size = new System.Drawing.Size(358, 27);
            this.pnlAdditionalSupplyChainActorsPlaceHolder.TabIndex = 28;
            this.pnlAdditionalSupplyChainActorsPlaceHolder.Tag = "";
            this.pnlAdditionalSupplyChainActorsPlaceHolder.Visible = false;
            // 
            // pnlActiveBorderTransportMeansPlaceHolder
            // 
            this.pnlActiveBorderTransportMeansPlaceHolder.Location = new System.Drawing.Point(608, 553);
            this.pnlActiveBorderTransportMeansPlaceHolder.Name = "pnlActiveBorderTransportMeansPlaceHolder";
            this.pnlActiveBorderTransportMeansPlaceHolder.Size = new System.Drawing.Size(358, 27);
            this.pnlActiveBorderTransportMeansPlaceHolder.TabIndex = 30;
            this.pnlActiveBorderTransportMeansPlaceHolder.Tag = "";
            this.pnlActiveBorderTransportMeansPlaceHolder.Visible = false;
            // 
            // pnlDepartureTransportMeansPlaceHolder
            // 
            this.pnlDepartureTransportMeansPlaceHolder.Location = new System.Drawing.Point(608, 525);
            this.pnlDepartureTransportMeansPlaceHolder.Name = "pnlDepartureTransportMeansPlaceHolder";
            this.pnlDepartureTransportMeansPlaceHolder.Size = new System.Drawing.Size(358, 27);
            this.pnlDepartureTransportMeansPlaceHolder.TabIndex = 29;
            this.pnlDepartureTransportMeansPlaceHolder.Tag = "";
            this.pnlDepartureTransportMeansPlaceHolder.Visible = false;
            // 
            // lblLine2
            // 
            this.lblLine2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblLine2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLine2.LineColor = System.Drawing.Color.Black;
            this.lblLine2.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.lblLine2.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.lblLine2.LineVisible = true;
            this.lblLine2.Location = new System.Drawing.Point(5, 237);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(967, 18);
            this.lblLine2.TabIndex = 10;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.LineColor = System.Drawing.Color.Black;
            this.labelControl1.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.labelControl1.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.labelControl1.LineVisible = true;
            this.labelControl1.Location = new System.Drawing.Point(5, 238);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(967, 18);
            this.labelControl1.TabIndex = 9;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.27027F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.72973F));
            this.tableLayoutPanel5.Controls.Add(this.lblTotalPackages, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.txtTotalPackages, 1, 0);
            this.tableLayoutPanel5.Location = new System.Drawing.Point(95, 550);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(185, 29);
            this.tableLayoutPanel5.TabIndex = 20;
            // 
            // lblTotalPackages
            // 
            this.lblTotalPackages.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblTotalPackages.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTotalPackages.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTotalPackages.Location = new System.Drawing.Point(3, 8);
            this.lblTotalPackages.Name = "lblTotalPackages";
            this.lblTotalPackages.Size = new System.Drawing.Size(87, 13);
            this.lblTotalPackages.TabIndex = 0;
            this.lblTotalPackages.Text = "Total Packages";
            // 
            // txtTotalPackages
            // 
            this.txtTotalPackages.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtTotalPackages.EditMask = "[0-9]{0,7}";
            this.txtTotalPackages.EditValue = "";
            this.txtTotalPackages.Location = new System.Drawing.Point(96, 4);
            this.txtTotalPackages.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTotalPackages.Name = "txtTotalPackages";
            this.txtTotalPackages.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTotalPackages.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotalPackages.Properties.Mask.EditMask = "[0-9]{0,7}";
            this.txtTotalPackages.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTotalPackages.Properties.Mask.ShowPlaceHolders = false;
            this.txtTotalPackages.SelectAllOnEnter = true;
            this.txtTotalPackages.ShowPlaceHolders = false;
            this.txtTotalPackages.Size = new System.Drawing.Size(86, 20);
            this.txtTotalPackages.TabIndex = 1;
            this.txtTotalPackages.Tag = "Consignment/totalPackages";
            this.txtTotalPackages.TextBehavior.CueBannerText = null;
            this.txtTotalPackages.TextBehavior.SelectAllOnEnter = true;
            this.txtTotalPackages.UseMaskAsDisplayFormat = false;
            // 
            // CtcDeclarationHeaderView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel5);
            this.Controls.Add(this.pnlDepartureTransportMeansPlaceHolder);
            this.Controls.Add(this.pnlActiveBorderTransportMeansPlaceHolder);
            this.Controls.Add(this.pnlAdditionalSupplyChainActorsPlaceHolder);
            this.Controls.Add(this.pnlAdditionalReferencesPlaceHolder);
            this.Controls.Add(this.pnlAdditionalInformationPlaceHolder);
            this.Controls.Add(this.edcPlaceOfUnloading);
            this.Controls.Add(this.edcPlaceOfLoading);
            this.Controls.Add(this.edcGoodsLocation);
            this.Controls.Add(this.tableLayoutPanel7);
            this.Controls.Add(this.tableLayoutPanel6);
            this.Controls.Add(this.tableLayoutPanel4);
            this.Controls.Add(this.edcCarrier);
            this.Controls.Add(this.edcConsignee);
            this.Controls.Add(this.edcConsignor);
            this.Controls.Add(this.pnlTransportDocumentsPlaceHolder);
            this.Controls.Add(this.pnlSupportingDocumentsPlaceHolder);
            this.Controls.Add(this.pnlPreviousDocumentPlaceHolder);
            this.Controls.Add(this.pnlRoutingCountriesPlaceHolder);
            this.Controls.Add(this.pnlTransportEquipmentPlaceHolder);
            this.Controls.Add(this.pnlGuaranteePlaceHolder);
            this.Controls.Add(this.pnlCustomsOfficeOfExitPlaceHolder);
            this.Controls.Add(this.pnlCustomsOfficeOfTransitPlaceHolder);
            this.Controls.Add(this.pnlAuthorisationPlaceHolder);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.edcRepresentitive);
            this.Controls.Add(this.edcHolderOfTransitProcedure);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lblLine2);
            this.Controls.Add(this.labelControl1);
            this.DoubleBuffered = true;
            this.Name = "CtcDeclarationHeaderView";
            this.Size = new System.Drawing.Size(977, 582);
            ((System.ComponentModel.ISupportInitialize)(this.cboDeclarationType.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beCustomsOfficeOfDestination.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCustomsOfficeOfDeparture.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lueDeclarationAdditionalType.Properties)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboSpecificCircumstances.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRepresentativeStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beTirHolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSecurity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePresentationDateTime.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePresentationDateTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteLimitDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteLimitDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboReducedDataset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBindingItinerary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTirCarnet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLimitDays.Properties)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beDispatchCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBorderTransportMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransportChargesMethodOfPayment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDestinationCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInlandTransportMode.Properties)).EndInit();
            this.tableLayoutPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTraderReference.Properties)).EndInit();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPackages.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
