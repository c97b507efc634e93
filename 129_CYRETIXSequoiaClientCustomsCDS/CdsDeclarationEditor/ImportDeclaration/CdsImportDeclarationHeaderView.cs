/*
 * Holds the header view's state and the entry point that binds every header editor to a
 * CdsDeclarationViewObject. SetBindingSource stores the view object and strips existing bindings
 * and header command binders. It then binds the text editors, the warehouse site lookup, the combo
 * boxes, the button edits and the value build-up editors, and finally applies custom masks. The
 * combo boxes are filled with display strings projected from the view object's Available
 * collections, while the site lookup uses a collection as its data source. m_Presenter supplies
 * the lookup commands and must be set before SetBindingSource runs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
using CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration
{
    public partial class CdsImportDeclarationHeaderView : UserControl, ICdsImportDeclarationHeaderView, ICdsDeclarationHeaderView, IValidatableView
    {
        /// <summary>
        /// The data source of every header binding. It is replaced on each SetBindingSource call.
        /// </summary>
        private CdsDeclarationViewObject m_ViewObject;
        /// <summary>
        /// Supplies the lookup commands bound to the button edits. It is read during binding, so it
        /// must not be null by then.
        /// </summary>
        private IImportStandardCdsDeclarationHeaderPresenter m_Presenter;

        /// <summary>
        /// Each list view field is assigned by its matching Set...Control method, which also puts
        /// that view on the form.
        /// </summary>
        private IExpandableListControllerView m_FiscalReferenceView;
        private IExpandableListControllerView m_GuaranteesView;
        private IExpandableListControllerView m_PreviousDocumentsView;
        private IExpandableListControllerView m_SupplyChainActorsView;
        private IExpandableListControllerView m_OtherAdditionsAndDeductionsView;
        private IExpandableListControllerView m_AdditionalInformationView;
        private IExpandableListControllerView m_AuthorisationHoldersView;
        private IExpandableListControllerView m_ContainersView;

        private TableLayoutPanel tlpMain;
        private LabelControl lblDeclarationType;
        private LabelControl lblBadge;
        private LabelControl lblAcceptanceDate;
        private DateEdit dptAcceptanceDateTime;
        private LabelControl lblTraderReference;
        private LabelControl lblNatureOfTransaction;
        private TextboxCore txtTraderReference;
        private LabelControl lblTotalPackages;
        private TextboxCore txtTotalPackages;
        private ButtonEdit beDispatchCountry;
        private LabelControl lblDispatchCountry;
        private LabelControl lblTransportOnArrivalType;
        private LabelControl lblArrivalTransportTypeId;
        private TextboxCore txtTransportOnArrivalId;
        private LabelControl lblTransportCountryAtBorder;
        private ButtonEdit beTransportCountryAtBorder;
        private LabelControl lblTransportModeAtBorder;
        private LabelControl lblInlandTransportMode;
        private LabelControl lblDestinationCountry;
        private LabelControl lblInvoiceTotal;
        private LabelControl lblDeliveryTerms;
        private ButtonEdit beDeliveryTerms;
        private ButtonEdit beInvoiceCurrency;
        private TextboxCore txtInvoiceTotal;
        private LabelControl lblExchangeRate;
        private TableLayoutPanel tableLayoutPanel1;
        private LabelControl lblPartyId1;
        private LabelControl lblPartyName1;
        private LabelControl lblPartyId2;
        private LabelControl lblPartyName2;
        private LabelControl lblFirstDeferment;
        private LabelControl lblSecondDeferment;
        private TextboxCore txtFirstDeferment;
        private TextboxCore txtSecondDeferment;
        private LabelControl lblWarehouse;
        private LabelControl lblSite;
        private LookUpEdit lueSites;
        private LabelControl lblSupervisingOffice;
        private ButtonEdit beSupervisingOffice;
        /// <summary>
        /// The placeholder panels only provide the location and size for the list views added at
        /// run time. The views are brought in front of them.
        /// </summary>
        private Panel pnlGuaranteesPlaceHolder;
        private Panel pnlSimplifiedDeclarationPreviousDocumentsPlaceHolder;
        private Panel pnlFiscalReferencesPlaceHolder;
        private Panel pnlSupplyChainActorsPlaceHolder;
        private Panel pnlVbu;
        private LabelControl lblValueBuildUp;
        private Panel pnlOtherAdditionsAndDeductionsPlaceholder;
        private ExpandingHostControl edcExporter;
        private ExpandingHostControl edcImporter;
        private ExpandingHostControl edcDeclarant;
        private ExpandingHostControl edcSeller;
        private ExpandingHostControl edcRepresentative;
        private ExpandingHostControl edcBuyer;
        private TableLayoutPanel tableLayoutPanel2;
        private LabelControl lblFreightApportionment;
        private ButtonEdit beAirportOfLoading;
        private LabelControl lblAirportOfLoading;
        private LabelControl lblCurrency;
        private LabelControl lblAmount;
        private LabelControl lblCode;
        private TextboxCore txtAirTransportCosts;
        private TextboxCore txtAirTransportCostsCode;
        private LabelControl lblAirTransportCosts;
        private LabelControl lblTotalFreightCharges;
        private ButtonEdit beTotalFreightChargesCurr;
        private TextboxCore txtTotalFreightCharges;
        private LabelControl lblTransportCosts;
        private TextboxCore txtTransportCosts;
        private TextboxCore txtTransportCostsCode;
        private ButtonEdit beAllowableDiscountCurr;
        private TextboxCore txtAllowableDiscountAmount;
        private TextboxCore txtAllowableDiscountAmountCode;
        private LabelControl lblAllowableDiscountAmount;
        private TextboxCore txtAllowableDiscountPercentageCode;
        private LabelControl lblPercentage;
        private TextboxCore txtAllowableDiscountPercentage;
        private LabelControl lblAllowableDiscountPercentage;
        private TextboxCore txtInsuranceCode;
        private TextboxCore txtInsurance;
        private ButtonEdit beInsuranceCurr;
        private LabelControl lblInsurance;
        private TextboxCore txtOtherChargesCode;
        private TextboxCore txtOtherCharges;
        private ButtonEdit beOtherChargesCurr;
        private LabelControl lblOtherCharges;
        private TextboxCore txtVatAdjustmentCode;
        private TextboxCore txtVatAdjustment;
        private ButtonEdit beVatAdjustmentCurr;
        private LabelControl lblVatAdjustment;
        private Panel pnlUnderscore;
        private TextboxCore txtGrossMass;
        private LabelControl lblGrossMass;
        private ButtonEdit beDeliveryTermUnLocode;
        private TextboxCore txtDeliveryTermCtryLocation;
        private LabelControl lblDeliveryTermUnLocode;
        private LabelControl labelControl2;
        private ComboBoxEdit cboTransportModeAtBorder;
        private Panel pnlAuthorisationHoldersPlaceHolder;
        private Panel pnlContainersPlaceHolder;
        private LabelControl lblRepresentationStatus;
        private TextboxCore txtTransportCostCurrency;
        private ComboBoxEdit cboDeclarationType;
        private ComboBoxEdit cboTransportOnArrivalType;
        private LookUpEdit lueFreightApportionment;
        private LabelControl lblOr;
        private ComboBoxEdit cboRepresentativeStatus;
        private TextboxCore txtExchangeRate;
        private ComboBoxEdit cboInlandTransportMode;
        private ComboBoxEdit cboNatureOfTransaction;
        private ButtonEdit beDestinationCountry;
        private TableLayoutPanel tableLayoutPanel3;
        private ExpandingHostControl edcGoodsLocation;
        private LabelControl lblPresentationOffice;
        private ButtonEdit bePresentationOffice;
        private Panel pnlAdditionalInformaionPlaceHolder;
        private ButtonEdit beWarehouse;
        private ComboBoxEdit cboBadge;
        private LabelControl lblNetMass;
        private TextboxCore txtNetMass;

        /// <summary>
        /// Only builds the designer layout. No data is bound until SetBindingSource is called.
        /// </summary>
        public CdsImportDeclarationHeaderView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters. m_ViewObject is stored first because every bind method reads it, and
        /// UnbindControls runs before the Bind calls because a second Binding on the same EditValue
        /// throws an ArgumentException. A null viewObject fails with a NullReferenceException at
        /// the latest when BindLookupEditControls dereferences it.
        /// </summary>
        public void SetBindingSource(CdsDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;

            UnbindControls();
            BindSimpleControls();
            BindLookupEditControls();
            BindComboEditControls();
            BindButtonEdits();
            // BindValueBuildUpControls clears its own editors, because UnbindControls does not
            // cover them.
            BindValueBuildUpControls();
            SetCustomMasks();
        }

        /// <summary>
        /// Clears the bindings on every editor bound by BindSimpleControls, BindLookupEditControls,
        /// BindComboEditControls and BindButtonEdits. The value build-up editors are left to
        /// UnbindValueBuildUpControls.
        /// </summary>
        private void UnbindControls()
        {
            dptAcceptanceDateTime.DataBindings.Clear();
            txtTraderReference.DataBindings.Clear();
            txtTotalPackages.DataBindings.Clear();
            txtTransportOnArrivalId.DataBindings.Clear();
            txtGrossMass.DataBindings.Clear();
            txtNetMass.DataBindings.Clear();
            txtInvoiceTotal.DataBindings.Clear();
            txtExchangeRate.DataBindings.Clear();
            cboNatureOfTransaction.DataBindings.Clear();
            txtFirstDeferment.DataBindings.Clear();
            txtSecondDeferment.DataBindings.Clear();
            beDispatchCountry.DataBindings.Clear();
            beDestinationCountry.DataBindings.Clear();
            beTransportCountryAtBorder.DataBindings.Clear();
            beDeliveryTerms.DataBindings.Clear();
            beDeliveryTermUnLocode.DataBindings.Clear();
            txtDeliveryTermCtryLocation.DataBindings.Clear();
            beInvoiceCurrency.DataBindings.Clear();
            beWarehouse.DataBindings.Clear();
            bePresentationOffice.DataBindings.Clear();
            beSupervisingOffice.DataBindings.Clear();
            cboTransportModeAtBorder.DataBindings.Clear();
            cboInlandTransportMode.DataBindings.Clear();
            cboTransportOnArrivalType.DataBindings.Clear();
            cboDeclarationType.DataBindings.Clear();
            cboBadge.DataBindings.Clear();
            lueSites.DataBindings.Clear();
            cboRepresentativeStatus.DataBindings.Clear();

            // DataBindings.Clear does not touch the command binders. Each of the eight button
            // edits from BindButtonEdits is therefore unbound from both binder types here before
            // it is bound again.
            ButtonEditLookupKeyPressCommandBinder.Unbind(beDeliveryTerms);
            ButtonEditButtonClickedCommandBinder.Unbind(beDeliveryTerms);

            ButtonEditLookupKeyPressCommandBinder.Unbind(beDeliveryTermUnLocode);
            ButtonEditButtonClickedCommandBinder.Unbind(beDeliveryTermUnLocode);

            ButtonEditLookupKeyPressCommandBinder.Unbind(beDispatchCountry);
            ButtonEditButtonClickedCommandBinder.Unbind(beDispatchCountry);

            ButtonEditLookupKeyPressCommandBinder.Unbind(beDestinationCountry);
            ButtonEditButtonClickedCommandBinder.Unbind(beDestinationCountry);

            ButtonEditLookupKeyPressCommandBinder.Unbind(beTransportCountryAtBorder);
            ButtonEditButtonClickedCommandBinder.Unbind(beTransportCountryAtBorder);

            ButtonEditLookupKeyPressCommandBinder.Unbind(beInvoiceCurrency);
            ButtonEditButtonClickedCommandBinder.Unbind(beInvoiceCurrency);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beSupervisingOffice);
            ButtonEditButtonClickedCommandBinder.Unbind(beSupervisingOffice);
            ButtonEditLookupKeyPressCommandBinder.Unbind(bePresentationOffice);
            ButtonEditButtonClickedCommandBinder.Unbind(bePresentationOffice);
            ButtonEditLookupKeyPressCommandBinder.Unbind(beWarehouse);
            ButtonEditButtonClickedCommandBinder.Unbind(beWarehouse);
        }

        private void BindSimpleControls()
        {
            // Formatting is on so values are converted between each editor and typed properties
            // such as the acceptance date. TraderReference is the only binding in this method with
            // formatting turned off.
            dptAcceptanceDateTime.DataBindings.Add("EditValue", m_ViewObject, "AcceptanceDate", true, DataSourceUpdateMode.OnValidation);
            txtTraderReference.DataBindings.Add("EditValue", m_ViewObject, "TraderReference", false, DataSourceUpdateMode.OnValidation);
            txtTotalPackages.DataBindings.Add("EditValue", m_ViewObject, "TotalPackages", true, DataSourceUpdateMode.OnValidation);
            txtTransportOnArrivalId.DataBindings.Add("EditValue", m_ViewObject, "TransportIdentityOnArrival", true, DataSourceUpdateMode.OnValidation);
            txtGrossMass.DataBindings.Add("EditValue", m_ViewObject, "GrossMass", true, DataSourceUpdateMode.OnValidation);
            txtNetMass.DataBindings.Add("EditValue", m_ViewObject, "TotalNetMass", true, DataSourceUpdateMode.OnValidation);
            txtInvoiceTotal.DataBindings.Add("EditValue", m_ViewObject, "InvoiceTotal", true, DataSourceUpdateMode.OnValidation);
            txtExchangeRate.DataBindings.Add("EditValue", m_ViewObject, "ExchangeRate", true, DataSourceUpdateMode.OnValidation);
            txtFirstDeferment.DataBindings.Add("EditValue", m_ViewObject, "FirstDefermentNumber", true, DataSourceUpdateMode.OnValidation);
            txtSecondDeferment.DataBindings.Add("EditValue", m_ViewObject, "SecondDefermentNumber", true, DataSourceUpdateMode.OnValidation);
            txtDeliveryTermCtryLocation.DataBindings.Add("EditValue", m_ViewObject, "DeliveryTermsLocation", true, DataSourceUpdateMode.OnValidation);
        }

        private void BindLookupEditControls()
        {
            // Formatting is off and OnPropertyChanged is used, so the selected site is written to
            // SelectedWarehouseSite as soon as the selection changes.
            lueSites.DataBindings.Add("EditValue", m_ViewObject, "SelectedWarehouseSite", false, DataSourceUpdateMode.OnPropertyChanged);
            // The site rows come from AvailableWarehouseSites and are shown in one
            // WarehouseSiteDisplayValue column.
            SetupLookupEdit(lueSites, m_ViewObject.AvailableWarehouseSites, "WarehouseSiteDisplayValue", "Warehouse Site");
        }

        private void SetupLookupEdit(LookUpEdit lookUpEdit, object dataSource, string displayPropertyName, string lookupColumnCaption)
        {
            // Sets the rows, then appends one visible column for the given property. Columns the
            // editor already has are kept.
            lookUpEdit.Properties.DataSource = dataSource;
            lookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(displayPropertyName, lookupColumnCaption));
        }

        /// <summary>
        /// Each combo is bound with OnPropertyChanged, so a selection reaches the view object at
        /// once, and each is filled with display strings. For example, picking an entry in cboBadge
        /// passes that entry's BadgeDisplayValue string to BadgeCode through the binding.
        /// </summary>
        private void BindComboEditControls()
        {
            cboNatureOfTransaction.DataBindings.Add("EditValue", m_ViewObject, "NatureOfTransaction", true, DataSourceUpdateMode.OnPropertyChanged);
            // The Select projection is deferred and is enumerated once, inside SetupComboBoxEdit.
            SetupComboBoxEdit(cboNatureOfTransaction, m_ViewObject.AvailableNatureOfTransactions.Select(x => x.NatureOfTransactionToDisplay));
            
            cboTransportModeAtBorder.DataBindings.Add("EditValue", m_ViewObject, "BorderTransportMode", true, DataSourceUpdateMode.OnPropertyChanged);
            // The border and inland combos are built from the same AvailableTransportModes list,
            // but each combo gets its own copy of the items.
            SetupComboBoxEdit(cboTransportModeAtBorder, m_ViewObject.AvailableTransportModes.Select(x => x.TransportModeDisplayValue));

            cboInlandTransportMode.DataBindings.Add("EditValue", m_ViewObject, "InlandTransportMode", true, DataSourceUpdateMode.OnPropertyChanged);
            SetupComboBoxEdit(cboInlandTransportMode, m_ViewObject.AvailableTransportModes.Select(x => x.TransportModeDisplayValue));

            cboTransportOnArrivalType.DataBindings.Add("EditValue", m_ViewObject, "TransportTypeOnArrival", true, DataSourceUpdateMode.OnPropertyChanged);
            SetupComboBoxEdit(cboTransportOnArrivalType, m_ViewObject.AvailableTransportTypes.Select(x => x.TransportTypeDisplayValue));

            cboDeclarationType.DataBindings.Add("EditValue", m_ViewObject, "SelectedDeclarationType", true, DataSourceUpdateMode.OnPropertyChanged);
            SetupComboBoxEdit(cboDeclarationType, m_ViewObject.AvailableDeclarationTypes.Select(x => x.DeclarationTypeDisplayValue));

            cboBadge.DataBindings.Add("EditValue", m_ViewObject, "BadgeCode", true, DataSourceUpdateMode.OnPropertyChanged);
            SetupComboBoxEdit(cboBadge, m_ViewObject.AvailableBadgeCodes.Select(x => x.BadgeDisplayValue));

            // SelectedRepresentation is the only combo bound with formatting off.
            cboRepresentativeStatus.DataBindings.Add("EditValue", m_ViewObject, "SelectedRepresentation", false, DataSourceUpdateMode.OnPropertyChanged);
            SetupComboBoxEdit(cboRepresentativeStatus, m_ViewObject.AvailableRepresentations.Select(x => x.RepresentationDisplayValue));
        }

        private void SetupComboBoxEdit(ComboBoxEdit comboBoxEdit, IEnumerable<string> availableItems)
        {
            // Appends each string to the combo's Items without clearing them first. An empty
            // sequence leaves the items as they were.
            foreach (string item in availableItems)
            {
                comboBoxEdit.Properties.Items.Add(item);
            }
        }
    }
}
