/*
 * Hosts the editor for a CDS worksheet: a presenter is stored with SetPresenter, and
 * SetBindingSource then ties the toolbar buttons and lookup button-edits to the presenter's
 * commands and data-binds every header editor to a CdsWorksheetViewObject. The presenter also
 * hands in the main grid, the party controls and twelve expandable list views, and each list view
 * is laid over one of the designer's placeholder panels. Call order matters.
 * SetWorksheetToExportType changes m_WorksheetType and moves the placeholders, so it has to run
 * before the Set...GridControl methods copy placeholder positions. OnResize lays out the lists
 * only after SetBindingSource has set m_ResizeReady, and it expects the list views it does not
 * null-check to be supplied by then. All list views share one expand handler, so at most one of
 * them is left expanded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.WorksheetPartyControl;
using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor
{
    public partial class CdsWorksheetEditorView : BaseAsynchronousDataView, ICdsWorksheetEditorView
    {
        #region Fields

        /// <summary>
        /// Set in SetPresenter and used for command binding, host closing and the supplier lookup.
        /// HostClosing and BindControls read it without a null check, so SetPresenter must come
        /// first.
        /// </summary>
        private ICdsWorksheetEditorPresenter m_Presenter;
        /// <summary>
        /// The source for every data binding in BindControls. Its WorksheetRowsBindingSource feeds
        /// the row-level commodity and procedure code editors, and OnSupplierValidated compares
        /// typed text against its SupplierDisplayValue.
        /// </summary>
        private CdsWorksheetViewObject m_ViewObject;
        /// <summary>
        /// Each expandable list below is stored by its Set...GridControl method and subscribed to
        /// OnExpandingListExpanded. That handler uses these fields to collapse every list except
        /// the one that just expanded.
        /// </summary>
        private IExpandableListControllerView m_PreviousDocumentsView;
        private IExpandableListControllerView m_AdditionalInformationView;
        private IExpandableListControllerView m_CustomerDefinedValuesView;
        private IExpandableListControllerView m_TaxlinesView;
        private IExpandableListControllerView m_PackagesView;
        private IExpandableListControllerView m_DocumentsCertificatesAuthorisationsView;
        private IExpandableListControllerView m_AdditionsDeductionsView;
        private IExpandableListControllerView m_CommodityAdditionalCodesView;
        private IExpandableListControllerView m_AdditionalProcedureCodesView;
        private IExpandableListControllerView m_FiscalReferencesView;
        private IExpandableListControllerView m_SupplyChainActorsView;
        private IExpandableListControllerView m_ContainersView;
        /// <summary>
        /// Stays false until SetBindingSource has run. Resize events raised during
        /// InitializeComponent and early layout would otherwise reach OnResize before the list
        /// views exist.
        /// </summary>
        private bool m_ResizeReady;

        #endregion Fields

        /// <summary>
        /// Only SetWorksheetToExportType changes this value, to "CDS Export". The placeholder
        /// choices in the packages, documents, customer-defined, fiscal, supply-chain and
        /// containers setters compare against that exact string, so any other value gives the
        /// import layout.
        /// </summary>
        private string m_WorksheetType = "CDS Import";

        #region Constructors

        /// <summary>
        /// The Unity container goes to the base data view. InitializeComponent then builds the
        /// designer controls, so the placeholders and editors exist before any Set... method is
        /// called.
        /// </summary>
        public CdsWorksheetEditorView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// The same presenter is kept twice: once as the base class's host presenter and once with
        /// the typed interface, whose commands this view binds.
        /// </summary>
        public void SetPresenter(ICdsWorksheetEditorPresenter presenter)
        {
            BaseHostPresenter = presenter;
            m_Presenter = presenter;
        }

        /// <summary>
        /// Set viewObject BindingSource
        /// </summary>
        /// <param name="viewObject">object for binding</param>
        public void SetBindingSource(CdsWorksheetViewObject viewObject)
        {
            // Any earlier bindings are cleared before new ones are added. Adding a second WinForms
            // binding for the same EditValue or Checked property throws, so repeated calls to this
            // method depend on UnbindControls running first.
            m_ViewObject = viewObject;
            // The combo mask is set here, in code, because the designer gives cboSites only an
            // extender mask name and no edit mask.
            SetupRegExMasksForComboControls();
            UnbindControls();
            BindControls();
            // Layout is enabled and a resize is forced at once. The list views are then sized to
            // the current width without waiting for the next real resize.
            m_ResizeReady = true;
            OnResize(EventArgs.Empty);
        }

        /// <summary>
        /// The presenter is told first, and the null check lets closing work even if no presenter
        /// was set. The bindings are removed afterwards so the controls stop referencing the view
        /// object.
        /// </summary>
        public void HostClosed()
        {
            if (m_Presenter != null)
                m_Presenter.HostClosed();

            UnbindControls();
        }

        #endregion Public Methods

        #region Methods

        /// <summary>
        /// The flag is passed by reference so the presenter can set it to true and stop the host
        /// from closing. There is no null guard, so this requires SetPresenter.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            m_Presenter.HostClosing(ref cancel);
        }

        /// <summary>
        /// Detaches the toolbar click binders and the button-click binders of the five lookup
        /// editors, then clears the DataBindings of each editor that BindControls binds. This makes
        /// a fresh BindControls call possible without duplicate bindings.
        /// </summary>
        private void UnbindControls()
        {
            BarItemClickedCommandBinder.Unbind(btnSave);
            BarItemClickedCommandBinder.Unbind(btnDelete);
            BarItemClickedCommandBinder.Unbind(btnReport);
            BarItemClickedCommandBinder.Unbind(btnUpdateFromProductCatalogue);
            BarItemClickedCommandBinder.Unbind(btnChangeCustomer);
            ButtonEditButtonClickedCommandBinder.Unbind(beDeliveryTerms);
            ButtonEditButtonClickedCommandBinder.Unbind(beUnLocode);
            ButtonEditButtonClickedCommandBinder.Unbind(beSupplier);
            ButtonEditButtonClickedCommandBinder.Unbind(beCommodityCode);
            ButtonEditButtonClickedCommandBinder.Unbind(beProcedureCode);

            txtReference.DataBindings.Clear();
            txtType.DataBindings.Clear();
            txtCustomer.DataBindings.Clear();
            txtStatus.DataBindings.Clear();
            txtInvoice.DataBindings.Clear();
            txtMaster.DataBindings.Clear();
            txtTransportDetails.DataBindings.Clear();
            beDeliveryTerms.DataBindings.Clear();
            txtOrderNumber.DataBindings.Clear();
            txtHouse.DataBindings.Clear();
            dteShipmentDate.DataBindings.Clear();
            beUnLocode.DataBindings.Clear();
            txtWarehouse.DataBindings.Clear();
            cboSites.DataBindings.Clear();
            beSupplier.DataBindings.Clear();
            txtNetMass.DataBindings.Clear();
            chkApportionNetMassByValue.DataBindings.Clear();
            chkIgnoreProductCatalog.DataBindings.Clear();
            txtCtryLocation.DataBindings.Clear();
            beCommodityCode.DataBindings.Clear();
            beProcedureCode.DataBindings.Clear();
            txtGrossMass.DataBindings.Clear();
            chkApportionGrossMassByValue.DataBindings.Clear();
        }

        /// <summary>
        /// Requires both m_Presenter and m_ViewObject to be set, because it reads their commands
        /// and properties directly.
        /// </summary>
        private void BindControls()
        {
            BarItemClickedCommandBinder.Bind(m_Presenter.SaveCommand, btnSave);
            BarItemClickedCommandBinder.Bind(m_Presenter.DeleteCommand, btnDelete);
            BarItemClickedCommandBinder.Bind(m_Presenter.GenerateReportCommand, btnReport);
            BarItemClickedCommandBinder.Bind(m_Presenter.UpdateFromProductCatalogueCommand, btnUpdateFromProductCatalogue);
            BarItemClickedCommandBinder.Bind(m_Presenter.ChangeCustomerCommand, btnChangeCustomer);
            // Each lookup editor is bound twice, to its button click and to its lookup key press.
            // Both routes execute the same presenter command with the editor's current Text as the
            // argument.
            ButtonEditButtonClickedCommandBinder.Bind<string>(m_Presenter.LookupDeliveryTerms, beDeliveryTerms, x => beDeliveryTerms.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind<string>(m_Presenter.LookupDeliveryTerms, beDeliveryTerms, x => beDeliveryTerms.Text);
            ButtonEditButtonClickedCommandBinder.Bind<string>(m_Presenter.LookupUnLocode, beUnLocode, x => beUnLocode.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind<string>(m_Presenter.LookupUnLocode, beUnLocode, x => beUnLocode.Text);
            ButtonEditButtonClickedCommandBinder.Bind<string>(m_Presenter.LookupSupplier, beSupplier, x => beSupplier.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind<string>(m_Presenter.LookupSupplier, beSupplier, x => beSupplier.Text);
            ButtonEditButtonClickedCommandBinder.Bind<string>(m_Presenter.LookupCommodityCode, beCommodityCode, x => beCommodityCode.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind<string>(m_Presenter.LookupCommodityCode, beCommodityCode, x => beCommodityCode.Text);
            ButtonEditButtonClickedCommandBinder.Bind<string>(m_Presenter.LookupProcedureCode, beProcedureCode, x => beProcedureCode.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind<string>(m_Presenter.LookupProcedureCode, beProcedureCode, x => beProcedureCode.Text);

            // Plain text fields use formattingEnabled false and OnPropertyChanged, so each edit is
            // pushed into the view object right away rather than when focus leaves.
            txtReference.DataBindings.Add("EditValue", m_ViewObject, "WorksheetReference", false, DataSourceUpdateMode.OnPropertyChanged);
            txtType.DataBindings.Add("EditValue", m_ViewObject, "WorksheetType", false, DataSourceUpdateMode.OnPropertyChanged);
            txtCustomer.DataBindings.Add("EditValue", m_ViewObject, "CustomerDisplayValue", false, DataSourceUpdateMode.OnPropertyChanged);
            txtStatus.DataBindings.Add("EditValue", m_ViewObject, "WorksheetStatus", false, DataSourceUpdateMode.OnPropertyChanged);
            txtInvoice.DataBindings.Add("EditValue", m_ViewObject, "InvoiceNumber", false, DataSourceUpdateMode.OnPropertyChanged);
            txtMaster.DataBindings.Add("EditValue", m_ViewObject, "ShipmentMaster", false, DataSourceUpdateMode.OnPropertyChanged);
            txtTransportDetails.DataBindings.Add("EditValue", m_ViewObject, "TransportIdentity", false, DataSourceUpdateMode.OnPropertyChanged);
            // Delivery terms, and the UN/LOCODE below, use OnValidation. The view object is
            // written only when the editor validates, so a half-typed code is not pushed while the
            // user is still typing or looking it up.
            beDeliveryTerms.DataBindings.Add("EditValue", m_ViewObject, "DeliveryTerms", true, DataSourceUpdateMode.OnValidation);
            txtOrderNumber.DataBindings.Add("EditValue", m_ViewObject, "PurchaseOrderNumber", false, DataSourceUpdateMode.OnPropertyChanged);
            txtHouse.DataBindings.Add("EditValue", m_ViewObject, "ShipmentHouse", false, DataSourceUpdateMode.OnPropertyChanged);
            // Date and mass bindings enable formatting, so the binding converts between the
            // editor's value and the view object's typed property instead of passing raw text.
            dteShipmentDate.DataBindings.Add("EditValue", m_ViewObject, "ShipmentDate", true, DataSourceUpdateMode.OnPropertyChanged);
            beUnLocode.DataBindings.Add("EditValue", m_ViewObject, "DeliveryTermsLocode", true, DataSourceUpdateMode.OnValidation);
            txtWarehouse.DataBindings.Add("EditValue", m_ViewObject, "Warehouse", false, DataSourceUpdateMode.OnPropertyChanged);
            cboSites.DataBindings.Add("EditValue", m_ViewObject, "WarehouseSiteShortCode", false, DataSourceUpdateMode.OnPropertyChanged);
            beSupplier.DataBindings.Add("EditValue", m_ViewObject, "SupplierDisplayValue", true, DataSourceUpdateMode.OnPropertyChanged);
            txtNetMass.DataBindings.Add("EditValue", m_ViewObject, "NetMass", true, DataSourceUpdateMode.OnPropertyChanged);
            // Check boxes bind their Checked property rather than EditValue, so the view object
            // receives a bool.
            chkApportionNetMassByValue.DataBindings.Add("Checked", m_ViewObject, "ApportionItemNetMassByValue", false, DataSourceUpdateMode.OnPropertyChanged);
            chkIgnoreProductCatalog.DataBindings.Add("Checked", m_ViewObject, "IgnoreProductCatalogue", false, DataSourceUpdateMode.OnPropertyChanged);
            txtCtryLocation.DataBindings.Add("EditValue", m_ViewObject, "DeliveryTermsLocation", false, DataSourceUpdateMode.OnPropertyChanged);
            txtGrossMass.DataBindings.Add("EditValue", m_ViewObject, "GrossMass", true, DataSourceUpdateMode.OnPropertyChanged);
            chkApportionGrossMassByValue.DataBindings.Add("Checked", m_ViewObject, "ApportionItemGrossMassByValue", false, DataSourceUpdateMode.OnPropertyChanged);

            //wk rows bindings
            beCommodityCode.DataBindings.Add("EditValue", m_ViewObject.WorksheetRowsBindingSource, "CommodityCode", true, DataSourceUpdateMode.OnValidation);
            // These two editors bind to the rows binding source rather than to the view object.
            // They therefore show and edit the row that is current in that binding source, and
            // their contents change when the current row moves.
            beProcedureCode.DataBindings.Add("EditValue", m_ViewObject.WorksheetRowsBindingSource, "ProcedureCode", true, DataSourceUpdateMode.OnValidation);
        }

        /// <summary>
        /// Only one main grid is kept, because the panel is emptied first. The argument must be a
        /// Control or the cast throws InvalidCastException. Fill docking lets the grid follow the
        /// panel's four-side anchoring.
        /// </summary>
        public void SetGridControl(object gridView)
        {
            pnlMainGrid.Controls.Clear();
            var control = (Control)gridView;
            pnlMainGrid.Controls.Add(control);
            control.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Every list view follows the same pattern. Its collapsed height matches its placeholder
        /// (27), it expands to 200, and it is placed over the placeholder. It is anchored to the
        /// bottom so it stays with the lower part of the form, and BringToFront draws it above the
        /// placeholder and its neighbours when it grows. The tax lines always use row 1, column 1,
        /// whatever the worksheet type.
        /// </summary>
        public void SetTaxlinesGridControl(IExpandableListControllerView taxlinesView)
        {
            m_TaxlinesView = taxlinesView;
            m_TaxlinesView.CollapsedHeight = pnlRow1Col1PlaceHolder.Size.Height;
            m_TaxlinesView.ExpandedHeight = 200;
            m_TaxlinesView.ControlExpanded += OnExpandingListExpanded;

            var view = (Control)m_TaxlinesView;
            view.Location = pnlRow1Col1PlaceHolder.Location;
            view.Size = pnlRow1Col1PlaceHolder.Size;
            view.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            view.TabStop = false;
            Controls.Add(view);
            view.BringToFront();
        }

        /// <summary>
        /// The slot is chosen when this runs. With "CDS Export", packages take row 1 (y 520 after
        /// the export shift); otherwise they take row 2 (y 520 in the import layout). Calling
        /// SetWorksheetToExportType afterwards would not move this view.
        /// </summary>
        public void SetPackagesGridControl(IExpandableListControllerView packagesView)
        {
            var packagePlaceholder = m_WorksheetType == "CDS Export" ?
                pnlRow1Col1PlaceHolder :
                pnlRow2Col1PlaceHolder;
            m_PackagesView = packagesView;
            m_PackagesView.CollapsedHeight = packagePlaceholder.Size.Height;
            m_PackagesView.ExpandedHeight = 200;
            m_PackagesView.ControlExpanded += OnExpandingListExpanded;

            var view = (Control)m_PackagesView;
            view.Location = packagePlaceholder.Location;
            view.Size = packagePlaceholder.Size;
            view.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            view.TabStop = false;
            Controls.Add(view);
            view.BringToFront();
        }

        /// <summary>
        /// Export puts documents in row 2 of the left column and import puts them in row 3. In the
        /// export layout this is one row higher because row 1 is not taken by the tax lines there.
        /// </summary>
        public void SetDocumentsCertificatesAuthorisationsGridControl(IExpandableListControllerView gridView)
        {
            var documentsPlaceHolder = m_WorksheetType == "CDS Export" ?
                pnlRow2Col1PlaceHolder :
                pnlRow3Col1PlaceHolder;
            m_DocumentsCertificatesAuthorisationsView = gridView;
            m_DocumentsCertificatesAuthorisationsView.CollapsedHeight = documentsPlaceHolder.Size.Height;
            m_DocumentsCertificatesAuthorisationsView.ExpandedHeight = 200;
            m_DocumentsCertificatesAuthorisationsView.ControlExpanded += OnExpandingListExpanded;

            var view = (Control)m_DocumentsCertificatesAuthorisationsView;
            view.Location = documentsPlaceHolder.Location;
            view.Size = documentsPlaceHolder.Size;
            view.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            view.TabStop = false;
            Controls.Add(view);
            view.BringToFront();
        }

        /// <summary>
        /// Export uses row 4 and import uses row 5 of the right column. The view is anchored right
        /// because this column sits against the right edge; OnResize later resets its Left.
        /// </summary>
        public void SetCustomerDefinedValuesGridControl(IExpandableListControllerView customerDefinedValuesView)
        {
            var customerDefinedPlaceHolder = m_WorksheetType == "CDS Export" ?
                pnlRow4Col2PlaceHolder :
                pnlRow5Col2PlaceHolder;
            m_CustomerDefinedValuesView = customerDefinedValuesView;
            m_CustomerDefinedValuesView.CollapsedHeight = customerDefinedPlaceHolder.Size.Height;
            m_CustomerDefinedValuesView.ExpandedHeight = 200;
            m_CustomerDefinedValuesView.ControlExpanded += OnExpandingListExpanded;

            var view = (Control)m_CustomerDefinedValuesView;
            view.Location = customerDefinedPlaceHolder.Location;
            view.Size = customerDefinedPlaceHolder.Size;
            view.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            view.TabStop = false;
            Controls.Add(view);
            view.BringToFront();
        }

        /// <summary>
        /// Always uses row 1 of the right column. Its Left and Width are recalculated in OnResize,
        /// and OnResize also uses its width to size the code lists.
        /// </summary>
        public void SetAdditionalInformationGridControl(IExpandableListControllerView additionalInformationView)
        {
            m_AdditionalInformationView = additionalInformationView;
            m_AdditionalInformationView.CollapsedHeight = pnlRow1Col2PlaceHolder.Size.Height;
            m_AdditionalInformationView.ExpandedHeight = 200;
            m_AdditionalInformationView.ControlExpanded += OnExpandingListExpanded;

            var view = (Control)m_AdditionalInformationView;
            view.Location = pnlRow1Col2PlaceHolder.Location;
            view.Size = pnlRow1Col2PlaceHolder.Size;
            view.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            view.TabStop = false;
            Controls.Add(view);
            view.BringToFront();
        }

        /// <summary>
        /// Always uses row 2 of the right column, with no export variant.
        /// </summary>
        public void SetPreviousDocumentsGridControl(IExpandableListControllerView previousDocumentsView)
        {
            m_PreviousDocumentsView = previousDocumentsView;
            m_PreviousDocumentsView.CollapsedHeight = pnlRow2Col2PlaceHolder.Size.Height;
            m_PreviousDocumentsView.ExpandedHeight = 200;
            m_PreviousDocumentsView.ControlExpanded += OnExpandingListExpanded;

            var view = (Control)m_PreviousDocumentsView;
            view.Location = pnlRow2Col2PlaceHolder.Location;
            view.Size = pnlRow2Col2PlaceHolder.Size;
            view.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            view.TabStop = false;
            Controls.Add(view);
            view.BringToFront();
        }

        /// <summary>
        /// Always uses row 3 of the right column. OnResize null-checks this view, so leaving it
        /// unset does not break layout.
        /// </summary>
        public void SetAdditionsAndDeductionsGridControl(IExpandableListControllerView additionsDeductionsView)
        {
            m_AdditionsDeductionsView = additionsDeductionsView;
            m_AdditionsDeductionsView.CollapsedHeight = pnlRow3Col2PlaceHolder.Size.Height;
            m_AdditionsDeductionsView.ExpandedHeight = 200;
            m_AdditionsDeductionsView.ControlExpanded += OnExpandingListExpanded;

            var view = (Control)m_AdditionsDeductionsView;
            view.Location = pnlRow3Col2PlaceHolder.Location;
            view.Size = pnlRow3Col2PlaceHolder.Size;
            view.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            view.TabStop = false;
            Controls.Add(view);
            view.BringToFront();
        }

        /// <summary>
        /// The collapsed height is read from the row 3, column 2 panel. Both that panel and this
        /// view's own placeholder are 27 high, so the result is the same. The position comes from
        /// the commodity additional-codes placeholder beside the commodity code editor.
        /// </summary>
        public void SetCommodityAdditionalCodesGridControl(IExpandableListControllerView commodityAdditionalCodesView)
        {
            m_CommodityAdditionalCodesView = commodityAdditionalCodesView;
            m_CommodityAdditionalCodesView.CollapsedHeight = pnlRow3Col2PlaceHolder.Size.Height;
            m_CommodityAdditionalCodesView.ExpandedHeight = 200;
            m_CommodityAdditionalCodesView.ControlExpanded += OnExpandingListExpanded;

            var view = (Control)m_CommodityAdditionalCodesView;
            view.Location = pnlPlaceHolderCommodityAdditionalCodes.Location;
            view.Size = pnlPlaceHolderCommodityAdditionalCodes.Size;
            view.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            view.TabStop = false;
            Controls.Add(view);
            view.BringToFront();
        }

        /// <summary>
        /// Sits to the right of the procedure code editor. OnResize moves it and sets its width so
        /// it tracks the procedure code table.
        /// </summary>
        public void SetAdditionalProcedureCodesGridControl(IExpandableListControllerView additionalProcedureCodesView)
        {
            m_AdditionalProcedureCodesView = additionalProcedureCodesView;
            m_AdditionalProcedureCodesView.CollapsedHeight = pnlProcedureAdditionalCodesPlaceHolder.Size.Height;
            m_AdditionalProcedureCodesView.ExpandedHeight = 200;
            m_AdditionalProcedureCodesView.ControlExpanded += OnExpandingListExpanded;

            var view = (Control)m_AdditionalProcedureCodesView;
            view.Location = pnlProcedureAdditionalCodesPlaceHolder.Location;
            view.Size = pnlProcedureAdditionalCodesPlaceHolder.Size;
            view.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            view.TabStop = false;
            Controls.Add(view);
            view.BringToFront();
        }

        /// <summary>
        /// Export uses row 3 and import uses row 4 of the left column.
        /// </summary>
        public void SetFiscalReferencesGridControl(IExpandableListControllerView fiscalReferencesView)
        {
            var fiscalReferencesPlaceHolder = m_WorksheetType == "CDS Export" ?
                pnlRow3Col1PlaceHolder :
                pnlRow4Col1PlaceHolder;

            m_FiscalReferencesView = fiscalReferencesView;
            m_FiscalReferencesView.CollapsedHeight = fiscalReferencesPlaceHolder.Size.Height;
            m_FiscalReferencesView.ExpandedHeight = 200;
            m_FiscalReferencesView.ControlExpanded += OnExpandingListExpanded;

            var view = (Control)m_FiscalReferencesView;
            view.Location = fiscalReferencesPlaceHolder.Location;
            view.Size = fiscalReferencesPlaceHolder.Size;
            view.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            view.TabStop = false;
            Controls.Add(view);
            view.BringToFront();
        }

        /// <summary>
        /// Export uses row 3 and import uses row 4 of the right column. Its Left and Width come
        /// from OnResize.
        /// </summary>
        public void SetSupplyChainActorsGridControl(IExpandableListControllerView supplyChainActorsView)
        {
            var supplyChainActorsPlaceHolder = m_WorksheetType == "CDS Export" ?
                pnlRow3Col2PlaceHolder :
                pnlRow4Col2PlaceHolder;
            m_SupplyChainActorsView = supplyChainActorsView;
            m_SupplyChainActorsView.CollapsedHeight = supplyChainActorsPlaceHolder.Size.Height;
            m_SupplyChainActorsView.ExpandedHeight = 200;
            m_SupplyChainActorsView.ControlExpanded += OnExpandingListExpanded;

            var view = (Control)m_SupplyChainActorsView;
            view.Location = supplyChainActorsPlaceHolder.Location;
            view.Size = supplyChainActorsPlaceHolder.Size;
            view.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            view.TabStop = false;
            Controls.Add(view);
            view.BringToFront();
        }

        /// <summary>
        /// Export uses row 4 and import uses row 5 of the left column, so in the export layout no
        /// list view is placed over the row 5 panels.
        /// </summary>
        public void SetContainersGridControl(IExpandableListControllerView containersView)
        {
            var containersPlaceHolder = m_WorksheetType == "CDS Export" ?
                pnlRow4Col1PlaceHolder :
                pnlRow5Col1PlaceHolder;

            m_ContainersView = containersView;
            m_ContainersView.CollapsedHeight = containersPlaceHolder.Size.Height;
            m_ContainersView.ExpandedHeight = 200;
            m_ContainersView.ControlExpanded += OnExpandingListExpanded;

            var view = (Control)m_ContainersView;
            view.Location = containersPlaceHolder.Location;
            view.Size = containersPlaceHolder.Size;
            view.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            view.TabStop = false;
            Controls.Add(view);
            view.BringToFront();
        }

        /// <summary>
        /// The designer layout already matches import, so only the 10-character commodity code mask
        /// is applied here. m_WorksheetType keeps its default.
        /// </summary>
        public void SetWorksheetToImportType()
        {
            beCommodityCode.MaskType = MaskType.RegEx;
            beCommodityCode.EditMask = "[A-Z0-9]{10}";
        }

        /// <summary>
        /// Switches to an 8-character commodity code and pushes everything below the main grid down
        /// by 28 pixels. The grid grows by the same 28, so the lower block uses one row fewer. Row
        /// 5 panels are not moved because the export slot choices never use them.
        /// </summary>
        public void SetWorksheetToExportType()
        {
            m_WorksheetType = "CDS Export";
            beCommodityCode.MaskType = MaskType.RegEx;
            beCommodityCode.EditMask = "[A-Z0-9]{8}";
            // Example: row 4, column 1 moves from y 576 to 604, the slot row 5 held in the import
            // layout, and row 1 moves from 492 to 520.
            pnlRow4Col1PlaceHolder.Location = new Point(pnlRow4Col1PlaceHolder.Location.X, pnlRow4Col1PlaceHolder.Location.Y + 28);
            pnlRow4Col2PlaceHolder.Location = new Point(pnlRow4Col2PlaceHolder.Location.X, pnlRow4Col2PlaceHolder.Location.Y + 28);
            pnlRow3Col1PlaceHolder.Location = new Point(pnlRow3Col1PlaceHolder.Location.X, pnlRow3Col1PlaceHolder.Location.Y + 28);
            pnlRow3Col2PlaceHolder.Location = new Point(pnlRow3Col2PlaceHolder.Location.X, pnlRow3Col2PlaceHolder.Location.Y + 28);
            pnlRow2Col1PlaceHolder.Location = new Point(pnlRow2Col1PlaceHolder.Location.X, pnlRow2Col1PlaceHolder.Location.Y + 28);
            pnlRow2Col2PlaceHolder.Location = new Point(pnlRow2Col2PlaceHolder.Location.X, pnlRow2Col2PlaceHolder.Location.Y + 28);
            pnlRow1Col1PlaceHolder.Location = new Point(pnlRow1Col1PlaceHolder.Location.X, pnlRow1Col1PlaceHolder.Location.Y + 28);
            pnlRow1Col2PlaceHolder.Location = new Point(pnlRow1Col2PlaceHolder.Location.X, pnlRow1Col2PlaceHolder.Location.Y + 28);
            pnlPlaceHolderCommodityAdditionalCodes.Location = new Point(pnlPlaceHolderCommodityAdditionalCodes.Location.X, pnlPlaceHolderCommodityAdditionalCodes.Location.Y + 28);
            pnlProcedureAdditionalCodesPlaceHolder.Location = new Point(pnlProcedureAdditionalCodesPlaceHolder.Location.X, pnlProcedureAdditionalCodesPlaceHolder.Location.Y + 28);

            // The code tables and the party strip move with the placeholders, keeping their
            // vertical spacing. For example, tlpParties goes from y 406 to 434.
            tlpCommodityCodes.Location = new Point(tlpCommodityCodes.Location.X, tlpCommodityCodes.Location.Y + 28);
            tlpProcedureCodes.Location = new Point(tlpProcedureCodes.Location.X, tlpProcedureCodes.Location.Y + 28);
            tlpParties.Location = new Point(tlpParties.Location.X, tlpParties.Location.Y + 28);
            // The grid's top stays at 241, so extending its height by 28 (161 to 189) fills the
            // gap opened above the shifted parties strip.
            pnlMainGrid.Height = pnlMainGrid.Height + 28;
        }

        #endregion Methods

        #region Private Methods

        /// <summary>
        /// Makes the lists behave like an accordion. Whichever list raised the event stays open,
        /// and each other list that has been set is asked to collapse. The null-conditional calls
        /// let lists that were never supplied be skipped.
        /// </summary>
        private void OnExpandingListExpanded(object sender, ControlExpandedEventArgs args)
        {
            if (sender != m_TaxlinesView)
                m_TaxlinesView?.CollapseViewIfExpanded();

            if (sender != m_PackagesView)
                m_PackagesView?.CollapseViewIfExpanded();

            if (sender != m_DocumentsCertificatesAuthorisationsView)
                m_DocumentsCertificatesAuthorisationsView?.CollapseViewIfExpanded();

            if (sender != m_CustomerDefinedValuesView)
                m_CustomerDefinedValuesView?.CollapseViewIfExpanded();

            if (sender != m_AdditionalInformationView)
                m_AdditionalInformationView?.CollapseViewIfExpanded();

            if (sender != m_PreviousDocumentsView)
                m_PreviousDocumentsView?.CollapseViewIfExpanded();

            if (sender != m_CommodityAdditionalCodesView)
                m_CommodityAdditionalCodesView?.CollapseViewIfExpanded();

            if (sender != m_AdditionalProcedureCodesView)
                m_AdditionalProcedureCodesView?.CollapseViewIfExpanded();

            if (sender != m_AdditionsDeductionsView)
                m_AdditionsDeductionsView?.CollapseViewIfExpanded();

            if (sender != m_FiscalReferencesView)
                m_FiscalReferencesView?.CollapseViewIfExpanded();

            if (sender != m_SupplyChainActorsView)
                m_SupplyChainActorsView?.CollapseViewIfExpanded();

            if (sender != m_ContainersView)
                m_ContainersView?.CollapseViewIfExpanded();
        }

        /// <summary>
        /// A null control hides the whole container, which leaves that column of the parties table
        /// empty. Otherwise the container's contents are replaced by the given control, which must
        /// be a Control, and it is filled to the panel. The same rules apply to SetParty2Control
        /// and SetParty3Control.
        /// </summary>
        public void SetParty1Control(object control)
        {
            if (control == null)
            {
                pnlParty1Container.Hide();
                return;
            }

            var viewControl = (Control)control;
            pnlParty1Container.Controls.Clear();
            pnlParty1Container.Controls.Add(viewControl);
            viewControl.Dock = DockStyle.Fill;
        }

        public void SetParty2Control(object control)
        {
            if (control == null)
            {
                pnlParty2Container.Hide();
                return;
            }

            var viewControl = (Control)control;
            pnlParty2Container.Controls.Clear();
            pnlParty2Container.Controls.Add(viewControl);
            viewControl.Dock = DockStyle.Fill;
        }

        public void SetParty3Control(object control)
        {
            if (control == null)
            {
                pnlParty3Container.Hide();
                return;
            }

            var viewControl = (Control)control;
            pnlParty3Container.Controls.Clear();
            pnlParty3Container.Controls.Add(viewControl);
            viewControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Returns the host-facing settings as key/value pairs: caption, view type name, a
        /// requested and minimum size of 1010 by 730, and window box and taskbar flags.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            return new ViewInfo()
            {
                {"info://caption", Resources.CdsWorksheetEditorViewDefaultCaption},
                {"info://viewTypeName", "view://cds/worksheetEditor"},
                {"info://requestedSize", new Size(1010, 730)},
                {"info://minimumSize", new Size(1010, 730)},
                {"info://showMaximiseBox", true},
                {"info://showMinimiseBox", true},
                {"info://showInTaskBar", true},
                {"info://skinName", string.Empty}
            };
        }

        #endregion Private Methods

        #region Event Handlers

        /// <summary>
        /// Runs after the supplier editor validates. Empty text, or text equal to the bound display
        /// value, means nothing new was typed, so no lookup runs. Otherwise the typed text is
        /// saved, the editor is cleared, and the text is passed to the same lookup command that the
        /// button uses. The editor does not keep the raw search string; what it shows afterwards
        /// depends on that command.
        /// </summary>
        private void OnSupplierValidated(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(beSupplier.Text))
                return;

            if (beSupplier.Text == m_ViewObject.SupplierDisplayValue)
                return;

            var lookupSupplierString = beSupplier.Text;
            beSupplier.Text = null;
            m_Presenter.LookupSupplier.Execute(lookupSupplierString);
        }

        /// <summary>
        /// Hooked to the net and gross mass boxes. When the text is empty, EditValue is set to null
        /// so the formatted binding writes null into NetMass or GrossMass instead of an empty
        /// string. Non-empty text is left to the mask and binding.
        /// </summary>
        private void OnTextboxValidating(object sender, CancelEventArgs e)
        {
            var txt = sender as TextboxCore;
            if (txt == null)
                return;

            if (!string.IsNullOrEmpty(txt.Text))
                return;

            txt.EditValue = null;
        }

        #endregion Event Handlers

        #region Overrides

        /// <summary>
        /// Splits the width into two columns with 24 pixels for margins. Integer division drops the
        /// remainder, so at Width 1010 each list is (1010 - 24) / 2 = 493 wide. The right column
        /// starts 8 pixels after the packages view: 8 + 8 + 493 = 509.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Until SetBindingSource sets the flag, only base resizing runs, because the list
            // views may still be unset.
            if (!m_ResizeReady)
                return;

            // Both operands are int, so the division already truncates and Convert.ToInt32 leaves
            // the value unchanged.
            var newWidth = Convert.ToInt32((Width - 24) / 2);

            // Tax lines and additions/deductions are null-checked here. The packages, documents,
            // fiscal, containers, additional information, previous documents, supply chain,
            // customer-defined and both code lists are used directly, so they must all be set
            // before SetBindingSource runs.
            if (m_TaxlinesView != null)
                ((Control)m_TaxlinesView).Width = newWidth;

            ((Control)m_PackagesView).Width = newWidth;
            ((Control)m_DocumentsCertificatesAuthorisationsView).Width = newWidth;
            ((Control)m_FiscalReferencesView).Width = newWidth;
            ((Control)m_ContainersView).Width = newWidth;

            // Despite its name, this is an x position: the left edge for every right-column view
            // and for the procedure code table.
            var packageClientAreaWidth = ((Control)m_PackagesView).Left +
                                         8 +
                                         ((Control)m_PackagesView).Width;

            var view = (Control)m_AdditionalInformationView;
            view.Width = newWidth;
            view.Left = packageClientAreaWidth;
            var control = (Control)m_PreviousDocumentsView;
            control.Width = newWidth;
            control.Left = packageClientAreaWidth;

            if (m_AdditionsDeductionsView != null)
            {
                var deductionsView = (Control)m_AdditionsDeductionsView;
                deductionsView.Width = newWidth;
                deductionsView.Left = packageClientAreaWidth;
            }

            var supplyChainActorView = (Control)m_SupplyChainActorsView;
            supplyChainActorView.Width = newWidth;
            supplyChainActorView.Left = packageClientAreaWidth;

            var customerDefinedView = (Control)m_CustomerDefinedValuesView;
            customerDefinedView.Width = newWidth;
            customerDefinedView.Left = packageClientAreaWidth;

            // The commodity codes list spans from its own left edge to the end of the left column.
            // With a 493-wide column and the list at x 238, its width is 493 - 238 + 8 = 263.
            var commodityWidth = view.Width -
                                 ((Control)m_CommodityAdditionalCodesView).Left
                                 + 8;
            ((Control)m_CommodityAdditionalCodesView).Width = commodityWidth;

            // The procedure code table is moved to the right column's start, and the additional
            // procedure codes list follows it 3 pixels later. At 1010 wide that is 509 + 227 + 3 =
            // 739, with the same 263 width as the commodity codes list.
            var additionalProcedureCodesView = (Control)m_AdditionalProcedureCodesView;
            tlpProcedureCodes.Left = packageClientAreaWidth;

            additionalProcedureCodesView.Left = packageClientAreaWidth + tlpProcedureCodes.Width + 3;
            additionalProcedureCodesView.Width = commodityWidth;
        }

        /// <summary>
        /// Restricts the warehouse site combo to 1 to 20 uppercase letters or digits. It runs each
        /// time SetBindingSource is called.
        /// </summary>
        private void SetupRegExMasksForComboControls()
        {
            cboSites.Properties.Mask.MaskType = MaskType.RegEx;
            cboSites.Properties.Mask.EditMask = "[A-Z0-9]{1,20}";
        }

        #endregion Overrides

        /// <summary>
        /// Implements the interface member by calling the inherited Validate. That runs WinForms
        /// validation for the focused child, which is what pushes the OnValidation bindings and
        /// fires the Validating and Validated handlers above.
        /// </summary>
        bool ICdsWorksheetEditorView.Validate()
        {
            return base.Validate();
        }
    }
}
