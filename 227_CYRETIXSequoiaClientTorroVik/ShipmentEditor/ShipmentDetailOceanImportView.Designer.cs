namespace CYRETIX.Sequoia.Client.TorroVik.ShipmentEditor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor;
    using CYRETIX.Sequoia.Composite.WinForms.Views;
    using CYRETIX.Sequoia.Controls.WinForms;
    using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
    using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
    using CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Repository;
    using FensaFen.Persistence;
    using FensaFen.UI;
    using FensaFen.UI.WinForms;

    /// <summary>
    /// Shipment detail view for IMPORT OCEAN shipments
    /// </summary>
    public class ShipmentDetailOceanImportView : UserControl,
                                              IShipmentDetailView,
                                              INotifyWindowClosed,
                                              IDisplayShipmentContainerList
    {
        private bool m_InfoPanelShown;
        private IShipmentDetailViewPresenter m_Presenter;
        private Infrastructure.DevForce.Services.IPersistenceController m_PersistenceController;
        private IContainer components;
        private TableLayoutPanel tlpControls;
        private TextboxCore txtMasterAwb;
        private TextboxCore txtHouseAwb;
        private TextboxCore txtVoyage;
        private LabelControl lblDate;
        private LabelControl lblDestination;
        private LabelControl lblPackages;
        private LabelControl lblGoodsDescription;
        private TextboxCore txtPackages;
        private TextboxCore txtGwt;
        private LabelControl lblGwt;
        private EntityLookupControl elcDestination;
        private EntityLookupControl elcCarrier;
        private AccountEditView aceConsignor;
        private AccountEditView aceConsignee;
        private ControlBindingManager cbmShipment;
        private LabelControl lblReference;
        private DataBoundLabel dblShipmentReference;
        private DataBoundLabel dblShipmentType;
        private DateEdit deDate;
        private EntityLookupControl elcOrigin;
        private LookUpEdit lueCategory;
        private LabelControl lblCategory;
        private LabelControl lblMasterAwb;
        private LabelControl lblHouseAwb;
        private LabelControl lblCarrier;
        private LabelControl lblFlight;
        private LabelControl lblOrigin;
        private Panel pnlShipmentKeyInfo;
        private MemoEdit memGoodsDescription;
        private RegExMaskExtenderProvider regExProvider;
        private HyperLinkEdit hypShipmentReference;
        private LabelControl lblVessel;
        private TextboxCore txtVessel;
        private LabelControl lblConsignor;
        private LabelControl lblConsignee;
        private Panel pnlContainers;
        private Panel panel1;
        private DataBoundLabel dblShipmentStatus;
        private DataBoundLabel dblShipmentStatusDate;
        //--------------------------------------------------------------------------------
        //        Properties
        //--------------------------------------------------------------------------------
        /// <summary>
        /// Get and set the Presenter for this view.
        /// </summary>
        public IShipmentDetailViewPresenter Presenter
        {
            get { return this.m_Presenter;}
            set
            {
                this.m_Presenter = value;
                this.OnPresenterSet();
            }
        }
        //--------------------------------------------------------------------------------
        //        Contructors
        //--------------------------------------------------------------------------------
        /// <summary>
        /// Constructs an instance of <see cref="ShipmentDetailOceanImportView" />
        /// </summary>
        public ShipmentDetailOceanImportView()
        {
            this.InitializeComponent();
            this.SetCustomBindings();
        }
        //--------------------------------------------------------------------------------
        //        Public methods
        //--------------------------------------------------------------------------------
        /// <summary>
        /// Called when the presenter is set.
        /// </summary>
        public void OnPresenterSet()
        {
            LookupControlShowLookupCommandBinder.Bind(this.Presenter.LookupCarrierCommand, this.elcCarrier);
            LookupControlShowLookupCommandBinder.Bind(this.Presenter.LookupOriginPortCommand, this.elcOrigin);
            LookupControlShowLookupCommandBinder.Bind(this.Presenter.LookupDestinationPortCommand, this.elcDestination);
        }
        //--------------------------------------------------------------------------------
        //        Private methods
        //--------------------------------------------------------------------------------
        private void SetCustomBindings()
        {
            var descriptors = EntityPropertyDescriptors.Shipment;

            this.AddNewControlBindingDescriptor(this.elcOrigin, descriptors.Origin.Name);
            this.AddNewControlBindingDescriptor(this.elcDestination, descriptors.Destination.Name);
            this.AddNewControlBindingDescriptor(this.elcCarrier, descriptors.OceanCarrier.Name);
        }

        private void AddNewControlBindingDescriptor(Control control, string propertyPath)
        {
            this.cbmShipment.Descriptors.Add(new ControlBindingDescriptor(control,
                                                                     typeof(Shipment),
                                                                     propertyPath));
        }

        /// <summary>
        /// Set the BindingSource and the PersistenceController that this view will be operating with
        /// </summary>
        /// <param name="mainBindingSource">Instance of <see cref="BindingSource"/></param>
        /// <param name="persistenceController">Instance of <see cref="Services.IPersistenceController"/></param>
        public void SetBindingSource(BindingSource mainBindingSource,
                                     Infrastructure.DevForce.Services.IPersistenceController persistenceController)
        {
            this.cbmShipment.BindingSource = mainBindingSource;
            this.m_PersistenceController = persistenceController;

            //hook up the account edit control with the view
            this.aceConsignor.Presenter.SetAccount(((Shipment)this.cbmShipment.BindingSource.Current).Consignor, this.m_PersistenceController);
            this.aceConsignee.Presenter.SetAccount(((Shipment)this.cbmShipment.BindingSource.Current).Consignee, this.m_PersistenceController);
        }

        /// <summary>
        /// COnfigure any user controls that may need configuring
        /// </summary>
        /// <param name="unityContainer">Instance of <see cref="IUnityContainer"/></param>
        /// <param name="persistenceController">Instance of <see cref="Services.IPersistenceController"/></param>
        public void ConfigureUserControls(Microsoft.Practices.Unity.IUnityContainer unityContainer,
                                          Infrastructure.DevForce.Services.IPersistenceController persistenceController)
        {
            this.aceConsignor.Presenter.Configure(unityContainer, persistenceController);
            this.aceConsignee.Presenter.Configure(unityContainer, persistenceController);
            this.aceConsignor.Presenter.AccountChanged += this.ConsignorChanged;
            this.aceConsignee.Presenter.AccountChanged += this.ConsigneeChanged;
        }

        private void ConsignorChanged(object sender, CYRETIX.Common.EventArgs<Account> e)
        {
            if (e.Data == null)
            {
                return;
            }

            ((Shipment)this.cbmShipment.BindingSource.Current).Consignor = e.Data;
        }

        private void ConsigneeChanged(object sender, CYRETIX.Common.EventArgs<Account> e)
        {
            if (e.Data == null)
            {
                return;
            }

            ((Shipment)this.cbmShipment.BindingSource.Current).Consignee = e.Data;
        }

        /// <summary>
        /// Show the shipment reference as a hyperlink for drilling down (eg, for booking)
        /// If already a hyperlink, then nothing happens
        /// </summary>
        public void ShowReferenceAsHyperLink(string reference)
        {
            this.SuspendLayout();

            this.dblShipmentReference.Visible = false;
            this.hypShipmentReference.Visible = true;
            this.hypShipmentReference.Enabled = true;
            this.hypShipmentReference.BringToFront();

            this.hypShipmentReference.EditValue = reference;
            this.hypShipmentReference.TabStop = true;
            this.hypShipmentReference.TabIndex = this.dblShipmentReference.TabIndex;
            // but we don't want to block the root shipment, so unset the binding here
            HyperLinkOpenLinkCommandBinder.Bind(this.Presenter.OpenShipmentCommand, this.hypShipmentReference);
            var descriptor = this.cbmShipment.Descriptors.Get(this.dblShipmentReference);
            if (descriptor != null)
            {
                this.cbmShipment.Descriptors.Remove(descriptor);
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Hide the bound control that displays the shipment type
        /// </summary>
        public void HideShipmentType()
        {
            this.dblShipmentType.Visible = false;
        }

        /// <summary>
        /// Show a hyperlink linking to the consolidation specified
        /// </summary>
        public void ShowConsolidationLink(string consolidationReference)
        {
        }

        private void OnTxtMasterAwbValidating(object sender, CancelEventArgs e)
        {
            e.Cancel = !Presenter.ValidateMasterCheckDigit(this.txtMasterAwb.Text);
        }

        private void OnConsignorLabelClick(object sender, EventArgs e)
        {
            this.Presenter.ViewConsignorCommand.Execute(null);
        }

        private void OnConsigneeLabelClick(object sender, EventArgs e)
        {
            this.Presenter.ViewConsigneeCommand.Execute(null);
        }

        /// <summary>
        /// Set the view so that it can't be edited
        /// </summary>
        public void SetReadOnly()
        {
            SetControlsReadonly(this.Controls);
        }

        private static void SetControlsReadonly(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (control is ContainerControl)
                {
                    SetControlsReadonly((control as ContainerControl).Controls);
                }
                if (control is TableLayoutPanel)
                {
                    SetControlsReadonly((control as TableLayoutPanel).Controls);
                }
                if (control is Panel)
                {
                    SetControlsReadonly((control as Panel).Controls);
                }

                //this code relies on the special "ReadOnly" properties that the special lookup controls have
                //otherwise, it's just disabled
                if (control is HyperLinkEdit)
                {
                }
                else if (control is EntityLookupControl)
                {
                    ((EntityLookupControl)control).ReadOnly = true;
                }
                else if (control is AccountEditView)
                {
                    ((AccountEditView)control).ReadOnly = true;
                }
                else
                {
                    if (control is LookUpEdit)
                    {
                        //lookup edits have a pair of buttons, disable both
                        foreach (EditorButton eb in ((RepositoryItemButtonEdit)(((LookUpEdit)control).Properties)).Buttons)
                        {
                            eb.Enabled = false;
                        }
                    }

                    if (control is BaseEdit)
                    {
                        ((BaseEdit)control).Properties.ReadOnly = true;
                        ((BaseEdit)control).TabStop = false;
                    }
                    if (control is ButtonEdit)
                    {
                        foreach (EditorButton eb in ((ButtonEdit)control).Properties.Buttons)
                        {
                            eb.Enabled = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Display the key information - mainly the shipment reference and the type
        /// </summary>
        public void SetupKeyInformation()
        {
            if (this.m_InfoPanelShown)
            {
                return;
            }

            this.SuspendLayout();

            this.m_InfoPanelShown = true;

            this.pnlShipmentKeyInfo.BackColor = Color.White;
            this.lblReference.ForeColor = Color.DimGray;
            this.Height += 15;
            this.pnlShipmentKeyInfo.Top = 10;
            this.pnlShipmentKeyInfo.Height += 15; 
            this.tlpControls.Top = this.pnlShipmentKeyInfo.Height + 15; 
            this.pnlShipmentKeyInfo.BorderStyle = BorderStyle.FixedSingle;
            
            this.ResumeLayout();
        }

        /// <summary>
        /// Applies the listbuilder, so picklists are created
        /// </summary>
        /// <param name="listBuilder">instance of <see cref="Services.IListBuilder"/></param>
        public void ApplyListBuilder(Infrastructure.DevForce.Services.IListBuilder listBuilder)
        {
            listBuilder.BuildList(this.cbmShipment);
        }

        /// <summary>
        /// Toggle visibility of consolidation link
        /// </summary>
        /// <param name="show">true to show, false to hide</param>
        public void ToggleConsolidationHyperLink(bool show)
        {
        }

        /// <summary>
        /// Set the view so that house control is off
        /// </summary>
        /// <param name="enabled">true to enable, false to disable</param>
        public void SetHouseEnabled(bool enabled)
        {
        }

        /// <summary>
        /// Set the view so that master control is off
        /// </summary>
        /// <param name="enabled">true to enable, false to disable</param>
        public void SetMasterEnabled(bool enabled)
        {
        }

        /// <summary>
        /// Set whether the MUCR should be editable
        /// </summary>
        /// <param name="readOnly">Whether to mark as read only</param>
        public void SetMucrReadOnly(bool readOnly)
        {
            
        }

        /// <summary>
        /// Enable or disable the controls in this view that may need to be disabled due to the returns being finalised
        /// </summary>
        /// <param name="finalised">true to set as finalised</param>
        public void SetControlsFinalised(bool finalised)
        {
        }

        /// <summary>
        /// Host the container list within this view
        /// </summary>
        /// <param name="containersControl">Instance of container list control</param>
        public void HostContainers(object containersControl)
        {
            Control control = containersControl as Control;
            if (control == null)
            {
                return;
            }

            this.SuspendLayout();

            this.pnlContainers.Controls.Clear();
            this.pnlContainers.Controls.Add(control);
            control.Dock = DockStyle.Fill;
            this.ResumeLayout();
        }
        /// <summary>
        /// Called by the host when it is closed
        /// </summary>
        public void HostClosed()
        {
            this.aceConsignor.Presenter.AccountChanged -= this.ConsignorChanged;
            this.aceConsignee.Presenter.AccountChanged -= this.ConsigneeChanged;
            this.cbmShipment.BindingSource = null;
            this.aceConsignee.Presenter.HostClosed();
            this.aceConsignor.Presenter.HostClosed();
            this.m_PersistenceController = null;
        }

        ///<summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.ListConverter listConverter1 = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.ShipmentCategory), FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.NumericRangeConverter numericRangeConverter1 = new FensaFen.UI.NumericRangeConverter(typeof(Nullable<double>), FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.DefaultConverter defaultConverter3 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadWrite);
            this.tlpControls = new System.Windows.Forms.TableLayoutPanel();
            this.lueCategory = new DevExpress.XtraEditors.LookUpEdit();
            this.lblCategory = new DevExpress.XtraEditors.LabelControl();
            this.lblMasterAwb = new DevExpress.XtraEditors.LabelControl();
            this.lblHouseAwb = new DevExpress.XtraEditors.LabelControl();
            this.lblCarrier = new DevExpress.XtraEditors.LabelControl();
            this.txtMasterAwb = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtHouseAwb = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.elcCarrier = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.aceConsignee = new CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView();
            this.aceConsignor = new CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView();
            this.lblGoodsDescription = new DevExpress.XtraEditors.LabelControl();
            this.memGoodsDescription = new DevExpress.XtraEditors.MemoEdit();
            this.lblPackages = new DevExpress.XtraEditors.LabelControl();
            this.txtPackages = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblGwt = new DevExpress.XtraEditors.LabelControl();
            this.txtGwt = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblDestination = new DevExpress.XtraEditors.LabelControl();
            this.elcDestination = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.lblOrigin = new DevExpress.XtraEditors.LabelControl();
            this.elcOrigin = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.lblFlight = new DevExpress.XtraEditors.LabelControl();
            this.txtVoyage = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblDate = new DevExpress.XtraEditors.LabelControl();
            this.deDate = new DevExpress.XtraEditors.DateEdit();
            this.lblVessel = new DevExpress.XtraEditors.LabelControl();
            this.txtVessel = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblConsignor = new DevExpress.XtraEditors.LabelControl();
            this.lblConsignee = new DevExpress.XtraEditors.LabelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dblShipmentStatusDate = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblShipmentStatus = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.pnlContainers = new System.Windows.Forms.Panel();
            this.lblReference = new DevExpress.XtraEditors.LabelControl();
            this.cbmShipment = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.dblShipmentReference = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblShipmentType = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.pnlShipmentKeyInfo = new System.Windows.Forms.Panel();
            this.hypShipmentReference = new DevExpress.XtraEditors.HyperLinkEdit();
            this.regExProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.tlpControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMasterAwb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouseAwb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memGoodsDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPackages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGwt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoyage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVessel.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentStatusDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmShipment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentType.Properties)).BeginInit();
            this.pnlShipmentKeyInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hypShipmentReference.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpControls
            // 
            this.tlpControls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.ColumnCount = 12;
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tlpControls.Controls.Add(this.lueCategory, 1, 0);
            this.tlpControls.Controls.Add(this.lblCategory, 0, 0);
            this.tlpControls.Controls.Add(this.lblMasterAwb, 0, 1);
            this.tlpControls.Controls.Add(this.lblHouseAwb, 0, 2);
            this.tlpControls.Controls.Add(this.lblCarrier, 0, 3);
            this.tlpControls.Controls.Add(this.txtMasterAwb, 1, 1);
            this.tlpControls.Controls.Add(this.txtHouseAwb, 1, 2);
            this.tlpControls.Controls.Add(this.elcCarrier, 1, 3);
            this.tlpControls.Controls.Add(this.aceConsignee, 1, 7);
            this.tlpControls.Controls.Add(this.aceConsignor, 1, 6);
            this.tlpControls.Controls.Add(this.lblGoodsDescription, 4, 3);
            this.tlpControls.Controls.Add(this.memGoodsDescription, 5, 3);
            this.tlpControls.Controls.Add(this.lblPackages, 4, 2);
            this.tlpControls.Controls.Add(this.txtPackages, 5, 2);
            this.tlpControls.Controls.Add(this.lblGwt, 6, 2);
            this.tlpControls.Controls.Add(this.txtGwt, 7, 2);
            this.tlpControls.Controls.Add(this.lblDestination, 4, 1);
            this.tlpControls.Controls.Add(this.elcDestination, 5, 1);
            this.tlpControls.Controls.Add(this.lblOrigin, 4, 0);
            this.tlpControls.Controls.Add(this.elcOrigin, 5, 0);
            this.tlpControls.Controls.Add(this.lblFlight, 0, 5);
            this.tlpControls.Controls.Add(this.txtVoyage, 1, 5);
            this.tlpControls.Controls.Add(this.lblDate, 2, 5);
            this.tlpControls.Controls.Add(this.deDate, 3, 5);
            this.tlpControls.Controls.Add(this.lblVessel, 0, 4);
            this.tlpControls.Controls.Add(this.txtVessel, 1, 4);
            this.tlpControls.Controls.Add(this.lblConsignor, 0, 6);
            this.tlpControls.Controls.Add(this.lblConsignee, 0, 7);
            this.tlpControls.Controls.Add(this.panel1, 9, 0);
            this.tlpControls.Controls.Add(this.pnlContainers, 9, 2);
            this.tlpControls.Location = new System.Drawing.Point(0, 46);
            this.tlpControls.Name = "tlpControls";
            this.tlpControls.RowCount = 9;
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpControls.Size = new System.Drawing.Size(734, 217);
            this.tlpControls.TabIndex = 1;
            // 
            // lueCategory
            // 
            this.lueCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.lueCategory, 3);
            this.lueCategory.Location = new System.Drawing.Point(77, 3);
            this.lueCategory.Name = "lueCategory";
            this.lueCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueCategory.Properties.ShowFooter = false;
            this.lueCategory.Size = new System.Drawing.Size(157, 20);
            this.lueCategory.TabIndex = 1;
            // 
            // lblCategory
            // 
            this.lblCategory.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCategory.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblCategory.Location = new System.Drawing.Point(22, 7);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(49, 13);
            this.lblCategory.TabIndex = 0;
            this.lblCategory.Text = "Category:";
            // 
            // lblMasterAwb
            // 
            this.lblMasterAwb.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMasterAwb.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblMasterAwb.Location = new System.Drawing.Point(16, 34);
            this.lblMasterAwb.Name = "lblMasterAwb";
            this.lblMasterAwb.Size = new System.Drawing.Size(55, 13);
            this.lblMasterAwb.TabIndex = 2;
            this.lblMasterAwb.Text = "Master B/L:";
            // 
            // lblHouseAwb
            // 
            this.lblHouseAwb.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblHouseAwb.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblHouseAwb.Location = new System.Drawing.Point(19, 61);
            this.lblHouseAwb.Name = "lblHouseAwb";
            this.lblHouseAwb.Size = new System.Drawing.Size(52, 13);
            this.lblHouseAwb.TabIndex = 4;
            this.lblHouseAwb.Text = "House B/L:";
            // 
            // lblCarrier
            // 
            this.lblCarrier.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCarrier.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCarrier.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblCarrier.Location = new System.Drawing.Point(19, 88);
            this.lblCarrier.Name = "lblCarrier";
            this.lblCarrier.Size = new System.Drawing.Size(52, 13);
            this.lblCarrier.TabIndex = 6;
            this.lblCarrier.Text = "Carrier:";
            // 
            // txtMasterAwb
            // 
            this.txtMasterAwb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.txtMasterAwb, 3);
            this.txtMasterAwb.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,25}";
            this.txtMasterAwb.Location = new System.Drawing.Point(77, 30);
            this.txtMasterAwb.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMasterAwb.Name = "txtMasterAwb";
            this.txtMasterAwb.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,25}";
            this.txtMasterAwb.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMasterAwb.Properties.Mask.ShowPlaceHolders = false;
            this.txtMasterAwb.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtMasterAwb.Properties.MaxLength = 25;
            this.regExProvider.SetRegExMask(this.txtMasterAwb, "BillOfLading");
            this.txtMasterAwb.SelectAllOnEnter = false;
            this.txtMasterAwb.ShowPlaceHolders = false;
            this.txtMasterAwb.Size = new System.Drawing.Size(157, 20);
            this.txtMasterAwb.TabIndex = 3;
            this.txtMasterAwb.TextBehavior.CueBannerText = null;
            this.txtMasterAwb.UseMaskAsDisplayFormat = true;
            this.txtMasterAwb.Validating += new System.ComponentModel.CancelEventHandler(this.OnTxtMasterAwbValidating);
            // 
            // txtHouseAwb
            // 
            this.txtHouseAwb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.txtHouseAwb, 3);
            this.txtHouseAwb.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,25}";
            this.txtHouseAwb.Location = new System.Drawing.Point(77, 57);
            this.txtHouseAwb.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtHouseAwb.Name = "txtHouseAwb";
            this.txtHouseAwb.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,25}";
            this.txtHouseAwb.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtHouseAwb.Properties.Mask.ShowPlaceHolders = false;
            this.txtHouseAwb.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtHouseAwb.Properties.MaxLength = 25;
            this.regExProvider.SetRegExMask(this.txtHouseAwb, "BillOfLading");
            this.txtHouseAwb.SelectAllOnEnter = false;
            this.txtHouseAwb.ShowPlaceHolders = false;
            this.txtHouseAwb.Size = new System.Drawing.Size(157, 20);
            this.txtHouseAwb.TabIndex = 5;
            this.txtHouseAwb.TextBehavior.CueBannerText = null;
            this.txtHouseAwb.UseMaskAsDisplayFormat = true;
            // 
            // elcCarrier
            // 
            this.elcCarrier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.elcCarrier.BackColor = System.Drawing.Color.Transparent;
            this.tlpControls.SetColumnSpan(this.elcCarrier, 3);
            this.elcCarrier.CustomErrorText = null;
            this.elcCarrier.DataSource = null;
            this.elcCarrier.Location = new System.Drawing.Point(77, 84);
            this.elcCarrier.LookupDescriptor = "Ocean Carrier";
            this.elcCarrier.LookupQuery = null;
            this.elcCarrier.MaxLength = 3;
            this.elcCarrier.Name = "elcCarrier";
            this.elcCarrier.ReadOnly = false;
            this.elcCarrier.Size = new System.Drawing.Size(157, 20);
            this.elcCarrier.TabIndex = 7;
            // 
            // aceConsignee
            // 
            this.aceConsignee.AddToCrmVisible = false;
            this.aceConsignee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.aceConsignee, 3);
            this.aceConsignee.Location = new System.Drawing.Point(77, 192);
            this.aceConsignee.Name = "aceConsignee";
            this.aceConsignee.ReadOnly = false;
            this.aceConsignee.ShowPopupAfterAccountSearchedFailure = false;
            this.aceConsignee.Size = new System.Drawing.Size(157, 21);
            this.aceConsignee.TabIndex = 17;
            // 
            // aceConsignor
            // 
            this.aceConsignor.AddToCrmVisible = false;
            this.aceConsignor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.aceConsignor, 3);
            this.aceConsignor.Location = new System.Drawing.Point(77, 165);
            this.aceConsignor.Name = "aceConsignor";
            this.aceConsignor.ReadOnly = false;
            this.aceConsignor.ShowPopupAfterAccountSearchedFailure = false;
            this.aceConsignor.Size = new System.Drawing.Size(157, 21);
            this.aceConsignor.TabIndex = 15;
            // 
            // lblGoodsDescription
            // 
            this.lblGoodsDescription.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGoodsDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGoodsDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblGoodsDescription.Location = new System.Drawing.Point(242, 88);
            this.lblGoodsDescription.Name = "lblGoodsDescription";
            this.lblGoodsDescription.Size = new System.Drawing.Size(49, 13);
            this.lblGoodsDescription.TabIndex = 26;
            this.lblGoodsDescription.Text = "Goods:";
            // 
            // memGoodsDescription
            // 
            this.memGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.memGoodsDescription, 4);
            this.memGoodsDescription.Location = new System.Drawing.Point(297, 84);
            this.memGoodsDescription.Name = "memGoodsDescription";
            this.memGoodsDescription.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tlpControls.SetRowSpan(this.memGoodsDescription, 2);
            this.memGoodsDescription.Size = new System.Drawing.Size(188, 48);
            this.memGoodsDescription.TabIndex = 27;
            // 
            // lblPackages
            // 
            this.lblPackages.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPackages.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPackages.Location = new System.Drawing.Point(242, 61);
            this.lblPackages.Name = "lblPackages";
            this.lblPackages.Size = new System.Drawing.Size(49, 13);
            this.lblPackages.TabIndex = 22;
            this.lblPackages.Text = "Packages:";
            // 
            // txtPackages
            // 
            this.txtPackages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPackages.EditMask = "[0-9]{1,5}";
            this.txtPackages.Location = new System.Drawing.Point(297, 57);
            this.txtPackages.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPackages.Name = "txtPackages";
            this.txtPackages.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPackages.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPackages.Properties.Mask.EditMask = "[0-9]{1,5}";
            this.txtPackages.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPackages.Properties.Mask.ShowPlaceHolders = false;
            this.txtPackages.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.txtPackages, "JobPackages");
            this.txtPackages.SelectAllOnEnter = false;
            this.txtPackages.ShowPlaceHolders = false;
            this.txtPackages.Size = new System.Drawing.Size(50, 20);
            this.txtPackages.TabIndex = 23;
            this.txtPackages.TextBehavior.CueBannerText = null;
            this.txtPackages.UseMaskAsDisplayFormat = true;
            // 
            // lblGwt
            // 
            this.lblGwt.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGwt.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGwt.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblGwt.Location = new System.Drawing.Point(353, 61);
            this.lblGwt.Name = "lblGwt";
            this.lblGwt.Size = new System.Drawing.Size(31, 13);
            this.lblGwt.TabIndex = 24;
            this.lblGwt.Text = "GWT:";
            // 
            // txtGwt
            // 
            this.txtGwt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.txtGwt, 2);
            this.txtGwt.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtGwt.Location = new System.Drawing.Point(390, 57);
            this.txtGwt.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGwt.Name = "txtGwt";
            this.txtGwt.Properties.Appearance.Options.UseTextOptions = true;
            this.txtGwt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGwt.Properties.Mask.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtGwt.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGwt.Properties.Mask.ShowPlaceHolders = false;
            this.txtGwt.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.txtGwt, "JobGrossWeight");
            this.txtGwt.SelectAllOnEnter = false;
            this.txtGwt.ShowPlaceHolders = false;
            this.txtGwt.Size = new System.Drawing.Size(95, 20);
            this.txtGwt.TabIndex = 25;
            this.txtGwt.TextBehavior.CueBannerText = null;
            this.txtGwt.UseMaskAsDisplayFormat = true;
            // 
            // lblDestination
            // 
            this.lblDestination.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDestination.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDestination.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDestination.Location = new System.Drawing.Point(240, 34);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(51, 13);
            this.lblDestination.TabIndex = 20;
            this.lblDestination.Text = "Dest:";
            // 
            // elcDestination
            // 
            this.elcDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcDestination.BackColor = System.Drawing.Color.Transparent;
            this.tlpControls.SetColumnSpan(this.elcDestination, 4);
            this.elcDestination.CustomErrorText = null;
            this.elcDestination.DataSource = null;
            this.elcDestination.Location = new System.Drawing.Point(297, 30);
            this.elcDestination.LookupDescriptor = "Ocean Port Code";
            this.elcDestination.LookupQuery = null;
            this.elcDestination.MaxLength = 5;
            this.elcDestination.Name = "elcDestination";
            this.elcDestination.ReadOnly = false;
            this.elcDestination.Size = new System.Drawing.Size(188, 20);
            this.elcDestination.TabIndex = 21;
            // 
            // lblOrigin
            // 
            this.lblOrigin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrigin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblOrigin.Location = new System.Drawing.Point(259, 7);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Size = new System.Drawing.Size(32, 13);
            this.lblOrigin.TabIndex = 18;
            this.lblOrigin.Text = "Origin:";
            // 
            // elcOrigin
            // 
            this.elcOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcOrigin.BackColor = System.Drawing.Color.Transparent;
            this.tlpControls.SetColumnSpan(this.elcOrigin, 4);
            this.elcOrigin.CustomErrorText = null;
            this.elcOrigin.DataSource = null;
            this.elcOrigin.Location = new System.Drawing.Point(297, 3);
            this.elcOrigin.LookupDescriptor = "Ocean Port Code";
            this.elcOrigin.LookupQuery = null;
            this.elcOrigin.MaxLength = 5;
            this.elcOrigin.Name = "elcOrigin";
            this.elcOrigin.ReadOnly = false;
            this.elcOrigin.Size = new System.Drawing.Size(188, 20);
            this.elcOrigin.TabIndex = 19;
            // 
            // lblFlight
            // 
            this.lblFlight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFlight.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblFlight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblFlight.Location = new System.Drawing.Point(19, 142);
            this.lblFlight.Name = "lblFlight";
            this.lblFlight.Size = new System.Drawing.Size(52, 13);
            this.lblFlight.TabIndex = 10;
            this.lblFlight.Text = "Voyage:";
            // 
            // txtVoyage
            // 
            this.txtVoyage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVoyage.EditMask = "[A-Z0-9 ]{0,35}";
            this.txtVoyage.Location = new System.Drawing.Point(77, 138);
            this.txtVoyage.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtVoyage.Name = "txtVoyage";
            this.txtVoyage.Properties.Mask.EditMask = "[A-Z0-9 ]{0,35}";
            this.txtVoyage.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtVoyage.Properties.Mask.ShowPlaceHolders = false;
            this.txtVoyage.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.txtVoyage, "AlphaNumericUpper35WithSpace");
            this.txtVoyage.SelectAllOnEnter = true;
            this.txtVoyage.ShowPlaceHolders = false;
            this.txtVoyage.Size = new System.Drawing.Size(39, 20);
            this.txtVoyage.TabIndex = 11;
            this.txtVoyage.TextBehavior.CueBannerText = null;
            this.txtVoyage.TextBehavior.SelectAllOnEnter = true;
            this.txtVoyage.UseMaskAsDisplayFormat = true;
            // 
            // lblDate
            // 
            this.lblDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDate.Location = new System.Drawing.Point(122, 142);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(25, 13);
            this.lblDate.TabIndex = 12;
            this.lblDate.Text = "Date:";
            // 
            // deDate
            // 
            this.deDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.deDate.EditValue = null;
            this.deDate.Location = new System.Drawing.Point(153, 138);
            this.deDate.Name = "deDate";
            this.deDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deDate.Size = new System.Drawing.Size(81, 20);
            this.deDate.TabIndex = 13;
            // 
            // lblVessel
            // 
            this.lblVessel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblVessel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblVessel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblVessel.Location = new System.Drawing.Point(19, 115);
            this.lblVessel.Name = "lblVessel";
            this.lblVessel.Size = new System.Drawing.Size(52, 13);
            this.lblVessel.TabIndex = 8;
            this.lblVessel.Text = "Vessel:";
            // 
            // txtVessel
            // 
            this.txtVessel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.txtVessel, 3);
            this.txtVessel.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtVessel.Location = new System.Drawing.Point(77, 111);
            this.txtVessel.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtVessel.Name = "txtVessel";
            this.txtVessel.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtVessel.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtVessel.Properties.Mask.ShowPlaceHolders = false;
            this.txtVessel.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.txtVessel, "EdiFactB35Text");
            this.txtVessel.SelectAllOnEnter = false;
            this.txtVessel.ShowPlaceHolders = false;
            this.txtVessel.Size = new System.Drawing.Size(157, 20);
            this.txtVessel.TabIndex = 9;
            this.txtVessel.TextBehavior.CueBannerText = null;
            this.txtVessel.UseMaskAsDisplayFormat = true;
            // 
            // lblConsignor
            // 
            this.lblConsignor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConsignor.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblConsignor.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblConsignor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConsignor.Location = new System.Drawing.Point(19, 169);
            this.lblConsignor.Name = "lblConsignor";
            this.lblConsignor.Size = new System.Drawing.Size(52, 13);
            this.lblConsignor.TabIndex = 28;
            this.lblConsignor.Text = "Consignor:";
            this.lblConsignor.Click += new System.EventHandler(this.OnConsignorLabelClick);
            // 
            // lblConsignee
            // 
            this.lblConsignee.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConsignee.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblConsignee.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblConsignee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConsignee.Location = new System.Drawing.Point(17, 196);
            this.lblConsignee.Name = "lblConsignee";
            this.lblConsignee.Size = new System.Drawing.Size(54, 13);
            this.lblConsignee.TabIndex = 29;
            this.lblConsignee.Text = "Consignee:";
            this.lblConsignee.Click += new System.EventHandler(this.OnConsigneeLabelClick);
            // 
            // panel1
            // 
            this.tlpControls.SetColumnSpan(this.panel1, 3);
            this.panel1.Controls.Add(this.dblShipmentStatusDate);
            this.panel1.Controls.Add(this.dblShipmentStatus);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(488, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.tlpControls.SetRowSpan(this.panel1, 2);
            this.panel1.Size = new System.Drawing.Size(246, 54);
            this.panel1.TabIndex = 36;
            // 
            // dblShipmentStatusDate
            // 
            this.dblShipmentStatusDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dblShipmentStatusDate.EditValue = "28/08/2009 12:12:35";
            this.dblShipmentStatusDate.Location = new System.Drawing.Point(1, 40);
            this.dblShipmentStatusDate.Margin = new System.Windows.Forms.Padding(0);
            this.dblShipmentStatusDate.Name = "dblShipmentStatusDate";
            this.dblShipmentStatusDate.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblShipmentStatusDate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.dblShipmentStatusDate.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.dblShipmentStatusDate.Properties.Appearance.Options.UseBackColor = true;
            this.dblShipmentStatusDate.Properties.Appearance.Options.UseFont = true;
            this.dblShipmentStatusDate.Properties.Appearance.Options.UseForeColor = true;
            this.dblShipmentStatusDate.Properties.Appearance.Options.UseTextOptions = true;
            this.dblShipmentStatusDate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblShipmentStatusDate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblShipmentStatusDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblShipmentStatusDate.Size = new System.Drawing.Size(245, 16);
            this.dblShipmentStatusDate.TabIndex = 2;
            this.dblShipmentStatusDate.TabStop = false;
            // 
            // dblShipmentStatus
            // 
            this.dblShipmentStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dblShipmentStatus.EditValue = "Shipment Created";
            this.dblShipmentStatus.Location = new System.Drawing.Point(1, 16);
            this.dblShipmentStatus.Margin = new System.Windows.Forms.Padding(0);
            this.dblShipmentStatus.Name = "dblShipmentStatus";
            this.dblShipmentStatus.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblShipmentStatus.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dblShipmentStatus.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.dblShipmentStatus.Properties.Appearance.Options.UseBackColor = true;
            this.dblShipmentStatus.Properties.Appearance.Options.UseFont = true;
            this.dblShipmentStatus.Properties.Appearance.Options.UseForeColor = true;
            this.dblShipmentStatus.Properties.Appearance.Options.UseTextOptions = true;
            this.dblShipmentStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblShipmentStatus.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.dblShipmentStatus.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.dblShipmentStatus.Properties.AppearanceDisabled.Options.UseFont = true;
            this.dblShipmentStatus.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.dblShipmentStatus.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.dblShipmentStatus.Properties.AppearanceFocused.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.dblShipmentStatus.Properties.AppearanceFocused.Options.UseFont = true;
            this.dblShipmentStatus.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.dblShipmentStatus.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.dblShipmentStatus.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.dblShipmentStatus.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.dblShipmentStatus.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.dblShipmentStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblShipmentStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblShipmentStatus.Size = new System.Drawing.Size(245, 24);
            this.dblShipmentStatus.TabIndex = 1;
            this.dblShipmentStatus.TabStop = false;
            // 
            // pnlContainers
            // 
            this.pnlContainers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlpControls.SetColumnSpan(this.pnlContainers, 2);
            this.pnlContainers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainers.Location = new System.Drawing.Point(491, 57);
            this.pnlContainers.Name = "pnlContainers";
            this.tlpControls.SetRowSpan(this.pnlContainers, 5);
            this.pnlContainers.Size = new System.Drawing.Size(182, 129);
            this.pnlContainers.TabIndex = 30;
            // 
            // lblReference
            // 
            this.lblReference.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblReference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblReference.Location = new System.Drawing.Point(6, 13);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(68, 13);
            this.lblReference.TabIndex = 0;
            this.lblReference.Text = "Shipment Ref:";
            // 
            // cbmShipment
            // 
            this.cbmShipment.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment);
            defaultConverter1.Editability = FensaFen.UI.Editability.ReadWrite;
            defaultConverter2.Editability = FensaFen.UI.Editability.ReadWrite;
            listConverter1.ListSource = null;
            numericRangeConverter1.FormatString = "n3";
            numericRangeConverter1.MaxValue = ((object)(99999999999.999D));
            numericRangeConverter1.MinValue = ((object)(0D));
            dateConverter1.Editability = FensaFen.UI.Editability.ReadWrite;
            dateConverter1.FormatString = "G";
            defaultConverter3.Editability = FensaFen.UI.Editability.ReadWrite;
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblShipmentReference, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "ShipmentReference", defaultConverter1));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblShipmentType, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "ShipmentType.Description", defaultConverter2));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtVoyage, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "Voyage"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueCategory, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "ShipmentCategory", listConverter1));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPackages, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "Packages"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtGwt, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "GrossWeight", numericRangeConverter1));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.deDate, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "ShipmentDate"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.memGoodsDescription, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "GoodsDescription"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMasterAwb, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "Master"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtHouseAwb, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "House"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtVessel, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "Vessel"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblShipmentStatusDate, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "ShipmentStateDateTime", dateConverter1));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblShipmentStatus, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "ShipmentState.Description", defaultConverter3));
            // 
            // dblShipmentReference
            // 
            this.dblShipmentReference.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dblShipmentReference.EditValue = "SHIPMENT REFERENCE";
            this.dblShipmentReference.Location = new System.Drawing.Point(76, 7);
            this.dblShipmentReference.Margin = new System.Windows.Forms.Padding(0);
            this.dblShipmentReference.Name = "dblShipmentReference";
            this.dblShipmentReference.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblShipmentReference.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dblShipmentReference.Properties.Appearance.Options.UseBackColor = true;
            this.dblShipmentReference.Properties.Appearance.Options.UseFont = true;
            this.dblShipmentReference.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblShipmentReference.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblShipmentReference.Size = new System.Drawing.Size(221, 24);
            this.dblShipmentReference.TabIndex = 1;
            this.dblShipmentReference.TabStop = false;
            // 
            // dblShipmentType
            // 
            this.dblShipmentType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.dblShipmentType.EditValue = "SHIPMENT TYPE";
            this.dblShipmentType.Location = new System.Drawing.Point(506, 4);
            this.dblShipmentType.Margin = new System.Windows.Forms.Padding(0);
            this.dblShipmentType.Name = "dblShipmentType";
            this.dblShipmentType.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblShipmentType.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dblShipmentType.Properties.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.dblShipmentType.Properties.Appearance.Options.UseBackColor = true;
            this.dblShipmentType.Properties.Appearance.Options.UseFont = true;
            this.dblShipmentType.Properties.Appearance.Options.UseForeColor = true;
            this.dblShipmentType.Properties.Appearance.Options.UseTextOptions = true;
            this.dblShipmentType.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblShipmentType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblShipmentType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblShipmentType.Size = new System.Drawing.Size(223, 33);
            this.dblShipmentType.TabIndex = 2;
            this.dblShipmentType.TabStop = false;
            // 
            // pnlShipmentKeyInfo
            // 
            this.pnlShipmentKeyInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlShipmentKeyInfo.Controls.Add(this.dblShipmentType);
            this.pnlShipmentKeyInfo.Controls.Add(this.lblReference);
            this.pnlShipmentKeyInfo.Controls.Add(this.dblShipmentReference);
            this.pnlShipmentKeyInfo.Controls.Add(this.hypShipmentReference);
            this.pnlShipmentKeyInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlShipmentKeyInfo.Name = "pnlShipmentKeyInfo";
            this.pnlShipmentKeyInfo.Size = new System.Drawing.Size(734, 39);
            this.pnlShipmentKeyInfo.TabIndex = 0;
            // 
            // hypShipmentReference
            // 
            this.hypShipmentReference.EditValue = "S10/A0001";
            this.hypShipmentReference.Enabled = false;
            this.hypShipmentReference.Location = new System.Drawing.Point(76, 3);
            this.hypShipmentReference.Name = "hypShipmentReference";
            this.hypShipmentReference.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hypShipmentReference.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Underline);
            this.hypShipmentReference.Properties.Appearance.Options.UseBackColor = true;
            this.hypShipmentReference.Properties.Appearance.Options.UseFont = true;
            this.hypShipmentReference.Properties.Appearance.Options.UseTextOptions = true;
            this.hypShipmentReference.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.hypShipmentReference.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hypShipmentReference.Size = new System.Drawing.Size(102, 24);
            this.hypShipmentReference.TabIndex = 3;
            this.hypShipmentReference.Visible = false;
            // 
            // ShipmentDetailOceanImportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlShipmentKeyInfo);
            this.Controls.Add(this.tlpControls);
            this.Name = "ShipmentDetailOceanImportView";
            this.Size = new System.Drawing.Size(734, 266);
            this.tlpControls.ResumeLayout(false);
            this.tlpControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMasterAwb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouseAwb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memGoodsDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPackages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGwt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoyage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVessel.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentStatusDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmShipment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentType.Properties)).EndInit();
            this.pnlShipmentKeyInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hypShipmentReference.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
