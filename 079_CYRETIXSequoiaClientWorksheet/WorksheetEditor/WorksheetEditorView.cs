/*
 * Presents a worksheet header editor and passes user actions and window lifecycle events to its
 * presenter. Header fields are bound through cbmWorksheet: most descriptors are set up in the
 * designer code, and SetupBindings adds the status, customer and supplier ones. Toolbar buttons
 * and the supplier lookup are wired to presenter commands in SetPresenter, and HostClosed removes
 * that wiring. SetPresenter must run before the first paint or close, because OnPaint, HostClosing
 * and HostClosed all call Presenter. The caption passed to SetFormCaption is held in a field and
 * returned by GetViewInfo.
 */
namespace CYRETIX.Sequoia.Client.Worksheet.WorksheetEditor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Client.Worksheet.DataConverters;
    using CYRETIX.Sequoia.Client.Worksheet.Properties;
    using CYRETIX.Sequoia.Client.WorksheetShared.DataConverters;
    using CYRETIX.Sequoia.Client.WorksheetShared.DataModel;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
    using CYRETIX.Sequoia.Composite.WinForms.Views;
    using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
    using CYRETIX.Sequoia.Controls.WinForms.PopupNotification;

    using FensaFen.UI;
    using FensaFen.UI.WinForms;

    using Microsoft.Practices.Unity;
    using DevExpress.XtraBars;

    /// <summary>
    /// Worksheet Editor View
    /// </summary>
    public class WorksheetEditorView : BaseAsynchronousDataView, IWorksheetEditorView, IViewInfoProvider, INotifyWindowClosing, INotifyWindowClosed
    {
        #region Fields

        /// <summary>
        /// Written only by SetFormCaption and read only by GetViewInfo, so the caption entry is
        /// null if GetViewInfo runs first.
        /// </summary>
        private string m_FormCaption;
        /// <summary>
        /// One-way latch that makes OnPaint call Presenter.FormShown on the first paint only.
        /// </summary>
        private bool m_Shown;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WorksheetEditorView"/> class.
        /// </summary>
        /// <param name="unityContainer">The unity container.</param>
        public WorksheetEditorView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            this.InitializeComponent();
            // Sizes the IncoTerm popup once at construction, since the Resize event may not fire
            // before first display; the handler ignores its arguments, so passing nulls is
            // harmless.
            WorksheetEditorViewResize(null, null);
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets or sets the binding source.
        /// </summary>
        /// <value>The binding source.</value>
        public object BindingSource { get; set; }

        /// <summary>
        /// Gets or sets the presenter.
        /// </summary>
        /// <value>The presenter.</value>
        public IWorksheetEditorPresenter Presenter { get; set; }

        /// <summary>
        /// Gets the popup notification manager.
        /// </summary>
        /// <value>The popup notification manager.</value>
        public IPopupNotificationManager PopupNotificationManager
        {
            // Exposes the designer-created manager that SetValidationMessages and
            // ShowValidationMessages also drive.
            get { return this.popupNotificationManager; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Setups the bindings.
        /// </summary>
        /// <param name="worksheetBindingSource">The worksheet binding source.</param>
        /// <param name="manager">The manager.</param>
        public void SetupBindings(BindingSource worksheetBindingSource, WorksheetSupplierManager manager)
        {
            // Connecting the binding source lets every descriptor in cbmWorksheet, both designer
            // and custom, read from and write to the current Header.
            this.cbmWorksheet.BindingSource = worksheetBindingSource;
            // Each call adds four descriptors to cbmWorksheet.
            this.SetCustomBindings(manager);

            // The error provider gets the binding source's underlying DataSource, not the
            // BindingSource itself; HostClosed sets it back to null.
            this.errorProvider.DataSource = worksheetBindingSource.DataSource;
        }

        /// <summary>
        /// Enables the site.
        /// </summary>
        /// <param name="enable">if set to <c>true</c> [enable].</param>
        public void EnableSite(bool enable)
        {
            ((ControlBindingDescriptor)this.cbmWorksheet.Descriptors.Get(this.cboSites)).DataConverter.Editability = enable ? Editability.Default : Editability.Never;
        }

        #region IViewInfoProvider Members

        /// <summary>
        /// Gets the view information.
        /// </summary>
        /// <returns></returns>
        public IViewInfo GetViewInfo()
        {
            #region Code

            var viewInfo = new ViewInfo
            {
                { "info://caption", this.m_FormCaption },
                { "info://requestedSize", new Size(1010, 730) },
                { "info://showMaximiseBox", true },
                { "info://showMinimiseBox", true },
                { "info://showInTaskBar", true },
                { "info://viewTypeName", "view://worksheet/worksheetEditorView/" }
            };

            // A new ViewInfo is built on every call, so a later SetFormCaption shows up on the
            // next request.
            return viewInfo;

            #endregion
        }

        #endregion

        #region INotifyWindowClosed Members

        /// <summary>
        /// Called when the window is closed.
        /// </summary>
        public void HostClosed()
        {
            #region Code

            // Mirrors BindCommands: the same five bar items are unbound, and beShortCode is
            // unbound from both the key-press and the button-click binder.
            BarItemClickedCommandBinder.Unbind(this.btnSave);
            BarItemClickedCommandBinder.Unbind(this.btnDelete);
            BarItemClickedCommandBinder.Unbind(this.btnReport);
            BarItemClickedCommandBinder.Unbind(this.btnUpdateAll);
            BarItemClickedCommandBinder.Unbind(this.btnChangeCustomer);
            ButtonEditLookupKeyPressCommandBinder.Unbind(this.beShortCode);
            ButtonEditButtonClickedCommandBinder.Unbind(this.beShortCode);

            // Detaches the handler attached in SetPresenter.
            this.popupNotificationManager.NotificationHiddenByUser -= this.OnNotificationHiddenByUser;
            // Releases the data source assigned in SetupBindings.
            this.errorProvider.DataSource = null;

            // The presenter is told last, after the view has already dropped its command and event
            // links.
            this.Presenter.HostClosed();

            #endregion
        }

        #endregion

        #region IWorksheetEditorView Members

        /// <summary>
        /// Sets the presenter.
        /// </summary>
        /// <param name="presenter">The presenter.</param>
        public void SetPresenter(IWorksheetEditorPresenter presenter)
        {
            #region Code

            // Presenter must be assigned before BindCommands, which reads the command properties
            // from it.
            this.Presenter = presenter;
            base.BaseHostPresenter = presenter;
            this.BindCommands();
            // Hiding the popup by the user is relayed to Presenter.NotificationHiddenByUser
            // through OnNotificationHiddenByUser.
            this.popupNotificationManager.NotificationHiddenByUser += this.OnNotificationHiddenByUser;
            
            #endregion
        }

        /// <summary>
        /// Binds the warehouse site list.
        /// </summary>
        /// <param name="sites">The sites.</param>
        public void BindWarehouseSiteList(IList<string> sites)
        {
            #region Code

            // Layout is suspended while the item list is rebuilt and resumed after the loop.
            this.SuspendLayout();

            // Clearing first means each call replaces the site list instead of adding to it.
            cboSites.Properties.Items.Clear();

            ((List<string>)sites).Sort();

            // Sites are added after the in-place sort, so the dropdown shows them in default
            // string-comparer order.
            foreach (var site in sites)
            {
                this.cboSites.Properties.Items.Add(site);
            }

            #endregion

            this.ResumeLayout();
        }

        /// <summary>
        /// Toggles the auto populate tax lines visibility.
        /// </summary>
        /// <param name="isVisible">if set to <c>true</c> [is visible].</param>
        public void ToggleAutoPopulateTaxLinesVisibility(bool isVisible)
        {
            // Only visibility changes; the checkbox keeps its binding to
            // AutoPopulateDeclarationTaxlines.
            this.chkAutoPopulateTax.Visible = isVisible;
        }

        #endregion

        private void OnNotificationHiddenByUser(object sender, EventArgs e)
        {
            // Only relays the event; Presenter must already be set.
            this.Presenter.NotificationHiddenByUser();
        }

        /// <summary>
        /// Links each toolbar button to its presenter command; HostClosed undoes every one of these
        /// bindings.
        /// </summary>
        private void BindCommands()
        {
            BarItemClickedCommandBinder.Bind(Presenter.SaveCommand, this.btnSave);
            BarItemClickedCommandBinder.Bind(Presenter.DeleteCommand, this.btnDelete);
            BarItemClickedCommandBinder.Bind(Presenter.ReportCommand, this.btnReport);
            BarItemClickedCommandBinder.Bind(Presenter.UpdateFromProductCommand, btnUpdateAll);
            // LookupAccountCommand is bound twice, so a key press in beShortCode and a click on
            // its button both run the lookup with the editor's current Text as the parameter.
            ButtonEditLookupKeyPressCommandBinder.Bind<string>(Presenter.LookupAccountCommand, this.beShortCode, b => b.Text);
            ButtonEditButtonClickedCommandBinder.Bind<string>(Presenter.LookupAccountCommand, this.beShortCode, b => b.Text);
            BarItemClickedCommandBinder.Bind(Presenter.ChangeCustomerCommand, this.btnChangeCustomer);
        }

        #region IWorksheetEditorView Members

        /// <summary>
        /// Sets the form caption.
        /// </summary>
        /// <param name="formCaption">The form caption.</param>
        public void SetFormCaption(string formCaption)
        {
            #region Code

            // Only stores the value; no control is updated, and the host picks it up through
            // GetViewInfo.
            this.m_FormCaption = formCaption;

            #endregion
        }

        #endregion

        #region IWorksheetEditorView Members

        /// <summary>
        /// Sets the inco terms.
        /// </summary>
        /// <param name="incoTerms">The inco terms.</param>
        public void SetIncoTerms(IList<ISequoiaEntity> incoTerms)
        {
            #region Code

            // Items are appended without clearing, unlike BindWarehouseSiteList, so a second call
            // adds the list again.
            foreach (var incoTerm in incoTerms)
            {
                // Each entity is cast to IIncoTermLookup; one that does not implement it throws
                // InvalidCastException partway through, leaving earlier items added.
                this.txtIncoTerm.Properties.Items.Add(((IIncoTermLookup)incoTerm).IncoTerm);
            }

            #endregion
        }

        #endregion

        #region IWorksheetEditorView Members

        /// <summary>
        /// Called when the host form is closing.
        /// </summary>
        /// <param name="cancel">if set to <c>true</c> the closing of the host form is cancelled.</param>
        public void HostClosing(ref bool cancel)
        {
            #region Code

            // cancel is passed by reference so the presenter can set it to true and keep the
            // window open.
            this.Presenter.HostClosing(ref cancel);

            #endregion
        }

        #endregion

        #region IWorksheetEditorView Members

        /// <summary>
        /// Sets the row list view.
        /// </summary>
        /// <param name="controlToSet">The control to set.</param>
        public void SetRowListView(Control controlToSet)
        {
            // Removes any earlier row list so pnlGrid holds one control at a time.
            if (this.pnlGrid.Controls.Count > 0)
            {
                this.pnlGrid.Controls.Clear();
            }
            // Fill docking makes the control follow pnlGrid, which is anchored on all sides and
            // spans all eight columns of the table.
            controlToSet.Dock = DockStyle.Fill;
            this.pnlGrid.Controls.Add(controlToSet);
        }

        #endregion

        /// <summary>
        /// Adds the descriptors that need custom converters. Status icon, status text and customer
        /// all bind to Header.Self, so their converters receive the whole header, and they are
        /// never editable. Supplier binds to Header.Supplier and stays editable.
        /// </summary>
        private void SetCustomBindings(WorksheetSupplierManager manager)
        {
            // The member name comes from an expression, so renaming Header.Self updates this path
            // at compile time.
            this.AddNewControlBindingDescriptor(
                this.pbStatus,
                Utilities.GetMemberName<Header>(x => x.Self), new StatusIconDataConverter { Editability = Editability.Never });
            this.AddNewControlBindingDescriptor(
                this.txtStatus,
                Utilities.GetMemberName<Header>(x => x.Self),
                new StatusDataConverter { Editability = Editability.Never });

            this.AddNewControlBindingDescriptor(
                this.txtCustomer,
                Utilities.GetMemberName<Header>(x => x.Self),
                new EditorCustomerDataConverter { Editability = Editability.Never });

            // The supplier converter is given the WorksheetSupplierManager passed into
            // SetupBindings.
            this.AddNewControlBindingDescriptor(
                this.beShortCode,
                Utilities.GetMemberName<Header>(x => x.Supplier),
                new SupplierDataConverter { Editability = Editability.Default, Manager = manager });
        }

        /// <summary>
        /// Every custom descriptor is typed to Header, matching cbmWorksheet.BoundType set in the
        /// designer code.
        /// </summary>
        private void AddNewControlBindingDescriptor(Control control, string propertyPath, IDataConverter dataConverter)
        {
            this.cbmWorksheet.Descriptors.Add(
                new ControlBindingDescriptor(
                    control, typeof(Header), propertyPath, dataConverter));
        }

        #region IWorksheetEditorView Members

        /// <summary>
        /// Sets the validation messages.
        /// </summary>
        /// <param name="messagesToShow">The messages to show.</param>
        public void SetValidationMessages(IEnumerable<PopupNotificationMessage> messagesToShow)
        {
            // Only loads the messages; ShowValidationMessages controls whether they are shown.
            this.popupNotificationManager.SetMessages(messagesToShow);
        }

        /// <summary>
        /// Shows the validation messages.
        /// </summary>
        /// <param name="show">if set to <c>true</c> shows otherwise hides.</param>
        public void ShowValidationMessages(bool show)
        {
            // true calls Show and false calls Hide on the same manager.
            if (show)
            {
                this.popupNotificationManager.Show();
            }
            else
            {
                this.popupNotificationManager.Hide();
            }
        }


        /// <summary>
        /// The explicit interface member forwards to the Validate inherited from the base view and
        /// returns its result.
        /// </summary>
        bool IWorksheetEditorView.Validate()
        {
            return this.Validate();
        }

        #endregion

        #endregion

        #region Control Event Handlers

        private void WorksheetEditorViewResize(object sender, EventArgs e)
        {
            // The popup is the editor width minus the system vertical scroll bar width; for
            // example, the designer width 163 with a 17-pixel scroll bar gives 146.
            txtIncoTerm.Properties.PopupFormWidth = txtIncoTerm.Width - SystemInformation.VerticalScrollBarWidth;
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Paint"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.PaintEventArgs"/> that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            #region Code

            // The base paint runs before the latch, so every paint draws normally, including the
            // first.
            base.OnPaint(e);

            if (this.m_Shown)
            {
                return;
            }

            // The latch is set before FormShown so a repaint triggered during that call does not
            // call it again.
            this.m_Shown = true;

            this.Presenter.FormShown();

            #endregion
        }

        #endregion

        #region Private methods

        private void tlpWorksheetEditor_Paint(object sender, PaintEventArgs e)
        {
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components that need disposing along with the
            // view.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DefaultConverter defaultConverter1 = new DefaultConverter(FensaFen.UI.Editability.Never);
            DefaultConverter defaultConverter2 = new DefaultConverter(FensaFen.UI.Editability.Never);
            ListConverter listConverter1 = new ListConverter(typeof(string), FensaFen.UI.Editability.Default);
            ListConverter listConverter2 = new ListConverter(typeof(string), FensaFen.UI.Editability.Default);
            NumericConverter numericConverter1 = new NumericConverter(typeof(decimal?), FensaFen.UI.Editability.Default);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorksheetEditorView));
            this.cbmWorksheet = new FensaFen.UI.WinForms.ControlBindingManager();
            this.txtReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtType = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtInvoice = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.barManager = new DevExpress.XtraBars.BarManager();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnReport = new DevExpress.XtraBars.BarButtonItem();
            this.btnUpdateAll = new DevExpress.XtraBars.BarButtonItem();
            this.btnChangeCustomer = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.txtMaster = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtHouse = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtOrderNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.dteShipmentDate = new DevExpress.XtraEditors.DateEdit();
            this.txtTransportDetails = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtIncoTermLocation = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtIncoTerm = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtWarehouse = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.chkIgnoreProductCatalog = new DevExpress.XtraEditors.CheckEdit();
            this.cboSites = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkAutoPopulateTax = new DevExpress.XtraEditors.CheckEdit();
            this.chkApportionNetMassByValue = new DevExpress.XtraEditors.CheckEdit();
            this.txtNetMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtCustomer = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtStatus = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.tlpWorksheetEditor = new System.Windows.Forms.TableLayoutPanel();
            this.lblNetMass = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tblHeader = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblShed = new DevExpress.XtraEditors.LabelControl();
            this.lblMaster = new DevExpress.XtraEditors.LabelControl();
            this.lblHouse = new DevExpress.XtraEditors.LabelControl();
            this.pbStatus = new System.Windows.Forms.PictureBox();
            this.lblShipmentDate = new System.Windows.Forms.Label();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.lblVessel = new System.Windows.Forms.Label();
            this.lblOrderNumber = new System.Windows.Forms.Label();
            this.lblHbolAwb = new System.Windows.Forms.Label();
            this.lblBol = new System.Windows.Forms.Label();
            this.lblIncoTerm = new System.Windows.Forms.Label();
            this.lblIncoTermLocation = new System.Windows.Forms.Label();
            this.lblInvoice = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblWarehouseSite = new System.Windows.Forms.Label();
            this.lblSupplier = new System.Windows.Forms.Label();
            this.beShortCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.imgList = new System.Windows.Forms.ImageList();
            this.popupNotificationManager = new CYRETIX.Sequoia.Controls.WinForms.PopupNotification.PopupNotificationManager();
            this.remWorksheet = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.errorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            ((System.ComponentModel.ISupportInitialize)(this.cbmWorksheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaster.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteShipmentDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteShipmentDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportDetails.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncoTermLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncoTerm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIgnoreProductCatalog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSites.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoPopulateTax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkApportionNetMassByValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus.Properties)).BeginInit();
            this.tlpWorksheetEditor.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tblHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beShortCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // cbmWorksheet
            // 
            this.cbmWorksheet.BoundType = typeof(CYRETIX.Sequoia.Client.WorksheetShared.DataModel.Header);
            defaultConverter1.Editability = FensaFen.UI.Editability.Never;
            defaultConverter2.Editability = FensaFen.UI.Editability.Never;
            listConverter1.ListSource = null;
            listConverter2.ListSource = null;
            numericConverter1.FormatString = "F3";
            this.cbmWorksheet.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtReference, typeof(CYRETIX.Sequoia.Client.WorksheetShared.DataModel.Header), "WorksheetReference", defaultConverter1));
            this.cbmWorksheet.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtType, typeof(CYRETIX.Sequoia.Client.WorksheetShared.DataModel.Header), "WorksheetType", defaultConverter2));
            this.cbmWorksheet.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtInvoice, typeof(CYRETIX.Sequoia.Client.WorksheetShared.DataModel.Header), "InvoiceNumber"));
            this.cbmWorksheet.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMaster, typeof(CYRETIX.Sequoia.Client.WorksheetShared.DataModel.Header), "ShipmentMaster"));
            this.cbmWorksheet.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtHouse, typeof(CYRETIX.Sequoia.Client.WorksheetShared.DataModel.Header), "ShipmentHouse"));
            this.cbmWorksheet.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtOrderNumber, typeof(CYRETIX.Sequoia.Client.WorksheetShared.DataModel.Header), "PurchaseOrderNumber"));
            this.cbmWorksheet.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dteShipmentDate, typeof(CYRETIX.Sequoia.Client.WorksheetShared.DataModel.Header), "ShipmentDate"));
            this.cbmWorksheet.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTransportDetails, typeof(CYRETIX.Sequoia.Client.WorksheetShared.DataModel.Header), "TransportIdentifier"));
            this.cbmWorksheet.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtIncoTermLocation, typeof(CYRETIX.Sequoia.Client.WorksheetShared.DataModel.Header), "IncoTermLocation"));
            this.cbmWorksheet.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtIncoTerm, typeof(CYRETIX.Sequoia.Client.WorksheetShared.DataModel.Header), "IncoTerm", listConverter1));
            this.cbmWorksheet.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtWarehouse, typeof(CYRETIX.Sequoia.Client.WorksheetShared.DataModel.Header), "WarehouseIdentity"));
            this.cbmWorksheet.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkIgnoreProductCatalog, typeof(CYRETIX.Sequoia.Client.WorksheetShared.DataModel.Header), "IgnoreProductCatalogue"));
            this.cbmWorksheet.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.cboSites, typeof(CYRETIX.Sequoia.Client.WorksheetShared.DataModel.Header), "WarehouseSite", listConverter2));
            this.cbmWorksheet.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkAutoPopulateTax, typeof(CYRETIX.Sequoia.Client.WorksheetShared.DataModel.Header), "AutoPopulateDeclarationTaxlines"));
            this.cbmWorksheet.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkApportionNetMassByValue, typeof(CYRETIX.Sequoia.Client.WorksheetShared.DataModel.Header), "ApportionNetMassByValue"));
            this.cbmWorksheet.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtNetMass, typeof(CYRETIX.Sequoia.Client.WorksheetShared.DataModel.Header), "NetMass", numericConverter1));
            // 
            // txtReference
            // 
            this.txtReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReference.Location = new System.Drawing.Point(83, 9);
            this.txtReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtReference.Name = "txtReference";
            this.txtReference.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReference.Properties.Appearance.Options.UseFont = true;
            this.txtReference.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtReference.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtReference.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtReference.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtReference.Properties.Mask.ShowPlaceHolders = false;
            this.txtReference.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtReference.Properties.MaxLength = 11;
            this.txtReference.SelectAllOnEnter = false;
            this.txtReference.ShowPlaceHolders = false;
            this.txtReference.Size = new System.Drawing.Size(145, 24);
            this.txtReference.TabIndex = 1;
            this.txtReference.TabStop = false;
            this.txtReference.TextBehavior.CueBannerText = null;
            this.txtReference.UseMaskAsDisplayFormat = true;
            // 
            // txtType
            // 
            this.txtType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtType.Location = new System.Drawing.Point(274, 9);
            this.txtType.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtType.Name = "txtType";
            this.txtType.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtType.Properties.Appearance.Options.UseFont = true;
            this.txtType.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtType.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtType.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtType.Properties.Mask.ShowPlaceHolders = false;
            this.txtType.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtType.Properties.MaxLength = 11;
            this.txtType.SelectAllOnEnter = false;
            this.txtType.ShowPlaceHolders = false;
            this.txtType.Size = new System.Drawing.Size(81, 24);
            this.txtType.TabIndex = 3;
            this.txtType.TabStop = false;
            this.txtType.TextBehavior.CueBannerText = null;
            this.txtType.UseMaskAsDisplayFormat = true;
            // 
            // txtInvoice
            // 
            this.txtInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInvoice.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,20}";
            this.txtInvoice.Location = new System.Drawing.Point(103, 86);
            this.txtInvoice.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtInvoice.MenuManager = this.barManager;
            this.txtInvoice.Name = "txtInvoice";
            this.txtInvoice.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,20}";
            this.txtInvoice.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtInvoice.Properties.Mask.ShowPlaceHolders = false;
            this.txtInvoice.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.remWorksheet.SetRegExMask(this.txtInvoice, "EdiFactB20Text");
            this.txtInvoice.SelectAllOnEnter = false;
            this.txtInvoice.ShowPlaceHolders = false;
            this.txtInvoice.Size = new System.Drawing.Size(163, 20);
            this.txtInvoice.TabIndex = 2;
            this.txtInvoice.TextBehavior.CueBannerText = null;
            this.txtInvoice.UseMaskAsDisplayFormat = true;
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSave,
            this.btnDelete,
            this.btnReport,
            this.btnUpdateAll,
            this.btnChangeCustomer});
            this.barManager.MaxItemId = 7;
            // 
            // bar1
            // 
            this.bar1.BarName = "Main menu";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnReport),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnUpdateAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnChangeCustomer)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Main menu";
            // 
            // btnSave
            // 
            this.btnSave.Caption = "&Save";
            this.btnSave.Glyph = global::CYRETIX.Sequoia.Client.Worksheet.Properties.Resources.save;
            this.btnSave.Id = 0;
            this.btnSave.Name = "btnSave";
            this.btnSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "&Delete";
            this.btnDelete.Glyph = global::CYRETIX.Sequoia.Client.Worksheet.Properties.Resources.deleteImage;
            this.btnDelete.Id = 1;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnReport
            // 
            this.btnReport.Caption = "Report";
            this.btnReport.Glyph = global::CYRETIX.Sequoia.Client.Worksheet.Properties.Resources.GridReport;
            this.btnReport.Id = 4;
            this.btnReport.Name = "btnReport";
            this.btnReport.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnUpdateAll
            // 
            this.btnUpdateAll.Caption = "Update from Product Catalogue";
            this.btnUpdateAll.Glyph = global::CYRETIX.Sequoia.Client.Worksheet.Properties.Resources.WorksheetUpdate;
            this.btnUpdateAll.Id = 5;
            this.btnUpdateAll.Name = "btnUpdateAll";
            this.btnUpdateAll.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnChangeCustomer
            // 
            this.btnChangeCustomer.Caption = "Change Customer";
            this.btnChangeCustomer.Glyph = global::CYRETIX.Sequoia.Client.Worksheet.Properties.Resources.user_go;
            this.btnChangeCustomer.Id = 6;
            this.btnChangeCustomer.Name = "btnChangeCustomer";
            this.btnChangeCustomer.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1066, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 607);
            this.barDockControlBottom.Size = new System.Drawing.Size(1066, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 576);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1066, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 576);
            // 
            // txtMaster
            // 
            this.txtMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaster.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,25}";
            this.txtMaster.Location = new System.Drawing.Point(372, 86);
            this.txtMaster.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMaster.MenuManager = this.barManager;
            this.txtMaster.Name = "txtMaster";
            this.txtMaster.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,25}";
            this.txtMaster.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMaster.Properties.Mask.ShowPlaceHolders = false;
            this.txtMaster.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.remWorksheet.SetRegExMask(this.txtMaster, "EdiFactB25Text");
            this.txtMaster.SelectAllOnEnter = false;
            this.txtMaster.ShowPlaceHolders = false;
            this.txtMaster.Size = new System.Drawing.Size(163, 20);
            this.txtMaster.TabIndex = 4;
            this.txtMaster.TextBehavior.CueBannerText = null;
            this.txtMaster.UseMaskAsDisplayFormat = true;
            // 
            // txtHouse
            // 
            this.txtHouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHouse.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,25}";
            this.txtHouse.Location = new System.Drawing.Point(372, 113);
            this.txtHouse.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtHouse.MenuManager = this.barManager;
            this.txtHouse.Name = "txtHouse";
            this.txtHouse.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,25}";
            this.txtHouse.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtHouse.Properties.Mask.ShowPlaceHolders = false;
            this.txtHouse.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.remWorksheet.SetRegExMask(this.txtHouse, "EdiFactB25Text");
            this.txtHouse.SelectAllOnEnter = false;
            this.txtHouse.ShowPlaceHolders = false;
            this.txtHouse.Size = new System.Drawing.Size(163, 20);
            this.txtHouse.TabIndex = 12;
            this.txtHouse.TextBehavior.CueBannerText = null;
            this.txtHouse.UseMaskAsDisplayFormat = true;
            // 
            // txtOrderNumber
            // 
            this.txtOrderNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOrderNumber.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,20}";
            this.txtOrderNumber.Location = new System.Drawing.Point(103, 113);
            this.txtOrderNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtOrderNumber.MenuManager = this.barManager;
            this.txtOrderNumber.Name = "txtOrderNumber";
            this.txtOrderNumber.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,20}";
            this.txtOrderNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtOrderNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtOrderNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.remWorksheet.SetRegExMask(this.txtOrderNumber, "EdiFactB20Text");
            this.txtOrderNumber.SelectAllOnEnter = false;
            this.txtOrderNumber.ShowPlaceHolders = false;
            this.txtOrderNumber.Size = new System.Drawing.Size(163, 20);
            this.txtOrderNumber.TabIndex = 10;
            this.txtOrderNumber.TextBehavior.CueBannerText = null;
            this.txtOrderNumber.UseMaskAsDisplayFormat = true;
            // 
            // dteShipmentDate
            // 
            this.dteShipmentDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dteShipmentDate.EditValue = null;
            this.dteShipmentDate.Location = new System.Drawing.Point(897, 86);
            this.dteShipmentDate.MenuManager = this.barManager;
            this.dteShipmentDate.Name = "dteShipmentDate";
            this.dteShipmentDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteShipmentDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteShipmentDate.Size = new System.Drawing.Size(166, 20);
            this.dteShipmentDate.TabIndex = 8;
            // 
            // txtTransportDetails
            // 
            this.txtTransportDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransportDetails.EditMask = "[A-Z0-9 ]{1,27}";
            this.txtTransportDetails.Location = new System.Drawing.Point(621, 86);
            this.txtTransportDetails.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTransportDetails.MenuManager = this.barManager;
            this.txtTransportDetails.Name = "txtTransportDetails";
            this.txtTransportDetails.Properties.Mask.EditMask = "[A-Z0-9 ]{1,27}";
            this.txtTransportDetails.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTransportDetails.Properties.Mask.ShowPlaceHolders = false;
            this.txtTransportDetails.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.remWorksheet.SetRegExMask(this.txtTransportDetails, "TransportID");
            this.txtTransportDetails.SelectAllOnEnter = false;
            this.txtTransportDetails.ShowPlaceHolders = false;
            this.txtTransportDetails.Size = new System.Drawing.Size(163, 20);
            this.txtTransportDetails.TabIndex = 6;
            this.txtTransportDetails.TextBehavior.CueBannerText = null;
            this.txtTransportDetails.UseMaskAsDisplayFormat = true;
            // 
            // txtIncoTermLocation
            // 
            this.txtIncoTermLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIncoTermLocation.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,25}";
            this.txtIncoTermLocation.Location = new System.Drawing.Point(897, 113);
            this.txtIncoTermLocation.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtIncoTermLocation.MenuManager = this.barManager;
            this.txtIncoTermLocation.Name = "txtIncoTermLocation";
            this.txtIncoTermLocation.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIncoTermLocation.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,25}";
            this.txtIncoTermLocation.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtIncoTermLocation.Properties.Mask.ShowPlaceHolders = false;
            this.txtIncoTermLocation.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.remWorksheet.SetRegExMask(this.txtIncoTermLocation, "EdiFactB25Text");
            this.txtIncoTermLocation.SelectAllOnEnter = false;
            this.txtIncoTermLocation.ShowPlaceHolders = false;
            this.txtIncoTermLocation.Size = new System.Drawing.Size(166, 20);
            this.txtIncoTermLocation.TabIndex = 16;
            this.txtIncoTermLocation.TextBehavior.CueBannerText = null;
            this.txtIncoTermLocation.UseMaskAsDisplayFormat = true;
            // 
            // txtIncoTerm
            // 
            this.txtIncoTerm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIncoTerm.Location = new System.Drawing.Point(621, 113);
            this.txtIncoTerm.Name = "txtIncoTerm";
            this.txtIncoTerm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtIncoTerm.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIncoTerm.Properties.ImmediatePopup = true;
            this.txtIncoTerm.Properties.MaxLength = 3;
            this.txtIncoTerm.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            this.txtIncoTerm.Size = new System.Drawing.Size(163, 20);
            this.txtIncoTerm.TabIndex = 14;
            // 
            // txtWarehouse
            // 
            this.txtWarehouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWarehouse.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,20}";
            this.txtWarehouse.Location = new System.Drawing.Point(103, 140);
            this.txtWarehouse.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtWarehouse.MenuManager = this.barManager;
            this.txtWarehouse.Name = "txtWarehouse";
            this.txtWarehouse.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,20}";
            this.txtWarehouse.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtWarehouse.Properties.Mask.ShowPlaceHolders = false;
            this.txtWarehouse.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.remWorksheet.SetRegExMask(this.txtWarehouse, "EdiFactB20Text");
            this.txtWarehouse.SelectAllOnEnter = false;
            this.txtWarehouse.ShowPlaceHolders = false;
            this.txtWarehouse.Size = new System.Drawing.Size(163, 20);
            this.txtWarehouse.TabIndex = 18;
            this.txtWarehouse.TextBehavior.CueBannerText = null;
            this.txtWarehouse.UseMaskAsDisplayFormat = true;
            // 
            // chkIgnoreProductCatalog
            // 
            this.tlpWorksheetEditor.SetColumnSpan(this.chkIgnoreProductCatalog, 2);
            this.chkIgnoreProductCatalog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkIgnoreProductCatalog.Location = new System.Drawing.Point(790, 140);
            this.chkIgnoreProductCatalog.MenuManager = this.barManager;
            this.chkIgnoreProductCatalog.Name = "chkIgnoreProductCatalog";
            this.chkIgnoreProductCatalog.Properties.Caption = "Ignore Product Catalogue";
            this.chkIgnoreProductCatalog.Size = new System.Drawing.Size(273, 19);
            this.chkIgnoreProductCatalog.TabIndex = 23;
            // 
            // cboSites
            // 
            this.cboSites.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboSites.Location = new System.Drawing.Point(372, 140);
            this.cboSites.MenuManager = this.barManager;
            this.cboSites.Name = "cboSites";
            this.cboSites.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSites.Size = new System.Drawing.Size(163, 20);
            this.cboSites.TabIndex = 20;
            // 
            // chkAutoPopulateTax
            // 
            this.tlpWorksheetEditor.SetColumnSpan(this.chkAutoPopulateTax, 2);
            this.chkAutoPopulateTax.Location = new System.Drawing.Point(790, 167);
            this.chkAutoPopulateTax.MenuManager = this.barManager;
            this.chkAutoPopulateTax.Name = "chkAutoPopulateTax";
            this.chkAutoPopulateTax.Properties.Caption = "Auto populate tax lines on declaration";
            this.chkAutoPopulateTax.Size = new System.Drawing.Size(234, 19);
            this.chkAutoPopulateTax.TabIndex = 26;
            // 
            // chkApportionNetMassByValue
            // 
            this.tlpWorksheetEditor.SetColumnSpan(this.chkApportionNetMassByValue, 2);
            this.chkApportionNetMassByValue.Location = new System.Drawing.Point(272, 167);
            this.chkApportionNetMassByValue.MenuManager = this.barManager;
            this.chkApportionNetMassByValue.Name = "chkApportionNetMassByValue";
            this.chkApportionNetMassByValue.Properties.Appearance.Options.UseTextOptions = true;
            this.chkApportionNetMassByValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkApportionNetMassByValue.Properties.Caption = "Apportion Item Net Mass by Value";
            this.chkApportionNetMassByValue.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkApportionNetMassByValue.Size = new System.Drawing.Size(193, 19);
            this.chkApportionNetMassByValue.TabIndex = 25;
            // 
            // txtNetMass
            // 
            this.txtNetMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNetMass.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtNetMass.Location = new System.Drawing.Point(103, 167);
            this.txtNetMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNetMass.MenuManager = this.barManager;
            this.txtNetMass.Name = "txtNetMass";
            this.txtNetMass.Properties.Mask.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtNetMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNetMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtNetMass.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.remWorksheet.SetRegExMask(this.txtNetMass, "Decimal11Point3");
            this.txtNetMass.SelectAllOnEnter = false;
            this.txtNetMass.ShowPlaceHolders = false;
            this.txtNetMass.Size = new System.Drawing.Size(163, 20);
            this.txtNetMass.TabIndex = 24;
            this.txtNetMass.TextBehavior.CueBannerText = null;
            this.txtNetMass.UseMaskAsDisplayFormat = true;
            // 
            // txtCustomer
            // 
            this.txtCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCustomer.Location = new System.Drawing.Point(441, 9);
            this.txtCustomer.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustomer.Properties.Appearance.Options.UseFont = true;
            this.txtCustomer.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtCustomer.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCustomer.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtCustomer.Properties.Mask.ShowPlaceHolders = false;
            this.txtCustomer.SelectAllOnEnter = false;
            this.txtCustomer.ShowPlaceHolders = false;
            this.txtCustomer.Size = new System.Drawing.Size(198, 24);
            this.txtCustomer.TabIndex = 5;
            this.txtCustomer.TabStop = false;
            this.txtCustomer.TextBehavior.CueBannerText = null;
            this.txtCustomer.UseMaskAsDisplayFormat = false;
            // 
            // txtStatus
            // 
            this.txtStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStatus.EditMask = "[a-zA-Z0-9 ]*";
            this.txtStatus.Location = new System.Drawing.Point(695, 9);
            this.txtStatus.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStatus.Properties.Appearance.Options.UseFont = true;
            this.txtStatus.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtStatus.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtStatus.Properties.Mask.EditMask = "[a-zA-Z0-9 ]*";
            this.txtStatus.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStatus.Properties.Mask.ShowPlaceHolders = false;
            this.txtStatus.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtStatus.Properties.MaxLength = 11;
            this.txtStatus.SelectAllOnEnter = false;
            this.txtStatus.ShowPlaceHolders = false;
            this.txtStatus.Size = new System.Drawing.Size(132, 24);
            this.txtStatus.TabIndex = 7;
            this.txtStatus.TabStop = false;
            this.txtStatus.TextBehavior.CueBannerText = null;
            this.txtStatus.UseMaskAsDisplayFormat = true;
            // 
            // tlpWorksheetEditor
            // 
            this.tlpWorksheetEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpWorksheetEditor.ColumnCount = 8;
            this.tlpWorksheetEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpWorksheetEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpWorksheetEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpWorksheetEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpWorksheetEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpWorksheetEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpWorksheetEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this.tlpWorksheetEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpWorksheetEditor.Controls.Add(this.lblNetMass, 0, 5);
            this.tlpWorksheetEditor.Controls.Add(this.chkAutoPopulateTax, 6, 5);
            this.tlpWorksheetEditor.Controls.Add(this.dteShipmentDate, 7, 2);
            this.tlpWorksheetEditor.Controls.Add(this.panel1, 0, 0);
            this.tlpWorksheetEditor.Controls.Add(this.lblShipmentDate, 6, 2);
            this.tlpWorksheetEditor.Controls.Add(this.txtTransportDetails, 5, 2);
            this.tlpWorksheetEditor.Controls.Add(this.pnlGrid, 0, 7);
            this.tlpWorksheetEditor.Controls.Add(this.lblVessel, 4, 2);
            this.tlpWorksheetEditor.Controls.Add(this.txtHouse, 3, 3);
            this.tlpWorksheetEditor.Controls.Add(this.txtMaster, 3, 2);
            this.tlpWorksheetEditor.Controls.Add(this.lblOrderNumber, 0, 3);
            this.tlpWorksheetEditor.Controls.Add(this.lblHbolAwb, 2, 3);
            this.tlpWorksheetEditor.Controls.Add(this.lblBol, 2, 2);
            this.tlpWorksheetEditor.Controls.Add(this.txtOrderNumber, 1, 3);
            this.tlpWorksheetEditor.Controls.Add(this.txtInvoice, 1, 2);
            this.tlpWorksheetEditor.Controls.Add(this.lblIncoTerm, 4, 3);
            this.tlpWorksheetEditor.Controls.Add(this.lblIncoTermLocation, 6, 3);
            this.tlpWorksheetEditor.Controls.Add(this.txtIncoTermLocation, 7, 3);
            this.tlpWorksheetEditor.Controls.Add(this.txtIncoTerm, 5, 3);
            this.tlpWorksheetEditor.Controls.Add(this.chkIgnoreProductCatalog, 6, 4);
            this.tlpWorksheetEditor.Controls.Add(this.lblInvoice, 0, 2);
            this.tlpWorksheetEditor.Controls.Add(this.label1, 0, 4);
            this.tlpWorksheetEditor.Controls.Add(this.txtWarehouse, 1, 4);
            this.tlpWorksheetEditor.Controls.Add(this.lblWarehouseSite, 2, 4);
            this.tlpWorksheetEditor.Controls.Add(this.cboSites, 3, 4);
            this.tlpWorksheetEditor.Controls.Add(this.lblSupplier, 4, 4);
            this.tlpWorksheetEditor.Controls.Add(this.beShortCode, 5, 4);
            this.tlpWorksheetEditor.Controls.Add(this.txtNetMass, 1, 5);
            this.tlpWorksheetEditor.Controls.Add(this.chkApportionNetMassByValue, 2, 5);
            this.tlpWorksheetEditor.Location = new System.Drawing.Point(0, 26);
            this.tlpWorksheetEditor.Name = "tlpWorksheetEditor";
            this.tlpWorksheetEditor.RowCount = 9;
            this.tlpWorksheetEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpWorksheetEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tlpWorksheetEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpWorksheetEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpWorksheetEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpWorksheetEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpWorksheetEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tlpWorksheetEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpWorksheetEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpWorksheetEditor.Size = new System.Drawing.Size(1066, 581);
            this.tlpWorksheetEditor.TabIndex = 0;
            this.tlpWorksheetEditor.Paint += new System.Windows.Forms.PaintEventHandler(this.tlpWorksheetEditor_Paint);
            // 
            // lblNetMass
            // 
            this.lblNetMass.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNetMass.AutoSize = true;
            this.lblNetMass.Location = new System.Drawing.Point(42, 171);
            this.lblNetMass.Name = "lblNetMass";
            this.lblNetMass.Size = new System.Drawing.Size(55, 13);
            this.lblNetMass.TabIndex = 25;
            this.lblNetMass.Text = "Net Mass:";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpWorksheetEditor.SetColumnSpan(this.panel1, 8);
            this.panel1.Controls.Add(this.tblHeader);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1060, 74);
            this.panel1.TabIndex = 0;
            // 
            // tblHeader
            // 
            this.tblHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblHeader.BackColor = System.Drawing.Color.Transparent;
            this.tblHeader.ColumnCount = 9;
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.06665F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.03845F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.08973F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.80517F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 194F));
            this.tblHeader.Controls.Add(this.labelControl1, 6, 0);
            this.tblHeader.Controls.Add(this.lblShed, 0, 0);
            this.tblHeader.Controls.Add(this.lblMaster, 2, 0);
            this.tblHeader.Controls.Add(this.txtType, 3, 0);
            this.tblHeader.Controls.Add(this.txtCustomer, 5, 0);
            this.tblHeader.Controls.Add(this.lblHouse, 4, 0);
            this.tblHeader.Controls.Add(this.txtReference, 1, 0);
            this.tblHeader.Controls.Add(this.txtStatus, 7, 0);
            this.tblHeader.Controls.Add(this.pbStatus, 8, 0);
            this.tblHeader.Location = new System.Drawing.Point(14, 14);
            this.tblHeader.Name = "tblHeader";
            this.tblHeader.RowCount = 1;
            this.tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblHeader.Size = new System.Drawing.Size(1026, 43);
            this.tblHeader.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl1.Location = new System.Drawing.Point(654, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(35, 13);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "Status:";
            // 
            // lblShed
            // 
            this.lblShed.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblShed.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblShed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblShed.Location = new System.Drawing.Point(23, 15);
            this.lblShed.Name = "lblShed";
            this.lblShed.Size = new System.Drawing.Size(54, 13);
            this.lblShed.TabIndex = 0;
            this.lblShed.Text = "Reference:";
            // 
            // lblMaster
            // 
            this.lblMaster.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMaster.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblMaster.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblMaster.Location = new System.Drawing.Point(240, 15);
            this.lblMaster.Name = "lblMaster";
            this.lblMaster.Size = new System.Drawing.Size(28, 13);
            this.lblMaster.TabIndex = 2;
            this.lblMaster.Text = "Type:";
            // 
            // lblHouse
            // 
            this.lblHouse.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblHouse.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblHouse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblHouse.Location = new System.Drawing.Point(385, 15);
            this.lblHouse.Name = "lblHouse";
            this.lblHouse.Size = new System.Drawing.Size(50, 13);
            this.lblHouse.TabIndex = 4;
            this.lblHouse.Text = "Customer:";
            // 
            // pbStatus
            // 
            this.pbStatus.Location = new System.Drawing.Point(833, 3);
            this.pbStatus.Name = "pbStatus";
            this.pbStatus.Size = new System.Drawing.Size(34, 34);
            this.pbStatus.TabIndex = 7;
            this.pbStatus.TabStop = false;
            // 
            // lblShipmentDate
            // 
            this.lblShipmentDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblShipmentDate.AutoSize = true;
            this.lblShipmentDate.Location = new System.Drawing.Point(811, 90);
            this.lblShipmentDate.Name = "lblShipmentDate";
            this.lblShipmentDate.Size = new System.Drawing.Size(80, 13);
            this.lblShipmentDate.TabIndex = 7;
            this.lblShipmentDate.Text = "Shipment Date:";
            // 
            // pnlGrid
            // 
            this.pnlGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpWorksheetEditor.SetColumnSpan(this.pnlGrid, 8);
            this.pnlGrid.Location = new System.Drawing.Point(3, 197);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(1060, 380);
            this.pnlGrid.TabIndex = 27;
            // 
            // lblVessel
            // 
            this.lblVessel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblVessel.AutoSize = true;
            this.lblVessel.Location = new System.Drawing.Point(544, 90);
            this.lblVessel.Name = "lblVessel";
            this.lblVessel.Size = new System.Drawing.Size(71, 13);
            this.lblVessel.TabIndex = 5;
            this.lblVessel.Text = "Vessel/Flight:";
            // 
            // lblOrderNumber
            // 
            this.lblOrderNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrderNumber.AutoSize = true;
            this.lblOrderNumber.Location = new System.Drawing.Point(41, 117);
            this.lblOrderNumber.Name = "lblOrderNumber";
            this.lblOrderNumber.Size = new System.Drawing.Size(56, 13);
            this.lblOrderNumber.TabIndex = 9;
            this.lblOrderNumber.Text = "Order No.:";
            // 
            // lblHbolAwb
            // 
            this.lblHbolAwb.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblHbolAwb.AutoSize = true;
            this.lblHbolAwb.Location = new System.Drawing.Point(291, 117);
            this.lblHbolAwb.Name = "lblHbolAwb";
            this.lblHbolAwb.Size = new System.Drawing.Size(75, 13);
            this.lblHbolAwb.TabIndex = 11;
            this.lblHbolAwb.Text = "HBoL/HAWB:";
            // 
            // lblBol
            // 
            this.lblBol.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBol.AutoSize = true;
            this.lblBol.Location = new System.Drawing.Point(307, 90);
            this.lblBol.Name = "lblBol";
            this.lblBol.Size = new System.Drawing.Size(59, 13);
            this.lblBol.TabIndex = 3;
            this.lblBol.Text = "BoL/AWB:";
            // 
            // lblIncoTerm
            // 
            this.lblIncoTerm.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblIncoTerm.AutoSize = true;
            this.lblIncoTerm.Location = new System.Drawing.Point(560, 117);
            this.lblIncoTerm.Name = "lblIncoTerm";
            this.lblIncoTerm.Size = new System.Drawing.Size(55, 13);
            this.lblIncoTerm.TabIndex = 13;
            this.lblIncoTerm.Text = "IncoTerm:";
            // 
            // lblIncoTermLocation
            // 
            this.lblIncoTermLocation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblIncoTermLocation.AutoSize = true;
            this.lblIncoTermLocation.Location = new System.Drawing.Point(792, 117);
            this.lblIncoTermLocation.Name = "lblIncoTermLocation";
            this.lblIncoTermLocation.Size = new System.Drawing.Size(99, 13);
            this.lblIncoTermLocation.TabIndex = 15;
            this.lblIncoTermLocation.Text = "IncoTerm Location:";
            // 
            // lblInvoice
            // 
            this.lblInvoice.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblInvoice.AutoSize = true;
            this.lblInvoice.Location = new System.Drawing.Point(32, 90);
            this.lblInvoice.Name = "lblInvoice";
            this.lblInvoice.Size = new System.Drawing.Size(65, 13);
            this.lblInvoice.TabIndex = 1;
            this.lblInvoice.Text = "Invoice No.:";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 144);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Warehouse ID:";
            // 
            // lblWarehouseSite
            // 
            this.lblWarehouseSite.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWarehouseSite.AutoSize = true;
            this.lblWarehouseSite.Location = new System.Drawing.Point(280, 144);
            this.lblWarehouseSite.Name = "lblWarehouseSite";
            this.lblWarehouseSite.Size = new System.Drawing.Size(86, 13);
            this.lblWarehouseSite.TabIndex = 19;
            this.lblWarehouseSite.Text = "Warehouse Site:";
            // 
            // lblSupplier
            // 
            this.lblSupplier.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSupplier.AutoSize = true;
            this.lblSupplier.Location = new System.Drawing.Point(567, 144);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Size = new System.Drawing.Size(48, 13);
            this.lblSupplier.TabIndex = 21;
            this.lblSupplier.Text = "Supplier:";
            // 
            // beShortCode
            // 
            this.beShortCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beShortCode.Location = new System.Drawing.Point(621, 140);
            this.beShortCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.beShortCode.MenuManager = this.barManager;
            this.beShortCode.Name = "beShortCode";
            this.beShortCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beShortCode.ShowPlaceHolders = true;
            this.beShortCode.Size = new System.Drawing.Size(163, 20);
            this.beShortCode.TabIndex = 22;
            this.beShortCode.TextBehavior.CueBannerText = null;
            this.beShortCode.UseMaskAsDisplayFormat = false;
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "RedFlag.png");
            // 
            // popupNotificationManager
            // 
            this.popupNotificationManager.ContainerControl = this;
            this.popupNotificationManager.HorizontalOffset = 0;
            this.popupNotificationManager.TargetControl = this;
            this.popupNotificationManager.VerticalOffset = 0;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // WorksheetEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpWorksheetEditor);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "WorksheetEditorView";
            this.Size = new System.Drawing.Size(1066, 607);
            this.Resize += new System.EventHandler(this.WorksheetEditorViewResize);
            ((System.ComponentModel.ISupportInitialize)(this.cbmWorksheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaster.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteShipmentDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteShipmentDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportDetails.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncoTermLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncoTerm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIgnoreProductCatalog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSites.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoPopulateTax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkApportionNetMassByValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus.Properties)).EndInit();
            this.tlpWorksheetEditor.ResumeLayout(false);
            this.tlpWorksheetEditor.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tblHeader.ResumeLayout(false);
            this.tblHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beShortCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the designer descriptors plus those from SetCustomBindings; EnableSite looks up
        /// the cboSites descriptor here and changes its converter editability.
        /// </summary>
        private FensaFen.UI.WinForms.ControlBindingManager cbmWorksheet;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.TableLayoutPanel tlpWorksheetEditor;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.Panel panel1;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtReference;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtType;
        private System.Windows.Forms.TableLayoutPanel tblHeader;
        private DevExpress.XtraEditors.LabelControl lblShed;
        private DevExpress.XtraEditors.LabelControl lblMaster;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCustomer;
        private DevExpress.XtraEditors.LabelControl lblHouse;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTransportDetails;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtHouse;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtMaster;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtOrderNumber;
        private System.Windows.Forms.Label lblInvoice;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtInvoice;
        private System.Windows.Forms.Label lblOrderNumber;
        private System.Windows.Forms.Label lblBol;
        private System.Windows.Forms.Label lblHbolAwb;
        private System.Windows.Forms.Label lblVessel;
        private System.Windows.Forms.Label lblShipmentDate;
        private DevExpress.XtraEditors.DateEdit dteShipmentDate;
        /// <summary>
        /// Host panel whose content SetRowListView replaces.
        /// </summary>
        private System.Windows.Forms.Panel pnlGrid;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.PictureBox pbStatus;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStatus;
        private System.Windows.Forms.Label lblIncoTerm;
        private System.Windows.Forms.Label lblIncoTermLocation;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtIncoTermLocation;
        /// <summary>
        /// Declared internal, unlike the other controls, so code elsewhere in the assembly can
        /// reach the IncoTerm combo directly.
        /// </summary>
        internal DevExpress.XtraEditors.ComboBoxEdit txtIncoTerm;
        /// <summary>
        /// Its NotificationHiddenByUser event is subscribed in SetPresenter and unsubscribed in
        /// HostClosed.
        /// </summary>
        private CYRETIX.Sequoia.Controls.WinForms.PopupNotification.PopupNotificationManager popupNotificationManager;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider remWorksheet;
        private DevExpress.XtraBars.BarButtonItem btnReport;
        /// <summary>
        /// Its data source is set in SetupBindings and cleared in HostClosed.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errorProvider;
        private System.Windows.Forms.Label label1;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtWarehouse;
        private System.Windows.Forms.Label lblSupplier;
        private DevExpress.XtraEditors.CheckEdit chkIgnoreProductCatalog;
        private DevExpress.XtraBars.BarButtonItem btnUpdateAll;
        /// <summary>
        /// Supplier short-code editor, bound to Header.Supplier, and the source of the lookup
        /// command parameter.
        /// </summary>
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beShortCode;
        private System.Windows.Forms.Label lblWarehouseSite;
        /// <summary>
        /// Filled by BindWarehouseSiteList and switched between editable and never-editable by
        /// EnableSite.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cboSites;
        private DevExpress.XtraEditors.CheckEdit chkAutoPopulateTax;
        private System.Windows.Forms.Label lblNetMass;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtNetMass;
        private DevExpress.XtraEditors.CheckEdit chkApportionNetMassByValue;
        /// <summary>
        /// Bound to ChangeCustomerCommand in BindCommands and unbound in HostClosed.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem btnChangeCustomer;

        #endregion
    }
}
