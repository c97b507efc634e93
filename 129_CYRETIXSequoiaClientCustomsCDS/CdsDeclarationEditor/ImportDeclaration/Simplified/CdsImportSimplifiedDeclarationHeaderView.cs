/*
 * Hosts the header fields of a simplified import declaration and ties them to a
 * CdsDeclarationViewObject. SetBindingSource is the entry point. It stores the view object and
 * strips the data bindings and lookup command binders from the header editors. It then binds, in
 * turn, the text editors, the warehouse site lookup, the combo boxes, the button edits and the
 * value build-up controls, and finally applies custom masks. Every button edit sends both its
 * button click and its lookup key press to a command read from m_Presenter, so the presenter has
 * to be set before SetBindingSource runs.
 */
#region Using Directives

using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration.Simplified
{
	/// <summary>
	/// Import Document Header view.
	/// </summary>
	public partial class CdsImportSimplifiedDeclarationHeaderView : System.Windows.Forms.UserControl, ICdsImportSimplifiedDeclarationHeaderView, ICdsDeclarationHeaderView, IValidatableView
	{
		#region Private Fields
		/// <summary>
		/// Data source for the header editors' bindings. It is replaced on each SetBindingSource
		/// call, and UnbindControls removes the old bindings to it before new ones are added.
		/// </summary>
		private CdsDeclarationViewObject m_ViewObject;
		/// <summary>
		/// Supplies the lookup commands that BindButtonEdits attaches. It is dereferenced there, so
		/// it must be non-null before SetBindingSource is called, or that call throws
		/// NullReferenceException.
		/// </summary>
		private ICdsImportSimplifiedDeclarationHeaderPresenter m_Presenter;
		#endregion

		#region Particpant Fields
		private Controls.WinForms.ExpandableListControllerView.IExpandableListControllerView m_FiscalReferenceView;
		private Controls.WinForms.ExpandableListControllerView.IExpandableListControllerView m_GuaranteesView;
		private Controls.WinForms.ExpandableListControllerView.IExpandableListControllerView m_PreviousDocumentsView;
		private Controls.WinForms.ExpandableListControllerView.IExpandableListControllerView m_SupplyChainActorsView;
		private Controls.WinForms.ExpandableListControllerView.IExpandableListControllerView m_OtherAdditionsAndDeductionsView;
		private Controls.WinForms.ExpandableListControllerView.IExpandableListControllerView m_AuthorisationHoldersView;
		private Controls.WinForms.ExpandableListControllerView.IExpandableListControllerView m_ContainersView;
		private Controls.WinForms.ExpandableListControllerView.IExpandableListControllerView m_AdditionalInformationView;
		#endregion

		#region Designer Fields
		private System.ComponentModel.IContainer components;
		private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcExporter;
		private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcImporter;
		private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcDeclarant;
		private System.Windows.Forms.TableLayoutPanel tlpMain;
		private DevExpress.XtraEditors.LabelControl lblDeclarationType;
		private DevExpress.XtraEditors.LabelControl lblBadge;
		private DevExpress.XtraEditors.LabelControl lblTraderReference;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTraderReference;
		private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcRepresentative;
		private DevExpress.XtraEditors.LabelControl lblPartyId1;
		private DevExpress.XtraEditors.LabelControl lblPartyName1;
		private DevExpress.XtraEditors.ComboBoxEdit cboDeclarationType;
		private DevExpress.XtraEditors.LabelControl lblPartyId2;
		private DevExpress.XtraEditors.LabelControl lblPartyName2;
		private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcGoodsLocation;
		private System.Windows.Forms.Panel pnlVbu;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Panel pnlUnderscore;
		private DevExpress.XtraEditors.LabelControl lblFreightApportionment;
		private DevExpress.XtraEditors.LookUpEdit lueFreightApportionment;
		private DevExpress.XtraEditors.ButtonEdit beAirportOfLoading;
		private DevExpress.XtraEditors.LabelControl lblAirportOfLoading;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAirTransportCosts;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAirTransportCostsCode;
		private DevExpress.XtraEditors.ButtonEdit beTotalFreightChargesCurr;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTotalFreightCharges;
		private DevExpress.XtraEditors.LabelControl lblTransportCosts;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTransportCosts;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTransportCostsCode;
		private DevExpress.XtraEditors.ButtonEdit beAllowableDiscountCurr;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAllowableDiscountAmount;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAllowableDiscountAmountCode;
		private DevExpress.XtraEditors.LabelControl lblAllowableDiscountAmount;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAllowableDiscountPercentageCode;
		private DevExpress.XtraEditors.LabelControl lblPercentage;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAllowableDiscountPercentage;
		private DevExpress.XtraEditors.LabelControl lblAllowableDiscountPercentage;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtInsuranceCode;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtInsurance;
		private DevExpress.XtraEditors.ButtonEdit beInsuranceCurr;
		private DevExpress.XtraEditors.LabelControl lblInsurance;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtOtherChargesCode;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtOtherCharges;
		private DevExpress.XtraEditors.ButtonEdit beOtherChargesCurr;
		private DevExpress.XtraEditors.LabelControl lblOtherCharges;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtVatAdjustmentCode;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtVatAdjustment;
		private DevExpress.XtraEditors.ButtonEdit beVatAdjustmentCurr;
		private DevExpress.XtraEditors.LabelControl lblAirTransportCosts;
		private DevExpress.XtraEditors.LabelControl lblTotalFreightCharges;
		private DevExpress.XtraEditors.LabelControl lblCurrency;
		private DevExpress.XtraEditors.LabelControl lblAmount;
		private DevExpress.XtraEditors.LabelControl lblCode;
		private DevExpress.XtraEditors.LabelControl lblVatAdjustment;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTransportCostCurrency;
		private System.Windows.Forms.Panel pnlOtherAdditionsAndDeductionsPlaceholder;
		private DevExpress.XtraEditors.LabelControl lblValueBuildUp;
		private System.Windows.Forms.Panel pnlAuthorisationHoldersPlaceHolder;
		private System.Windows.Forms.Panel pnlContainersPlaceHolder;
		private System.Windows.Forms.Panel pnlSupplyChainActorsPlaceHolder;
		private System.Windows.Forms.Panel pnlFiscalReferencesPlaceHolder;
		private System.Windows.Forms.Panel pnlSimplifiedDeclarationPreviousDocumentsPlaceHolder;
		private System.Windows.Forms.Panel pnlGuaranteesPlaceHolder;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.LabelControl lblDeliveryTermUnLocode;
		private DevExpress.XtraEditors.LabelControl lblTotalPackages;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTotalPackages;
		private DevExpress.XtraEditors.LabelControl lblDispatchCountry;
		private DevExpress.XtraEditors.ButtonEdit beDispatchCountry;
		private DevExpress.XtraEditors.ButtonEdit beDeliveryTerms;
		private DevExpress.XtraEditors.LabelControl lblDeliveryTerms;
		private DevExpress.XtraEditors.LabelControl lblDestinationCountry;
		private DevExpress.XtraEditors.ButtonEdit beInvoiceCurrency;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtInvoiceTotal;
		private DevExpress.XtraEditors.LabelControl lblExchangeRate;
		private DevExpress.XtraEditors.ButtonEdit beDeliveryTermUnLocode;
		private DevExpress.XtraEditors.LabelControl lblOr;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtDeliveryTermCtryLocation;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl lblRepresentationStatus;
		private DevExpress.XtraEditors.ComboBoxEdit cboRepresentativeStatus;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtExchangeRate;
		private DevExpress.XtraEditors.ButtonEdit beDestinationCountry;
		private DevExpress.XtraEditors.LabelControl lblInvoiceTotal;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private DevExpress.XtraEditors.LabelControl lblPresentationOffice;
		private DevExpress.XtraEditors.LabelControl lblFirstDeferment;
		private DevExpress.XtraEditors.LabelControl lblWarehouse;
		private DevExpress.XtraEditors.LabelControl lblSupervisingOffice;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtFirstDeferment;
		private DevExpress.XtraEditors.LabelControl lblSecondDeferment;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSecondDeferment;
		private DevExpress.XtraEditors.LabelControl lblSite;
		private DevExpress.XtraEditors.LookUpEdit lueSites;
		private DevExpress.XtraEditors.ButtonEdit beSupervisingOffice;
		private DevExpress.XtraEditors.LabelControl lblGrossMass;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtGrossMass;
		private DevExpress.XtraEditors.ButtonEdit bePresentationOffice;
		private System.Windows.Forms.Panel pnlAdditionalInformaionPlaceHolder;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTransportOnArrivalId;
		private DevExpress.XtraEditors.ComboBoxEdit cboTransportOnArrivalType;
		private DevExpress.XtraEditors.LabelControl lblTransportOnArrivalType;
		private DevExpress.XtraEditors.LabelControl lblTransportModeAtBorder;
		private DevExpress.XtraEditors.LabelControl lblArrivalTransportTypeId;
		private DevExpress.XtraEditors.ComboBoxEdit cboTransportModeAtBorder;
		private DevExpress.XtraEditors.ButtonEdit beWarehouse;
		private DevExpress.XtraEditors.ComboBoxEdit cboBadge;
		#endregion

		#region Constructors
		/// <summary>
		/// Initialises a new instance of the <see cref="CdsImportSimplifiedDeclarationHeaderView"/> class.
		/// </summary>
		public CdsImportSimplifiedDeclarationHeaderView()
		{
			// Creates and lays out the designer controls declared above; none of them is bound to
			// data until SetBindingSource runs.
			InitializeComponent();
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Sets the binding source.
		/// </summary>
		/// <param name="viewObject">The view object.</param>
		public void SetBindingSource(CdsDeclarationViewObject viewObject)
		{
			// Stored first because every Bind method reads m_ViewObject from the field instead of
			// taking it as an argument.
			m_ViewObject = viewObject;

			// Clearing first is what lets the view be rebound to another view object: WinForms
			// throws ArgumentException when a second binding targets the same control property.
			// The same step detaches the lookup command binders that BindButtonEdits attached on
			// the previous call.
			UnbindControls();

			BindSimpleControls();
			BindLookupEditControls();
			BindComboEditControls();
			// Needs m_Presenter. If the presenter is missing, this throws after the simple, lookup
			// and combo bindings are already in place.
			BindButtonEdits();
			BindValueBuildUpControls();

			SetCustomMasks();
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Editors are listed one by one rather than found by walking Controls, so any editor newly
		/// bound in a Bind method must also be added here, or a second SetBindingSource call throws
		/// on the duplicate binding.
		/// </summary>
		private void UnbindControls()
		{
			//Clear Simple data bindings
			txtTraderReference.DataBindings.Clear();
			txtTotalPackages.DataBindings.Clear();
			txtGrossMass.DataBindings.Clear();
			txtInvoiceTotal.DataBindings.Clear();
			txtExchangeRate.DataBindings.Clear();
			txtFirstDeferment.DataBindings.Clear();
			txtSecondDeferment.DataBindings.Clear();
			beDispatchCountry.DataBindings.Clear();
			beDestinationCountry.DataBindings.Clear();
			beDeliveryTerms.DataBindings.Clear();
			beDeliveryTermUnLocode.DataBindings.Clear();
			txtDeliveryTermCtryLocation.DataBindings.Clear();
			beInvoiceCurrency.DataBindings.Clear();
			beSupervisingOffice.DataBindings.Clear();
			cboDeclarationType.DataBindings.Clear();
			cboBadge.DataBindings.Clear();
			cboRepresentativeStatus.DataBindings.Clear();
			bePresentationOffice.DataBindings.Clear();
			beSupervisingOffice.DataBindings.Clear();
			txtTransportOnArrivalId.DataBindings.Clear();
			cboTransportOnArrivalType.DataBindings.Clear();
			cboTransportModeAtBorder.DataBindings.Clear();
			beWarehouse.DataBindings.Clear();
			lueSites.DataBindings.Clear();
			
			// Each button edit carries two binders, a key-press binder from the Composite
			// namespace and a button-click binder from the Controls namespace. Both are unbound
			// here, using the same binder classes that BindButtonEdits used to bind them.
			CYRETIX.Sequoia.Composite.WinForms.CommandBinders.ButtonEditLookupKeyPressCommandBinder.Unbind(beDeliveryTerms);
			CYRETIX.Sequoia.Controls.WinForms.CommandBinders.ButtonEditButtonClickedCommandBinder.Unbind(beDeliveryTerms);
			CYRETIX.Sequoia.Composite.WinForms.CommandBinders.ButtonEditLookupKeyPressCommandBinder.Unbind(beDeliveryTermUnLocode);
			CYRETIX.Sequoia.Controls.WinForms.CommandBinders.ButtonEditButtonClickedCommandBinder.Unbind(beDeliveryTermUnLocode);
			CYRETIX.Sequoia.Composite.WinForms.CommandBinders.ButtonEditLookupKeyPressCommandBinder.Unbind(beDispatchCountry);
			CYRETIX.Sequoia.Controls.WinForms.CommandBinders.ButtonEditButtonClickedCommandBinder.Unbind(beDispatchCountry);
			CYRETIX.Sequoia.Composite.WinForms.CommandBinders.ButtonEditLookupKeyPressCommandBinder.Unbind(beDestinationCountry);
			CYRETIX.Sequoia.Controls.WinForms.CommandBinders.ButtonEditButtonClickedCommandBinder.Unbind(beDestinationCountry);
			CYRETIX.Sequoia.Composite.WinForms.CommandBinders.ButtonEditLookupKeyPressCommandBinder.Unbind(beInvoiceCurrency);
			CYRETIX.Sequoia.Controls.WinForms.CommandBinders.ButtonEditButtonClickedCommandBinder.Unbind(beInvoiceCurrency);
			CYRETIX.Sequoia.Composite.WinForms.CommandBinders.ButtonEditLookupKeyPressCommandBinder.Unbind(beSupervisingOffice);
			CYRETIX.Sequoia.Controls.WinForms.CommandBinders.ButtonEditButtonClickedCommandBinder.Unbind(beSupervisingOffice);
			CYRETIX.Sequoia.Composite.WinForms.CommandBinders.ButtonEditLookupKeyPressCommandBinder.Unbind(bePresentationOffice);
			CYRETIX.Sequoia.Controls.WinForms.CommandBinders.ButtonEditButtonClickedCommandBinder.Unbind(bePresentationOffice);
			CYRETIX.Sequoia.Composite.WinForms.CommandBinders.ButtonEditLookupKeyPressCommandBinder.Unbind(beWarehouse);
			CYRETIX.Sequoia.Controls.WinForms.CommandBinders.ButtonEditButtonClickedCommandBinder.Unbind(beWarehouse);
		}

		/// <summary>
		/// These editors use the default update mode, so each view object property is written when
		/// its editor validates, typically when focus leaves the field.
		/// </summary>
		private void BindSimpleControls()
		{
			//Bind the simple fields
			txtTraderReference.DataBindings.Add("EditValue", m_ViewObject, "TraderReference");
			// The fourth argument, true, turns on formatting, so the binding converts between the
			// editor value and the property type. TraderReference above is bound without
			// formatting.
			txtTotalPackages.DataBindings.Add("EditValue", m_ViewObject, "TotalPackages", true);
			txtGrossMass.DataBindings.Add("EditValue", m_ViewObject, "GrossMass", true);
			txtInvoiceTotal.DataBindings.Add("EditValue", m_ViewObject, "InvoiceTotal", true);
			txtExchangeRate.DataBindings.Add("EditValue", m_ViewObject, "ExchangeRate", true);
			txtFirstDeferment.DataBindings.Add("EditValue", m_ViewObject, "FirstDefermentNumber", true);
			txtSecondDeferment.DataBindings.Add("EditValue", m_ViewObject, "SecondDefermentNumber", true);
			txtDeliveryTermCtryLocation.DataBindings.Add("EditValue", m_ViewObject, "DeliveryTermsLocation", true);
			txtTransportOnArrivalId.DataBindings.Add("EditValue", m_ViewObject, "TransportIdentityOnArrival", true);
		}

		/// <summary>
		/// Unlike the text editors, the site picker pushes its selection into SelectedWarehouseSite
		/// immediately (OnPropertyChanged) instead of waiting for validation. Formatting is off for
		/// this binding.
		/// </summary>
		private void BindLookupEditControls()
		{
			//Bind the lookup Controls
			lueSites.DataBindings.Add("EditValue", m_ViewObject, "SelectedWarehouseSite", false,
				System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			SetupLookupEdit(lueSites, m_ViewObject.AvailableWarehouseSites, "WarehouseSiteDisplayValue", "Warehouse Site");
		}

		/// <summary>
		/// Sets the dropdown rows to dataSource and adds one column showing the row property named
		/// by displayPropertyName under the given caption. The column is appended to any columns
		/// the editor already has.
		/// </summary>
		private void SetupLookupEdit(DevExpress.XtraEditors.LookUpEdit lookUpEdit, object dataSource,
			string displayPropertyName,
			string lookupColumnCaption)
		{
			lookUpEdit.Properties.DataSource = dataSource;
			lookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(displayPropertyName,
				lookupColumnCaption));
		}

		/// <summary>
		/// Each combo is bound with OnPropertyChanged, so picking an item updates the view object
		/// at once, and is then filled with display strings projected from the matching Available
		/// collection. SelectedRepresentation is the only combo binding with formatting off.
		/// </summary>
		private void BindComboEditControls()
		{
			cboDeclarationType.DataBindings.Add("EditValue", m_ViewObject, "SelectedDeclarationType", true,
				System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			// The items are the DeclarationTypeDisplayValue strings, so the value the combo hands
			// to SelectedDeclarationType is one of those display strings, not a declaration type
			// object.
			SetupComboBoxEdit(cboDeclarationType, m_ViewObject.AvailableDeclarationTypes.Select(x => x.DeclarationTypeDisplayValue));

			cboRepresentativeStatus.DataBindings.Add("EditValue", m_ViewObject, "SelectedRepresentation", false,
				System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			SetupComboBoxEdit(cboRepresentativeStatus,
				m_ViewObject.AvailableRepresentations.Select(x => x.RepresentationDisplayValue));

            cboTransportOnArrivalType.DataBindings.Add("EditValue", m_ViewObject, "TransportTypeOnArrival", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			SetupComboBoxEdit(cboTransportOnArrivalType,
				m_ViewObject.AvailableTransportTypes.Select(x => x.TransportTypeDisplayValue));

            cboTransportModeAtBorder.DataBindings.Add("EditValue", m_ViewObject, "BorderTransportMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			SetupComboBoxEdit(cboTransportModeAtBorder,
				m_ViewObject.AvailableTransportModes.Select(x => x.TransportModeDisplayValue));

            cboBadge.DataBindings.Add("EditValue", m_ViewObject, "BadgeCode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
			SetupComboBoxEdit(cboBadge, m_ViewObject.AvailableBadgeCodes.Select(x => x.BadgeDisplayValue));
		}

		/// <summary>
		/// Appends each string as a new item. An empty sequence leaves the combo with whatever
		/// items it already had.
		/// </summary>
		private void SetupComboBoxEdit(DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, System.Collections.Generic.IEnumerable<string> availableItems)
		{
			foreach (string item in availableItems)
				comboBoxEdit.Properties.Items.Add(item);
		}

		/// <summary>
		/// Every lookup field gets three attachments: a formatted EditValue binding, a button-click
		/// binder and a lookup key-press binder, with both binders pointing at the same presenter
		/// command. Each lambda ignores its argument and reads the editor's Text when the command
		/// fires. The command therefore sees what the user typed even before the binding has pushed
		/// it to the view object on validation.
		/// </summary>
		private void BindButtonEdits()
		{
			beDispatchCountry.DataBindings.Add("EditValue", m_ViewObject, "DispatchCountry", true);
			// Uses the same command as the key-press binder below, so clicking the button and
			// pressing the lookup key start the same lookup.
			CYRETIX.Sequoia.Controls.WinForms.CommandBinders.ButtonEditButtonClickedCommandBinder.Bind(
				m_Presenter.DispatchCountryLookupCommand, beDispatchCountry, (x => beDispatchCountry.Text));
			CYRETIX.Sequoia.Composite.WinForms.CommandBinders.ButtonEditLookupKeyPressCommandBinder.Bind(
				m_Presenter.DispatchCountryLookupCommand, beDispatchCountry, (x => beDispatchCountry.Text));

			beDestinationCountry.DataBindings.Add("EditValue", m_ViewObject, "DestinationCountry", true);
			CYRETIX.Sequoia.Controls.WinForms.CommandBinders.ButtonEditButtonClickedCommandBinder.Bind(
				m_Presenter.DestinationCountryLookupCommand, beDestinationCountry,
				(x => beDestinationCountry.Text));
			CYRETIX.Sequoia.Composite.WinForms.CommandBinders.ButtonEditLookupKeyPressCommandBinder.Bind(
				m_Presenter.DestinationCountryLookupCommand, beDestinationCountry, (x => beDestinationCountry.Text));

			beDeliveryTerms.DataBindings.Add("EditValue", m_ViewObject, "DeliveryTerms", true);
			CYRETIX.Sequoia.Composite.WinForms.CommandBinders.ButtonEditLookupKeyPressCommandBinder.Bind(
				m_Presenter.DeliveryTermLookupCommand, beDeliveryTerms, (x => beDeliveryTerms.Text));
			CYRETIX.Sequoia.Controls.WinForms.CommandBinders.ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.DeliveryTermLookupCommand,
				beDeliveryTerms, (x => beDeliveryTerms.Text));

			beDeliveryTermUnLocode.DataBindings.Add("EditValue", m_ViewObject, "DeliveryTermsUnLocode", true);
			CYRETIX.Sequoia.Composite.WinForms.CommandBinders.ButtonEditLookupKeyPressCommandBinder.Bind(
				m_Presenter.DeliveryTermUnLocodeLookupCommand, beDeliveryTermUnLocode,
				(x => beDeliveryTermUnLocode.Text));
			CYRETIX.Sequoia.Controls.WinForms.CommandBinders.ButtonEditButtonClickedCommandBinder.Bind(
				m_Presenter.DeliveryTermUnLocodeLookupCommand, beDeliveryTermUnLocode,
				(x => beDeliveryTermUnLocode.Text));

			beInvoiceCurrency.DataBindings.Add("EditValue", m_ViewObject, "InvoiceCurrency", true);
			CYRETIX.Sequoia.Controls.WinForms.CommandBinders.ButtonEditButtonClickedCommandBinder.Bind(
				m_Presenter.InvoiceTotalCurrencyLookupCommand, beInvoiceCurrency,
				(x => beInvoiceCurrency.Text));
			CYRETIX.Sequoia.Composite.WinForms.CommandBinders.ButtonEditLookupKeyPressCommandBinder.Bind(
				m_Presenter.InvoiceTotalCurrencyLookupCommand, beInvoiceCurrency,
				(x => beInvoiceCurrency.Text));

			beSupervisingOffice.DataBindings.Add("EditValue", m_ViewObject, "SupervisingOffice", true);
			CYRETIX.Sequoia.Controls.WinForms.CommandBinders.ButtonEditButtonClickedCommandBinder.Bind(
				m_Presenter.SupervisingOfficeLookupCommand, beSupervisingOffice,
				(x => beSupervisingOffice.Text));
			CYRETIX.Sequoia.Composite.WinForms.CommandBinders.ButtonEditLookupKeyPressCommandBinder.Bind(
				m_Presenter.SupervisingOfficeLookupCommand, beSupervisingOffice,
				(x => beSupervisingOffice.Text));

			bePresentationOffice.DataBindings.Add("EditValue", m_ViewObject, "PresentationOffice", true);
			CYRETIX.Sequoia.Controls.WinForms.CommandBinders.ButtonEditButtonClickedCommandBinder.Bind(
				m_Presenter.PresentationOfficeLookupCommand, bePresentationOffice,
				(x => bePresentationOffice.Text));
			CYRETIX.Sequoia.Composite.WinForms.CommandBinders.ButtonEditLookupKeyPressCommandBinder.Bind(
				m_Presenter.PresentationOfficeLookupCommand, bePresentationOffice,
				(x => bePresentationOffice.Text));

			// WarehouseIdentity is the typed warehouse looked up through WarehouseLookupCommand;
			// the site chosen in lueSites is bound separately to SelectedWarehouseSite.
			beWarehouse.DataBindings.Add("EditValue", m_ViewObject, "WarehouseIdentity", true);
			CYRETIX.Sequoia.Controls.WinForms.CommandBinders.ButtonEditButtonClickedCommandBinder.Bind(
				m_Presenter.WarehouseLookupCommand, beWarehouse, (x => beWarehouse.Text));
			CYRETIX.Sequoia.Composite.WinForms.CommandBinders.ButtonEditLookupKeyPressCommandBinder.Bind(
				m_Presenter.WarehouseLookupCommand, beWarehouse, (x => beWarehouse.Text));
		}

		#endregion
	}
}
