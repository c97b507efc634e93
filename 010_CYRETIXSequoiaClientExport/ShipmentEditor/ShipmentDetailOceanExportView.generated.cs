/*
 * Shows and edits the ocean export details of one Shipment. Most fields are bound through the
 * ControlBindingManager cbmShipment to the Current item of a BindingSource the host supplies; the
 * two account editors write their chosen accounts straight onto that Shipment. Setting Presenter
 * wires lookup, menu and hyperlink commands to it, and clicks on labels or menu items run the
 * presenter's commands. The host must call SetBindingSource and ConfigureUserControls once Current
 * holds a Shipment. It then uses the Set* and Show* methods to switch editability and layout, and
 * calls HostClosed to detach events and drop references.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using FensaFen.UI.WinForms;
using FensaFen.UI;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using DevExpress.XtraEditors.Repository;
namespace CYRETIX.Sequoia.Client.Export.ShipmentEditor {
    /// <summary>
    /// The interfaces let the shipment editor drive this view through its presenter, binding
    /// source, read-only switches, container hosting and close notification.
    /// </summary>
    public  class ShipmentDetailOceanExportView : System.Windows.Forms.UserControl, CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor.IShipmentDetailView, CYRETIX.Sequoia.Composite.WinForms.Views.INotifyWindowClosed, CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor.IDisplayShipmentContainerList {
        /// <summary>
        /// Holds the presenter under its ocean export interface, so the ocean-only commands are
        /// reachable; the Presenter property returns the same object under the base interface.
        /// </summary>
        private  CYRETIX.Sequoia.Client.Core.ShipmentEditor.IShipmentDetailOceanExportViewPresenter m_Presenter;
        /// <summary>
        /// Held from SetBindingSource so the account editors share the host's persistence
        /// controller; HostClosed sets it to null.
        /// </summary>
        private  CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services.IPersistenceController m_PersistenceController;
        /// <summary>
        /// Owns the binding manager, the bar manager and the popup menu, which were all constructed
        /// with it; Dispose releases them through it.
        /// </summary>
        private  System.ComponentModel.IContainer components;

        private  System.Windows.Forms.TableLayoutPanel tlpControls;
        private  CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtMasterAwb;
        private  CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtHouseAwb;
        private  CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtVoyage;
        private  DevExpress.XtraEditors.LabelControl lblDate;
        private  DevExpress.XtraEditors.LabelControl lblDestination;
        private  DevExpress.XtraEditors.LabelControl lblPackages;
        private  DevExpress.XtraEditors.LabelControl lblGoodsDescription;
        private  CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPackages;
        private  CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtGwt;
        private  DevExpress.XtraEditors.LabelControl lblGwt;
        private  CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcDestination;
        private  CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcCarrier;
        private  CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView aceConsignor;
        private  CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView aceConsignee;
        /// <summary>
        /// Maps controls to Shipment property paths: fifteen descriptors are set in
        /// InitializeComponent and three more in SetCustomBindings. Each descriptor's converter
        /// decides whether its control is editable.
        /// </summary>
        private  FensaFen.UI.WinForms.ControlBindingManager cbmShipment;
        private  DevExpress.XtraEditors.LabelControl lblReference;
        /// <summary>
        /// Bound to ShipmentReference through a read-only converter; ShowReferenceAsHyperLink hides
        /// it and shows hypShipmentReference in its place.
        /// </summary>
        private  CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblShipmentReference;
        private  DevExpress.XtraEditors.DateEdit deDate;
        private  CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcOrigin;
        private  DevExpress.XtraEditors.LookUpEdit lueCategory;
        private  DevExpress.XtraEditors.LabelControl lblCategory;
        private  DevExpress.XtraEditors.LabelControl lblMasterAwb;
        private  DevExpress.XtraEditors.LabelControl lblHouseAwb;
        private  DevExpress.XtraEditors.LabelControl lblCarrier;
        private  DevExpress.XtraEditors.LabelControl lblFlight;
        private  DevExpress.XtraEditors.LabelControl lblOrigin;
        private  DevExpress.XtraEditors.MemoEdit memGoodsDescription;
        private  CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExProvider;
        /// <summary>
        /// Starts hidden and disabled in the same spot as dblShipmentReference; it only becomes
        /// visible through ShowReferenceAsHyperLink.
        /// </summary>
        private  DevExpress.XtraEditors.HyperLinkEdit hypShipmentReference;
        private  DevExpress.XtraEditors.LabelControl lblVessel;
        private  CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtVessel;
        private  DevExpress.XtraEditors.LabelControl lblMucr;
        private  CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtMucr;
        private  DevExpress.XtraEditors.LabelControl lblConsolRef;
        private  DevExpress.XtraEditors.LabelControl lblMucrCloseDate;
        private  CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCloseMucrDateTime;
        private  CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblShipmentStatusDate;
        private  CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblShipmentStatus;
        private  DevExpress.XtraBars.BarManager bmrContextMenu;
        private  DevExpress.XtraBars.BarDockControl barDockControlTop;
        private  DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private  DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private  DevExpress.XtraBars.BarDockControl barDockControlRight;
        private  DevExpress.XtraBars.BarButtonItem btnOpenOceanExportDocumentation;
        private  DevExpress.XtraBars.PopupMenu mnuTaskContextMenu;
        private  DevExpress.XtraBars.BarButtonItem btnOpenHouseBillOfLadingLabel;
        private  System.Windows.Forms.Panel pnlShipmentReference;
        private  System.Windows.Forms.Panel pnlShipmentType;
        private  CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblShipmentType;
        private  System.Windows.Forms.Panel panel1;
        private  DevExpress.XtraEditors.LabelControl lblConsignor;
        private  DevExpress.XtraEditors.LabelControl lblConsignee;
        private  DevExpress.XtraEditors.LabelControl lblConsolidationReference;
        /// <summary>
        /// Filled at run time by HostContainers with whatever control the host supplies.
        /// </summary>
        private  System.Windows.Forms.Panel pnlContainers;

        public  CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor.IShipmentDetailViewPresenter Presenter {
            get {
                return m_Presenter;
            }
            set {
                // The setter requires a presenter that implements the ocean export interface. Any
                // other presenter leaves m_Presenter null, and OnPresenterSet then fails on its
                // first command lookup.
                m_Presenter = value as CYRETIX.Sequoia.Client.Core.ShipmentEditor.IShipmentDetailOceanExportViewPresenter;
                this.OnPresenterSet();
            }
        }


		/// <summary>
		/// InitializeComponent must run first, because it creates cbmShipment and the menu that the
		/// next two steps use.
		/// </summary>
		public ShipmentDetailOceanExportView()			
		{			
			//This call is required by the Windows.Forms Designer.			
			InitializeComponent();

            //Add any initialization after the InitializeComponent() call
            SetCustomBindings();
            // A right-click anywhere on this control opens the two-item task menu; OnPresenterSet
            // binds the items' commands.
            this.bmrContextMenu.SetPopupContextMenu(this, this.mnuTaskContextMenu);
		}
        /// <summary>
        /// Binds each lookup control's show-lookup action and each context menu button to a
        /// presenter command. It reads the lookup commands through the base interface and the
        /// documentation and label commands through m_Presenter.
        /// </summary>
        public  void OnPresenterSet() {
            CYRETIX.Sequoia.Controls.WinForms.CommandBinders.LookupControlShowLookupCommandBinder.Bind(this.Presenter.LookupCarrierCommand, this.elcCarrier);
            CYRETIX.Sequoia.Controls.WinForms.CommandBinders.LookupControlShowLookupCommandBinder.Bind(this.Presenter.LookupOriginPortCommand, this.elcOrigin);
            CYRETIX.Sequoia.Controls.WinForms.CommandBinders.LookupControlShowLookupCommandBinder.Bind(this.Presenter.LookupDestinationPortCommand, this.elcDestination);
            CYRETIX.Sequoia.Composite.WinForms.CommandBinders.BarItemClickedCommandBinder.Bind(this.m_Presenter.OpenOceanExportDocumentationCommand, this.btnOpenOceanExportDocumentation);
            CYRETIX.Sequoia.Composite.WinForms.CommandBinders.BarItemClickedCommandBinder.Bind(this.m_Presenter.OpenHouseBillOfLadingLabelCommand, this.btnOpenHouseBillOfLadingLabel);
        }
        /// <summary>
        /// Adds descriptors for the three lookup controls using names taken from the Shipment
        /// property descriptor rather than literal strings.
        /// </summary>
        private  void SetCustomBindings() {
            CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.ShipmentPropertyDescriptor shipmentPropertyDescriptor = CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors.Shipment;
            this.AddNewControlBindingDescriptor(this.elcOrigin, shipmentPropertyDescriptor.Origin.Name);
            this.AddNewControlBindingDescriptor(this.elcDestination, shipmentPropertyDescriptor.Destination.Name);
            this.AddNewControlBindingDescriptor(this.elcCarrier, shipmentPropertyDescriptor.OceanCarrier.Name);
        }
        private  void AddNewControlBindingDescriptor(System.Windows.Forms.Control control, string propertyPath) {
            // Each descriptor built here uses the constructor without a converter, unlike several
            // of those in InitializeComponent.
            this.cbmShipment.Descriptors.Add(new ControlBindingDescriptor(control, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), propertyPath));
        }
        /// <summary>
        /// Current must already be a Shipment: the cast throws if it is another type and fails if
        /// Current is null. The consignor and consignee editors are seeded from that Shipment with
        /// the same persistence controller.
        /// </summary>
        public  void SetBindingSource(BindingSource mainBindingSource, CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services.IPersistenceController persistenceController) {
            this.cbmShipment.BindingSource = mainBindingSource;
            this.m_PersistenceController = persistenceController;
            this.aceConsignor.Presenter.SetAccount(((CYRETIX.Sequoia.BusinessObjectModel.Shipment) (this.cbmShipment.BindingSource.Current)).Consignor, this.m_PersistenceController);
            this.aceConsignee.Presenter.SetAccount(((CYRETIX.Sequoia.BusinessObjectModel.Shipment) (this.cbmShipment.BindingSource.Current)).Consignee, this.m_PersistenceController);
        }
        /// <summary>
        /// Subscribes to AccountChanged on both account presenters; HostClosed removes these same
        /// handlers.
        /// </summary>
        public  void ConfigureUserControls(Microsoft.Practices.Unity.IUnityContainer unityContainer, CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services.IPersistenceController persistenceController) {
            this.aceConsignor.Presenter.Configure(unityContainer, persistenceController);
            this.aceConsignee.Presenter.Configure(unityContainer, persistenceController);
            this.aceConsignor.Presenter.AccountChanged += new EventHandler<CYRETIX.Common.EventArgs<CYRETIX.Sequoia.BusinessObjectModel.Account>>(ConsignorChanged);
            this.aceConsignee.Presenter.AccountChanged += new EventHandler<CYRETIX.Common.EventArgs<CYRETIX.Sequoia.BusinessObjectModel.Account>>(ConsigneeChanged);
        }
        private  void ConsignorChanged(object sender, CYRETIX.Common.EventArgs<CYRETIX.Sequoia.BusinessObjectModel.Account> e) {
            // A null account is ignored, so clearing the editor never clears the Shipment's
            // existing Consignor.
            if ((e.Data == null)) {
                return;
            }
            ((CYRETIX.Sequoia.BusinessObjectModel.Shipment) (this.cbmShipment.BindingSource.Current)).Consignor = e.Data;
        }
        private  void ConsigneeChanged(object sender, CYRETIX.Common.EventArgs<CYRETIX.Sequoia.BusinessObjectModel.Account> e) {
            // A null account is ignored, so the Shipment's existing Consignee is kept.
            if ((e.Data == null)) {
                return;
            }
            ((CYRETIX.Sequoia.BusinessObjectModel.Shipment) (this.cbmShipment.BindingSource.Current)).Consignee = e.Data;
        }
        /// <summary>
        /// Swaps the plain reference label for a clickable link showing the given text. The link
        /// takes over the label's tab index and opens the presenter's OpenShipmentCommand.
        /// </summary>
        public  void ShowReferenceAsHyperLink(string reference) {
            // Layout is suspended so the visibility, z-order and tab changes are applied in one
            // pass at ResumeLayout.
            this.SuspendLayout();
            this.dblShipmentReference.Visible = false;
            this.hypShipmentReference.Visible = true;
            this.hypShipmentReference.Enabled = true;
            this.hypShipmentReference.BringToFront();
            this.hypShipmentReference.EditValue = reference;
            this.hypShipmentReference.TabStop = true;
            this.hypShipmentReference.TabIndex = this.dblShipmentReference.TabIndex;
            CYRETIX.Sequoia.Controls.WinForms.CommandBinders.HyperLinkOpenLinkCommandBinder.Bind(this.Presenter.OpenShipmentCommand, this.hypShipmentReference);
            // The label's descriptor is removed so the binding manager stops driving the hidden
            // label. The null check covers the case where no descriptor is found, such as on a
            // repeated call.
            ControlBindingDescriptor dateShippedDescriptor = this.cbmShipment.Descriptors.Get(this.dblShipmentReference);
            if ((dateShippedDescriptor != null)) {
                this.cbmShipment.Descriptors.Remove(dateShippedDescriptor);
            }
            this.ResumeLayout();
        }
        public  void HideShipmentType() {
            this.dblShipmentType.Visible = false;
        }
        /// <summary>
        /// Null or empty input shows the prompt text in 8.25pt Tahoma, with a left margin of 10, a
        /// top margin of 3 and a height of 21. Otherwise the reference itself is shown in 12pt
        /// Microsoft Sans Serif, with margins 5 and 0 and a height of 24. The right and bottom
        /// margins are always kept as they are.
        /// </summary>
        public  void ShowConsolidationLink(string consolidationReference) {
            if (string.IsNullOrEmpty(consolidationReference)) {
                this.lblConsolidationReference.Text = CYRETIX.Sequoia.Client.Export.Properties.Resources.ShipmentDetailAirExportViewAddToConsolidationLabel;
                this.lblConsolidationReference.Font = new Font("Tahoma", 8.25F, FontStyle.Underline);
                this.lblConsolidationReference.Margin = new Padding(10, 3, this.lblConsolidationReference.Margin.Right, this.lblConsolidationReference.Margin.Bottom);
                this.lblConsolidationReference.Size = new Size(this.lblConsolidationReference.Size.Width, 21);
            }
            else {
                this.lblConsolidationReference.Text = consolidationReference;
                this.lblConsolidationReference.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Underline);
                this.lblConsolidationReference.Margin = new Padding(5, 0, this.lblConsolidationReference.Margin.Right, this.lblConsolidationReference.Margin.Bottom);
                this.lblConsolidationReference.Size = new Size(this.lblConsolidationReference.Size.Width, 24);
            }
        }
        private  void OnTxtMasterAwbValidating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Setting Cancel keeps focus in the master box until the presenter's check-digit test
            // accepts the text.
            e.Cancel = !this.Presenter.ValidateMasterCheckDigit(this.txtMasterAwb.Text);
        }
        public  void SetReadOnly() {
            SetControlsReadonly(this.Controls);
        }
        /// <summary>
        /// Walks the control tree depth first, recursing into container controls and panels before
        /// handling the control itself.
        /// </summary>
        private static  void SetControlsReadonly(Control.ControlCollection controls) {
            foreach (Control control in controls) {
                if ((control is ContainerControl)) {
                    SetControlsReadonly((control as ContainerControl).Controls);
                }
                // TableLayoutPanel derives from Panel, so a table layout also matches the Panel
                // test below and its children are visited again.
                if ((control is TableLayoutPanel)) {
                    SetControlsReadonly((control as TableLayoutPanel).Controls);
                }
                if ((control is Panel)) {
                    SetControlsReadonly((control as Panel).Controls);
                }
                // Hyperlink editors are left untouched, so the shipment reference link keeps
                // whatever state it already has.
                if ((control is DevExpress.XtraEditors.HyperLinkEdit)) {
                    continue;
                }
                else {
                    // Lookup and account controls have their own ReadOnly property, so the
                    // DevExpress editor handling below is skipped for them.
                    if ((control is CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl)) {
                        (control as CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl).ReadOnly = true;
                    }
                    else {
                        if ((control is CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView)) {
                            (control as CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView).ReadOnly = true;
                        }
                        else {
                            // A LookUpEdit is also a BaseEdit and a ButtonEdit, so it goes through
                            // all three branches here. The same button-disabling happens in the
                            // ButtonEdit branch, which also covers the DateEdit.
                            if ((control is DevExpress.XtraEditors.LookUpEdit)) {
                                foreach (DevExpress.XtraEditors.Controls.EditorButton button in (control as DevExpress.XtraEditors.LookUpEdit).Properties.Buttons) {
                                    button.Enabled = false;
                                }
                            }
                            // Read-only editors also leave the tab order, so tabbing passes over
                            // them.
                            if ((control is DevExpress.XtraEditors.BaseEdit)) {
                                (control as DevExpress.XtraEditors.BaseEdit).Properties.ReadOnly = true;
                                (control as DevExpress.XtraEditors.BaseEdit).TabStop = false;
                            }
                            if ((control is DevExpress.XtraEditors.ButtonEdit)) {
                                foreach (DevExpress.XtraEditors.Controls.EditorButton button in (control as DevExpress.XtraEditors.ButtonEdit).Properties.Buttons) {
                                    button.Enabled = false;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sets a column span of 3 on the type panel and the status date label when the key
        /// information is shown.
        /// </summary>
        public  void SetupKeyInformation() {
            this.SuspendLayout();
            this.tlpControls.SetColumnSpan(this.pnlShipmentType, 3);
            this.tlpControls.SetColumnSpan(this.dblShipmentStatusDate, 3);
            this.ResumeLayout();
        }
        public  void ApplyListBuilder(CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services.IListBuilder listBuilder) {
            // Gives the builder the whole binding manager. lueCategory's ListConverter starts with
            // a null ListSource, so its list has to come from outside InitializeComponent.
            listBuilder.BuildList(this.cbmShipment);
        }
        public  void ToggleConsolidationHyperLink(bool show) {
            // Shows or hides both the caption and the link together.
            this.lblConsolidationReference.Visible = show;
            this.lblConsolRef.Visible = show;
        }
        public  void SetHouseEnabled(bool enabled) {
            this.SetDescriptorEditability(this.txtHouseAwb, enabled);
        }
        public  void SetMasterEnabled(bool enabled) {
        }
        public  void SetMucrReadOnly(bool readOnly) {
            // The argument is inverted: readOnly true makes the converter ReadOnly.
            this.SetDescriptorEditability(this.txtMucr, !readOnly);
        }
        /// <summary>
        /// The control must have a BindingDescriptor in cbmShipment, or the cast result is null and
        /// the assignment throws. Every control passed in this class is registered in
        /// InitializeComponent.
        /// </summary>
        private  void SetDescriptorEditability(System.Windows.Forms.Control controlToSet, bool editable) {
            ((FensaFen.UI.WinForms.BindingDescriptor) (this.cbmShipment.Descriptors.Get(controlToSet))).DataConverter.Editability = (editable ? FensaFen.UI.Editability.ReadWrite : FensaFen.UI.Editability.ReadOnly);
        }
        /// <summary>
        /// Bound text and date fields are locked through their converters' Editability, while the
        /// lookup and account controls are locked through their own ReadOnly. When finalised is
        /// true, the consolidation caption and link are also hidden.
        /// </summary>
        public  void SetControlsFinalised(bool finalised) {
            this.ToggleConsolidationHyperLink(!finalised);
            this.SetDescriptorEditability(this.lueCategory, !finalised);
            this.SetDescriptorEditability(this.txtMasterAwb, !finalised);
            this.SetDescriptorEditability(this.txtHouseAwb, !finalised);
            this.SetDescriptorEditability(this.deDate, !finalised);
            this.SetDescriptorEditability(this.txtVessel, !finalised);
            this.SetDescriptorEditability(this.txtVoyage, !finalised);
            this.SetDescriptorEditability(this.txtGwt, !finalised);
            this.SetDescriptorEditability(this.txtPackages, !finalised);
            this.SetDescriptorEditability(this.memGoodsDescription, !finalised);
            this.SetDescriptorEditability(this.txtMucr, !finalised);
            this.elcCarrier.ReadOnly = finalised;
            this.elcDestination.ReadOnly = finalised;
            this.elcOrigin.ReadOnly = finalised;
            this.aceConsignee.ReadOnly = finalised;
            this.aceConsignor.ReadOnly = finalised;
            // Index 0 is safe because InitializeComponent gives lueCategory exactly one button,
            // its combo button.
            this.lueCategory.Properties.Buttons[0].Enabled = !finalised;
        }
        /// <summary>
        /// Input that is not a Control is ignored. Clear removes any previously hosted control
        /// without disposing it, and the new one is docked to fill the panel.
        /// </summary>
        public  void HostContainers(object containersControl) {
            Control control = containersControl as Control;
            if ((control == null)) {
                return;
            }
            this.SuspendLayout();
            this.pnlContainers.Controls.Clear();
            this.pnlContainers.Controls.Add(control);
            control.Dock = DockStyle.Fill;
            this.ResumeLayout();
        }
        /// <summary>
        /// The handlers are removed before the binding source is set to null, so a late
        /// AccountChanged event cannot reach a handler that reads
        /// cbmShipment.BindingSource.Current. Removal matches on target and method, so the new
        /// delegates remove the ones added in ConfigureUserControls.
        /// </summary>
        public  void HostClosed() {
            this.aceConsignor.Presenter.AccountChanged -= new EventHandler<CYRETIX.Common.EventArgs<CYRETIX.Sequoia.BusinessObjectModel.Account>>(ConsignorChanged);
            this.aceConsignee.Presenter.AccountChanged -= new EventHandler<CYRETIX.Common.EventArgs<CYRETIX.Sequoia.BusinessObjectModel.Account>>(ConsigneeChanged);
            this.cbmShipment.BindingSource = null;
            this.aceConsignee.Presenter.HostClosed();
            this.aceConsignor.Presenter.HostClosed();
            this.m_PersistenceController = null;
        }
        private  void OnConsignorLabelClick(object sender, System.EventArgs e) {
            // Each label-click handler runs its presenter command with a null parameter.
            this.Presenter.ViewConsignorCommand.Execute(null);
        }
        private  void OnConsigneeLabelClick(object sender, System.EventArgs e) {
            this.Presenter.ViewConsigneeCommand.Execute(null);
        }
        private  void OnConsolidationReferenceLabelClick(object sender, System.EventArgs e) {
            this.Presenter.LookupOrShowConsolidationCommand.Execute(null);
        }
        protected override void Dispose(bool disposing) {
            // Only the components container is released here; child controls are disposed by
            // base.Dispose.
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds a table of 12 columns and 11 rows. Every row is 27px high except the second,
        /// which is a 7px spacer, and the two percent columns (60% and 40%) share the width left
        /// after the fixed columns. The edit masks limit the master and house bills to 1–25
        /// characters, the vessel to 1–35, the voyage to 0–35, the packages to 1–7 digits, and the
        /// GWT to up to 11 digits with up to 3 decimals. The GWT limit matches its converter's
        /// range of 0 to 99999999999.999 and its "n3" format.
        /// </summary>
        private  void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.ListConverter listConverter1 = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.ShipmentCategory), FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.NumericRangeConverter numericRangeConverter1 = new FensaFen.UI.NumericRangeConverter(typeof(System.Nullable<double>), FensaFen.UI.Editability.ReadWrite);
            FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DateConverter dateConverter2 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter3 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            this.tlpControls = new System.Windows.Forms.TableLayoutPanel();
            this.lblReference = new DevExpress.XtraEditors.LabelControl();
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
            this.lblFlight = new DevExpress.XtraEditors.LabelControl();
            this.txtVoyage = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblDate = new DevExpress.XtraEditors.LabelControl();
            this.deDate = new DevExpress.XtraEditors.DateEdit();
            this.lblVessel = new DevExpress.XtraEditors.LabelControl();
            this.txtVessel = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.pnlShipmentReference = new System.Windows.Forms.Panel();
            this.dblShipmentReference = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.hypShipmentReference = new DevExpress.XtraEditors.HyperLinkEdit();
            this.lblConsolRef = new DevExpress.XtraEditors.LabelControl();
            this.lblOrigin = new DevExpress.XtraEditors.LabelControl();
            this.lblDestination = new DevExpress.XtraEditors.LabelControl();
            this.elcOrigin = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.elcDestination = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.lblPackages = new DevExpress.XtraEditors.LabelControl();
            this.txtPackages = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblGwt = new DevExpress.XtraEditors.LabelControl();
            this.txtGwt = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblGoodsDescription = new DevExpress.XtraEditors.LabelControl();
            this.memGoodsDescription = new DevExpress.XtraEditors.MemoEdit();
            this.lblMucr = new DevExpress.XtraEditors.LabelControl();
            this.txtMucr = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.pnlShipmentType = new System.Windows.Forms.Panel();
            this.dblShipmentType = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtCloseMucrDateTime = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblMucrCloseDate = new DevExpress.XtraEditors.LabelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dblShipmentStatusDate = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblShipmentStatus = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblConsignor = new DevExpress.XtraEditors.LabelControl();
            this.lblConsignee = new DevExpress.XtraEditors.LabelControl();
            this.lblConsolidationReference = new DevExpress.XtraEditors.LabelControl();
            this.pnlContainers = new System.Windows.Forms.Panel();
            this.cbmShipment = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.regExProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.bmrContextMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnOpenOceanExportDocumentation = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenHouseBillOfLadingLabel = new DevExpress.XtraBars.BarButtonItem();
            this.mnuTaskContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tlpControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMasterAwb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouseAwb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoyage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVessel.Properties)).BeginInit();
            this.pnlShipmentReference.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hypShipmentReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPackages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGwt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memGoodsDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMucr.Properties)).BeginInit();
            this.pnlShipmentType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCloseMucrDateTime.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentStatusDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmShipment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmrContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpControls
            // 
            this.tlpControls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tlpControls.Controls.Add(this.lblReference, 0, 0);
            this.tlpControls.Controls.Add(this.lueCategory, 1, 2);
            this.tlpControls.Controls.Add(this.lblCategory, 0, 2);
            this.tlpControls.Controls.Add(this.lblMasterAwb, 0, 3);
            this.tlpControls.Controls.Add(this.lblHouseAwb, 0, 4);
            this.tlpControls.Controls.Add(this.lblCarrier, 0, 5);
            this.tlpControls.Controls.Add(this.txtMasterAwb, 1, 3);
            this.tlpControls.Controls.Add(this.txtHouseAwb, 1, 4);
            this.tlpControls.Controls.Add(this.elcCarrier, 1, 5);
            this.tlpControls.Controls.Add(this.aceConsignee, 1, 9);
            this.tlpControls.Controls.Add(this.aceConsignor, 1, 8);
            this.tlpControls.Controls.Add(this.lblFlight, 0, 7);
            this.tlpControls.Controls.Add(this.txtVoyage, 1, 7);
            this.tlpControls.Controls.Add(this.lblDate, 2, 7);
            this.tlpControls.Controls.Add(this.deDate, 3, 7);
            this.tlpControls.Controls.Add(this.lblVessel, 0, 6);
            this.tlpControls.Controls.Add(this.txtVessel, 1, 6);
            this.tlpControls.Controls.Add(this.pnlShipmentReference, 1, 0);
            this.tlpControls.Controls.Add(this.lblConsolRef, 4, 0);
            this.tlpControls.Controls.Add(this.lblOrigin, 4, 2);
            this.tlpControls.Controls.Add(this.lblDestination, 4, 3);
            this.tlpControls.Controls.Add(this.elcOrigin, 5, 2);
            this.tlpControls.Controls.Add(this.elcDestination, 5, 3);
            this.tlpControls.Controls.Add(this.lblPackages, 4, 4);
            this.tlpControls.Controls.Add(this.txtPackages, 5, 4);
            this.tlpControls.Controls.Add(this.lblGwt, 6, 4);
            this.tlpControls.Controls.Add(this.txtGwt, 7, 4);
            this.tlpControls.Controls.Add(this.lblGoodsDescription, 4, 5);
            this.tlpControls.Controls.Add(this.memGoodsDescription, 5, 5);
            this.tlpControls.Controls.Add(this.lblMucr, 4, 7);
            this.tlpControls.Controls.Add(this.txtMucr, 5, 7);
            this.tlpControls.Controls.Add(this.pnlShipmentType, 9, 0);
            this.tlpControls.Controls.Add(this.txtCloseMucrDateTime, 7, 8);
            this.tlpControls.Controls.Add(this.lblMucrCloseDate, 5, 8);
            this.tlpControls.Controls.Add(this.panel1, 9, 2);
            this.tlpControls.Controls.Add(this.lblConsignor, 0, 8);
            this.tlpControls.Controls.Add(this.lblConsignee, 0, 9);
            this.tlpControls.Controls.Add(this.lblConsolidationReference, 5, 0);
            this.tlpControls.Controls.Add(this.pnlContainers, 9, 4);
            this.tlpControls.Location = new System.Drawing.Point(8, 2);
            this.tlpControls.Name = "tlpControls";
            this.tlpControls.RowCount = 11;
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpControls.Size = new System.Drawing.Size(721, 254);
            this.tlpControls.TabIndex = 0;
            // 
            // lblReference
            // 
            this.lblReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReference.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblReference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblReference.Location = new System.Drawing.Point(3, 7);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(68, 13);
            this.lblReference.TabIndex = 0;
            this.lblReference.Text = "Shipment Ref:";
            // 
            // lueCategory
            // 
            this.lueCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.lueCategory, 3);
            this.lueCategory.Location = new System.Drawing.Point(77, 37);
            this.lueCategory.Name = "lueCategory";
            this.lueCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueCategory.Properties.ShowFooter = false;
            this.lueCategory.Size = new System.Drawing.Size(151, 20);
            this.lueCategory.TabIndex = 5;
            // 
            // lblCategory
            // 
            this.lblCategory.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCategory.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCategory.Location = new System.Drawing.Point(22, 41);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(49, 13);
            this.lblCategory.TabIndex = 4;
            this.lblCategory.Text = "Category:";
            // 
            // lblMasterAwb
            // 
            this.lblMasterAwb.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMasterAwb.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMasterAwb.Location = new System.Drawing.Point(16, 68);
            this.lblMasterAwb.Name = "lblMasterAwb";
            this.lblMasterAwb.Size = new System.Drawing.Size(55, 13);
            this.lblMasterAwb.TabIndex = 6;
            this.lblMasterAwb.Text = "Master B/L:";
            // 
            // lblHouseAwb
            // 
            this.lblHouseAwb.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblHouseAwb.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblHouseAwb.Location = new System.Drawing.Point(19, 95);
            this.lblHouseAwb.Name = "lblHouseAwb";
            this.lblHouseAwb.Size = new System.Drawing.Size(52, 13);
            this.lblHouseAwb.TabIndex = 8;
            this.lblHouseAwb.Text = "House B/L:";
            // 
            // lblCarrier
            // 
            this.lblCarrier.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCarrier.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCarrier.Location = new System.Drawing.Point(34, 122);
            this.lblCarrier.Name = "lblCarrier";
            this.lblCarrier.Size = new System.Drawing.Size(37, 13);
            this.lblCarrier.TabIndex = 10;
            this.lblCarrier.Text = "Carrier:";
            // 
            // txtMasterAwb
            // 
            this.txtMasterAwb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.txtMasterAwb, 3);
            this.txtMasterAwb.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,25}";
            this.txtMasterAwb.Location = new System.Drawing.Point(77, 64);
            this.txtMasterAwb.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMasterAwb.Name = "txtMasterAwb";
            this.txtMasterAwb.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,25}";
            this.txtMasterAwb.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMasterAwb.Properties.Mask.ShowPlaceHolders = false;
            this.txtMasterAwb.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtMasterAwb.Properties.MaxLength = 25;
            this.txtMasterAwb.SelectAllOnEnter = false;
            this.txtMasterAwb.ShowPlaceHolders = false;
            this.txtMasterAwb.Size = new System.Drawing.Size(151, 20);
            this.txtMasterAwb.TabIndex = 7;
            this.txtMasterAwb.TextBehavior.CueBannerText = null;
            this.txtMasterAwb.UseMaskAsDisplayFormat = true;
            this.txtMasterAwb.Validating += new System.ComponentModel.CancelEventHandler(this.OnTxtMasterAwbValidating);
            // 
            // txtHouseAwb
            // 
            this.txtHouseAwb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.txtHouseAwb, 3);
            this.txtHouseAwb.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,25}";
            this.txtHouseAwb.Location = new System.Drawing.Point(77, 91);
            this.txtHouseAwb.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtHouseAwb.Name = "txtHouseAwb";
            this.txtHouseAwb.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,25}";
            this.txtHouseAwb.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtHouseAwb.Properties.Mask.ShowPlaceHolders = false;
            this.txtHouseAwb.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtHouseAwb.Properties.MaxLength = 25;
            this.txtHouseAwb.SelectAllOnEnter = false;
            this.txtHouseAwb.ShowPlaceHolders = false;
            this.txtHouseAwb.Size = new System.Drawing.Size(151, 20);
            this.txtHouseAwb.TabIndex = 9;
            this.txtHouseAwb.TextBehavior.CueBannerText = null;
            this.txtHouseAwb.UseMaskAsDisplayFormat = true;
            // 
            // elcCarrier
            // 
            this.elcCarrier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcCarrier.BackColor = System.Drawing.Color.Transparent;
            this.tlpControls.SetColumnSpan(this.elcCarrier, 3);
            this.elcCarrier.CustomErrorText = null;
            this.elcCarrier.DataSource = null;
            this.elcCarrier.Location = new System.Drawing.Point(77, 118);
            this.elcCarrier.LookupDescriptor = "Ocean Carrier";
            this.elcCarrier.LookupQuery = null;
            this.elcCarrier.MaxLength = 3;
            this.elcCarrier.Name = "elcCarrier";
            this.elcCarrier.ReadOnly = false;
            this.elcCarrier.Size = new System.Drawing.Size(151, 20);
            this.elcCarrier.TabIndex = 11;
            // 
            // aceConsignee
            // 
            this.aceConsignee.AddToCrmVisible = false;
            this.aceConsignee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.aceConsignee, 3);
            this.aceConsignee.Location = new System.Drawing.Point(77, 226);
            this.aceConsignee.Name = "aceConsignee";
            this.aceConsignee.ReadOnly = false;
            this.aceConsignee.ShowPopupAfterAccountSearchedFailure = false;
            this.aceConsignee.Size = new System.Drawing.Size(151, 21);
            this.aceConsignee.TabIndex = 21;
            // 
            // aceConsignor
            // 
            this.aceConsignor.AddToCrmVisible = false;
            this.aceConsignor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.aceConsignor, 3);
            this.aceConsignor.Location = new System.Drawing.Point(77, 199);
            this.aceConsignor.Name = "aceConsignor";
            this.aceConsignor.ReadOnly = false;
            this.aceConsignor.ShowPopupAfterAccountSearchedFailure = false;
            this.aceConsignor.Size = new System.Drawing.Size(151, 21);
            this.aceConsignor.TabIndex = 19;
            // 
            // lblFlight
            // 
            this.lblFlight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFlight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblFlight.Location = new System.Drawing.Point(31, 176);
            this.lblFlight.Name = "lblFlight";
            this.lblFlight.Size = new System.Drawing.Size(40, 13);
            this.lblFlight.TabIndex = 14;
            this.lblFlight.Text = "Voyage:";
            // 
            // txtVoyage
            // 
            this.txtVoyage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVoyage.EditMask = "[A-Z0-9 ]{0,35}";
            this.txtVoyage.Location = new System.Drawing.Point(77, 172);
            this.txtVoyage.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtVoyage.Name = "txtVoyage";
            this.txtVoyage.Properties.Mask.EditMask = "[A-Z0-9 ]{0,35}";
            this.txtVoyage.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtVoyage.Properties.Mask.ShowPlaceHolders = false;
            this.txtVoyage.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtVoyage.SelectAllOnEnter = true;
            this.txtVoyage.ShowPlaceHolders = false;
            this.txtVoyage.Size = new System.Drawing.Size(39, 20);
            this.txtVoyage.TabIndex = 15;
            this.txtVoyage.TextBehavior.CueBannerText = null;
            this.txtVoyage.TextBehavior.SelectAllOnEnter = true;
            this.txtVoyage.UseMaskAsDisplayFormat = true;
            // 
            // lblDate
            // 
            this.lblDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDate.Location = new System.Drawing.Point(122, 176);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(25, 13);
            this.lblDate.TabIndex = 16;
            this.lblDate.Text = "Date:";
            // 
            // deDate
            // 
            this.deDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.deDate.EditValue = null;
            this.deDate.Location = new System.Drawing.Point(153, 172);
            this.deDate.Name = "deDate";
            this.deDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deDate.Size = new System.Drawing.Size(75, 20);
            this.deDate.TabIndex = 17;
            // 
            // lblVessel
            // 
            this.lblVessel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblVessel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblVessel.Location = new System.Drawing.Point(37, 149);
            this.lblVessel.Name = "lblVessel";
            this.lblVessel.Size = new System.Drawing.Size(34, 13);
            this.lblVessel.TabIndex = 12;
            this.lblVessel.Text = "Vessel:";
            // 
            // txtVessel
            // 
            this.txtVessel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.txtVessel, 3);
            this.txtVessel.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtVessel.Location = new System.Drawing.Point(77, 145);
            this.txtVessel.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtVessel.Name = "txtVessel";
            this.txtVessel.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}";
            this.txtVessel.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtVessel.Properties.Mask.ShowPlaceHolders = false;
            this.txtVessel.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtVessel.SelectAllOnEnter = false;
            this.txtVessel.ShowPlaceHolders = false;
            this.txtVessel.Size = new System.Drawing.Size(151, 20);
            this.txtVessel.TabIndex = 13;
            this.txtVessel.TextBehavior.CueBannerText = null;
            this.txtVessel.UseMaskAsDisplayFormat = true;
            // 
            // pnlShipmentReference
            // 
            this.pnlShipmentReference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.pnlShipmentReference, 3);
            this.pnlShipmentReference.Controls.Add(this.dblShipmentReference);
            this.pnlShipmentReference.Controls.Add(this.hypShipmentReference);
            this.pnlShipmentReference.Location = new System.Drawing.Point(74, 0);
            this.pnlShipmentReference.Margin = new System.Windows.Forms.Padding(0);
            this.pnlShipmentReference.Name = "pnlShipmentReference";
            this.pnlShipmentReference.Size = new System.Drawing.Size(157, 27);
            this.pnlShipmentReference.TabIndex = 1;
            // 
            // dblShipmentReference
            // 
            this.dblShipmentReference.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dblShipmentReference.EditValue = "SHIPMENT REFERENCE";
            this.dblShipmentReference.Location = new System.Drawing.Point(3, 0);
            this.dblShipmentReference.Margin = new System.Windows.Forms.Padding(0);
            this.dblShipmentReference.Name = "dblShipmentReference";
            this.dblShipmentReference.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblShipmentReference.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dblShipmentReference.Properties.Appearance.Options.UseBackColor = true;
            this.dblShipmentReference.Properties.Appearance.Options.UseFont = true;
            this.dblShipmentReference.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblShipmentReference.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblShipmentReference.Size = new System.Drawing.Size(195, 24);
            this.dblShipmentReference.TabIndex = 0;
            this.dblShipmentReference.TabStop = false;
            // 
            // hypShipmentReference
            // 
            this.hypShipmentReference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.hypShipmentReference.EditValue = "S10/A0001";
            this.hypShipmentReference.Enabled = false;
            this.hypShipmentReference.Location = new System.Drawing.Point(3, 0);
            this.hypShipmentReference.Name = "hypShipmentReference";
            this.hypShipmentReference.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hypShipmentReference.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Underline);
            this.hypShipmentReference.Properties.Appearance.Options.UseBackColor = true;
            this.hypShipmentReference.Properties.Appearance.Options.UseFont = true;
            this.hypShipmentReference.Properties.Appearance.Options.UseTextOptions = true;
            this.hypShipmentReference.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.hypShipmentReference.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.hypShipmentReference.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.hypShipmentReference.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hypShipmentReference.Size = new System.Drawing.Size(151, 24);
            this.hypShipmentReference.TabIndex = 3;
            this.hypShipmentReference.Visible = false;
            // 
            // lblConsolRef
            // 
            this.lblConsolRef.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConsolRef.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblConsolRef.Location = new System.Drawing.Point(234, 7);
            this.lblConsolRef.Name = "lblConsolRef";
            this.lblConsolRef.Size = new System.Drawing.Size(51, 13);
            this.lblConsolRef.TabIndex = 2;
            this.lblConsolRef.Text = "Consol ref:";
            // 
            // lblOrigin
            // 
            this.lblOrigin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrigin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOrigin.Location = new System.Drawing.Point(253, 41);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Size = new System.Drawing.Size(32, 13);
            this.lblOrigin.TabIndex = 22;
            this.lblOrigin.Text = "Origin:";
            // 
            // lblDestination
            // 
            this.lblDestination.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDestination.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDestination.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDestination.Location = new System.Drawing.Point(234, 68);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(51, 13);
            this.lblDestination.TabIndex = 24;
            this.lblDestination.Text = "Dest:";
            // 
            // elcOrigin
            // 
            this.elcOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcOrigin.BackColor = System.Drawing.Color.Transparent;
            this.tlpControls.SetColumnSpan(this.elcOrigin, 4);
            this.elcOrigin.CustomErrorText = null;
            this.elcOrigin.DataSource = null;
            this.elcOrigin.Location = new System.Drawing.Point(291, 37);
            this.elcOrigin.LookupDescriptor = "Ocean Port Code";
            this.elcOrigin.LookupQuery = null;
            this.elcOrigin.MaxLength = 5;
            this.elcOrigin.Name = "elcOrigin";
            this.elcOrigin.ReadOnly = false;
            this.elcOrigin.Size = new System.Drawing.Size(184, 20);
            this.elcOrigin.TabIndex = 23;
            // 
            // elcDestination
            // 
            this.elcDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcDestination.BackColor = System.Drawing.Color.Transparent;
            this.tlpControls.SetColumnSpan(this.elcDestination, 4);
            this.elcDestination.CustomErrorText = null;
            this.elcDestination.DataSource = null;
            this.elcDestination.Location = new System.Drawing.Point(291, 64);
            this.elcDestination.LookupDescriptor = "Ocean Port Code";
            this.elcDestination.LookupQuery = null;
            this.elcDestination.MaxLength = 5;
            this.elcDestination.Name = "elcDestination";
            this.elcDestination.ReadOnly = false;
            this.elcDestination.Size = new System.Drawing.Size(184, 20);
            this.elcDestination.TabIndex = 25;
            // 
            // lblPackages
            // 
            this.lblPackages.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPackages.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPackages.Location = new System.Drawing.Point(236, 95);
            this.lblPackages.Name = "lblPackages";
            this.lblPackages.Size = new System.Drawing.Size(49, 13);
            this.lblPackages.TabIndex = 26;
            this.lblPackages.Text = "Packages:";
            // 
            // txtPackages
            // 
            this.txtPackages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPackages.EditMask = "[0-9]{1,7}";
            this.txtPackages.Location = new System.Drawing.Point(291, 91);
            this.txtPackages.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPackages.Name = "txtPackages";
            this.txtPackages.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPackages.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPackages.Properties.Mask.EditMask = "[0-9]{1,7}";
            this.txtPackages.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPackages.Properties.Mask.ShowPlaceHolders = false;
            this.txtPackages.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPackages.SelectAllOnEnter = false;
            this.txtPackages.ShowPlaceHolders = false;
            this.txtPackages.Size = new System.Drawing.Size(50, 20);
            this.txtPackages.TabIndex = 27;
            this.txtPackages.TextBehavior.CueBannerText = null;
            this.txtPackages.UseMaskAsDisplayFormat = true;
            // 
            // lblGwt
            // 
            this.lblGwt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGwt.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGwt.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblGwt.Location = new System.Drawing.Point(347, 95);
            this.lblGwt.Name = "lblGwt";
            this.lblGwt.Size = new System.Drawing.Size(31, 13);
            this.lblGwt.TabIndex = 28;
            this.lblGwt.Text = "GWT:";
            // 
            // txtGwt
            // 
            this.txtGwt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.txtGwt, 2);
            this.txtGwt.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtGwt.Location = new System.Drawing.Point(384, 91);
            this.txtGwt.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGwt.Name = "txtGwt";
            this.txtGwt.Properties.Appearance.Options.UseTextOptions = true;
            this.txtGwt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGwt.Properties.Mask.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtGwt.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGwt.Properties.Mask.ShowPlaceHolders = false;
            this.txtGwt.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtGwt.SelectAllOnEnter = false;
            this.txtGwt.ShowPlaceHolders = false;
            this.txtGwt.Size = new System.Drawing.Size(91, 20);
            this.txtGwt.TabIndex = 29;
            this.txtGwt.TextBehavior.CueBannerText = null;
            this.txtGwt.UseMaskAsDisplayFormat = true;
            // 
            // lblGoodsDescription
            // 
            this.lblGoodsDescription.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGoodsDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGoodsDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblGoodsDescription.Location = new System.Drawing.Point(234, 122);
            this.lblGoodsDescription.Name = "lblGoodsDescription";
            this.lblGoodsDescription.Size = new System.Drawing.Size(51, 13);
            this.lblGoodsDescription.TabIndex = 30;
            this.lblGoodsDescription.Text = "Goods:";
            // 
            // memGoodsDescription
            // 
            this.memGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.memGoodsDescription, 4);
            this.memGoodsDescription.Location = new System.Drawing.Point(291, 118);
            this.memGoodsDescription.Name = "memGoodsDescription";
            this.memGoodsDescription.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.memGoodsDescription.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tlpControls.SetRowSpan(this.memGoodsDescription, 2);
            this.memGoodsDescription.Size = new System.Drawing.Size(184, 48);
            this.memGoodsDescription.TabIndex = 31;
            // 
            // lblMucr
            // 
            this.lblMucr.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMucr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMucr.Location = new System.Drawing.Point(252, 176);
            this.lblMucr.Name = "lblMucr";
            this.lblMucr.Size = new System.Drawing.Size(33, 13);
            this.lblMucr.TabIndex = 32;
            this.lblMucr.Text = "MUCR:";
            // 
            // txtMucr
            // 
            this.txtMucr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.txtMucr, 4);
            this.txtMucr.EditMask = "";
            this.txtMucr.Location = new System.Drawing.Point(291, 172);
            this.txtMucr.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtMucr.Name = "txtMucr";
            this.txtMucr.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMucr.SelectAllOnEnter = false;
            this.txtMucr.ShowPlaceHolders = true;
            this.txtMucr.Size = new System.Drawing.Size(184, 20);
            this.txtMucr.TabIndex = 33;
            this.txtMucr.TextBehavior.CueBannerText = null;
            this.txtMucr.UseMaskAsDisplayFormat = false;
            // 
            // pnlShipmentType
            // 
            this.pnlShipmentType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.pnlShipmentType, 3);
            this.pnlShipmentType.Controls.Add(this.dblShipmentType);
            this.pnlShipmentType.Location = new System.Drawing.Point(478, 0);
            this.pnlShipmentType.Margin = new System.Windows.Forms.Padding(0);
            this.pnlShipmentType.Name = "pnlShipmentType";
            this.tlpControls.SetRowSpan(this.pnlShipmentType, 2);
            this.pnlShipmentType.Size = new System.Drawing.Size(243, 34);
            this.pnlShipmentType.TabIndex = 45;
            // 
            // dblShipmentType
            // 
            this.dblShipmentType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dblShipmentType.EditValue = "SHIPMENT TYPE";
            this.dblShipmentType.Location = new System.Drawing.Point(0, 1);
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
            this.dblShipmentType.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.dblShipmentType.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.dblShipmentType.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.dblShipmentType.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblShipmentType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblShipmentType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblShipmentType.Size = new System.Drawing.Size(243, 33);
            this.dblShipmentType.TabIndex = 0;
            this.dblShipmentType.TabStop = false;
            // 
            // txtCloseMucrDateTime
            // 
            this.txtCloseMucrDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpControls.SetColumnSpan(this.txtCloseMucrDateTime, 2);
            this.txtCloseMucrDateTime.EditMask = "";
            this.txtCloseMucrDateTime.Location = new System.Drawing.Point(384, 199);
            this.txtCloseMucrDateTime.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtCloseMucrDateTime.Name = "txtCloseMucrDateTime";
            this.txtCloseMucrDateTime.SelectAllOnEnter = false;
            this.txtCloseMucrDateTime.ShowPlaceHolders = true;
            this.txtCloseMucrDateTime.Size = new System.Drawing.Size(91, 20);
            this.txtCloseMucrDateTime.TabIndex = 35;
            this.txtCloseMucrDateTime.TextBehavior.CueBannerText = null;
            this.txtCloseMucrDateTime.UseMaskAsDisplayFormat = false;
            // 
            // lblMucrCloseDate
            // 
            this.lblMucrCloseDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMucrCloseDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblMucrCloseDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpControls.SetColumnSpan(this.lblMucrCloseDate, 2);
            this.lblMucrCloseDate.Location = new System.Drawing.Point(291, 203);
            this.lblMucrCloseDate.Name = "lblMucrCloseDate";
            this.lblMucrCloseDate.Size = new System.Drawing.Size(87, 13);
            this.lblMucrCloseDate.TabIndex = 34;
            this.lblMucrCloseDate.Text = "MUCR Closed:";
            // 
            // panel1
            // 
            this.tlpControls.SetColumnSpan(this.panel1, 3);
            this.panel1.Controls.Add(this.dblShipmentStatusDate);
            this.panel1.Controls.Add(this.dblShipmentStatus);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(478, 34);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.tlpControls.SetRowSpan(this.panel1, 2);
            this.panel1.Size = new System.Drawing.Size(243, 54);
            this.panel1.TabIndex = 36;
            // 
            // dblShipmentStatusDate
            // 
            this.dblShipmentStatusDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dblShipmentStatusDate.EditValue = "28/08/2009 12:12:35";
            this.dblShipmentStatusDate.Location = new System.Drawing.Point(0, 38);
            this.dblShipmentStatusDate.Margin = new System.Windows.Forms.Padding(0);
            this.dblShipmentStatusDate.Name = "dblShipmentStatusDate";
            this.dblShipmentStatusDate.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblShipmentStatusDate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.dblShipmentStatusDate.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(60, 96, 193);
            this.dblShipmentStatusDate.Properties.Appearance.Options.UseBackColor = true;
            this.dblShipmentStatusDate.Properties.Appearance.Options.UseFont = true;
            this.dblShipmentStatusDate.Properties.Appearance.Options.UseForeColor = true;
            this.dblShipmentStatusDate.Properties.Appearance.Options.UseTextOptions = true;
            this.dblShipmentStatusDate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblShipmentStatusDate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblShipmentStatusDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblShipmentStatusDate.Size = new System.Drawing.Size(243, 16);
            this.dblShipmentStatusDate.TabIndex = 1;
            this.dblShipmentStatusDate.TabStop = false;
            // 
            // dblShipmentStatus
            // 
            this.dblShipmentStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dblShipmentStatus.EditValue = "Shipment Created";
            this.dblShipmentStatus.Location = new System.Drawing.Point(0, 14);
            this.dblShipmentStatus.Margin = new System.Windows.Forms.Padding(0);
            this.dblShipmentStatus.Name = "dblShipmentStatus";
            this.dblShipmentStatus.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dblShipmentStatus.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dblShipmentStatus.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(60, 96, 193);
            this.dblShipmentStatus.Properties.Appearance.Options.UseBackColor = true;
            this.dblShipmentStatus.Properties.Appearance.Options.UseFont = true;
            this.dblShipmentStatus.Properties.Appearance.Options.UseForeColor = true;
            this.dblShipmentStatus.Properties.Appearance.Options.UseTextOptions = true;
            this.dblShipmentStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblShipmentStatus.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.dblShipmentStatus.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(60, 96, 193);
            this.dblShipmentStatus.Properties.AppearanceDisabled.Options.UseFont = true;
            this.dblShipmentStatus.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.dblShipmentStatus.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.dblShipmentStatus.Properties.AppearanceFocused.ForeColor = System.Drawing.Color.FromArgb(60, 96, 193);
            this.dblShipmentStatus.Properties.AppearanceFocused.Options.UseFont = true;
            this.dblShipmentStatus.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.dblShipmentStatus.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.dblShipmentStatus.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.FromArgb(60, 96, 193);
            this.dblShipmentStatus.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.dblShipmentStatus.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.dblShipmentStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblShipmentStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblShipmentStatus.Size = new System.Drawing.Size(243, 24);
            this.dblShipmentStatus.TabIndex = 0;
            this.dblShipmentStatus.TabStop = false;
            // 
            // lblConsignor
            // 
            this.lblConsignor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConsignor.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblConsignor.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblConsignor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConsignor.Location = new System.Drawing.Point(19, 203);
            this.lblConsignor.Name = "lblConsignor";
            this.lblConsignor.Size = new System.Drawing.Size(52, 13);
            this.lblConsignor.TabIndex = 18;
            this.lblConsignor.Text = "Consignor:";
            this.lblConsignor.Click += new System.EventHandler(this.OnConsignorLabelClick);
            // 
            // lblConsignee
            // 
            this.lblConsignee.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConsignee.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblConsignee.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblConsignee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConsignee.Location = new System.Drawing.Point(17, 230);
            this.lblConsignee.Name = "lblConsignee";
            this.lblConsignee.Size = new System.Drawing.Size(54, 13);
            this.lblConsignee.TabIndex = 20;
            this.lblConsignee.Text = "Consignee:";
            this.lblConsignee.Click += new System.EventHandler(this.OnConsigneeLabelClick);
            // 
            // lblConsolidationReference
            // 
            this.lblConsolidationReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConsolidationReference.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblConsolidationReference.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblConsolidationReference.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConsolidationReference.Location = new System.Drawing.Point(291, 7);
            this.lblConsolidationReference.Name = "lblConsolidationReference";
            this.lblConsolidationReference.Size = new System.Drawing.Size(137, 13);
            this.lblConsolidationReference.TabIndex = 3;
            this.lblConsolidationReference.Text = "Add to existing consolidation";
            this.lblConsolidationReference.Click += new System.EventHandler(this.OnConsolidationReferenceLabelClick);
            // 
            // pnlContainers
            // 
            this.pnlContainers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlContainers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlpControls.SetColumnSpan(this.pnlContainers, 2);
            this.pnlContainers.Location = new System.Drawing.Point(481, 91);
            this.pnlContainers.Name = "pnlContainers";
            this.tlpControls.SetRowSpan(this.pnlContainers, 5);
            this.pnlContainers.Size = new System.Drawing.Size(182, 129);
            this.pnlContainers.TabIndex = 37;
            // 
            // cbmShipment
            // 
            this.cbmShipment.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment);
            defaultConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            listConverter1.ListSource = null;
            numericRangeConverter1.FormatString = "n3";
            numericRangeConverter1.MaxValue = 99999999999.999D;
            numericRangeConverter1.MinValue = 0D;
            dateConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            dateConverter1.FormatString = "g";
            defaultConverter2.Editability = FensaFen.UI.Editability.ReadOnly;
            dateConverter2.Editability = FensaFen.UI.Editability.ReadOnly;
            dateConverter2.FormatString = "G";
            defaultConverter3.Editability = FensaFen.UI.Editability.ReadOnly;
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblShipmentReference, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "ShipmentReference", defaultConverter1));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueCategory, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "ShipmentCategory", listConverter1));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPackages, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "Packages"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtGwt, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "GrossWeight", numericRangeConverter1));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.deDate, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "ShipmentDate"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.memGoodsDescription, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "GoodsDescription"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMasterAwb, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "Master"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtHouseAwb, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "House"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCloseMucrDateTime, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "MasterUcrCloseDateTime", dateConverter1));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblShipmentStatus, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "ShipmentState.Description", defaultConverter2));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblShipmentStatusDate, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "ShipmentStateDateTime", dateConverter2));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtVoyage, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "Voyage"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblShipmentType, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "ShipmentType.Description", defaultConverter3));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMucr, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "MasterUcr"));
            this.cbmShipment.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtVessel, typeof(CYRETIX.Sequoia.BusinessObjectModel.Shipment), "Vessel"));
            // 
            // bmrContextMenu
            // 
            this.bmrContextMenu.DockControls.Add(this.barDockControlTop);
            this.bmrContextMenu.DockControls.Add(this.barDockControlBottom);
            this.bmrContextMenu.DockControls.Add(this.barDockControlLeft);
            this.bmrContextMenu.DockControls.Add(this.barDockControlRight);
            this.bmrContextMenu.Form = this;
            this.bmrContextMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnOpenOceanExportDocumentation,
            this.btnOpenHouseBillOfLadingLabel});
            this.bmrContextMenu.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(732, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 260);
            this.barDockControlBottom.Size = new System.Drawing.Size(732, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 260);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(732, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 260);
            // 
            // btnOpenOceanExportDocumentation
            // 
            this.btnOpenOceanExportDocumentation.Caption = "Open Ocean Export Documentation";
            this.btnOpenOceanExportDocumentation.Id = 0;
            this.btnOpenOceanExportDocumentation.Name = "btnOpenOceanExportDocumentation";
            // 
            // btnOpenHouseBillOfLadingLabel
            // 
            this.btnOpenHouseBillOfLadingLabel.Caption = "Open House Bill of Lading Label";
            this.btnOpenHouseBillOfLadingLabel.Id = 1;
            this.btnOpenHouseBillOfLadingLabel.Name = "btnOpenHouseBillOfLadingLabel";
            // 
            // mnuTaskContextMenu
            // 
            this.mnuTaskContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenOceanExportDocumentation),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenHouseBillOfLadingLabel)});
            this.mnuTaskContextMenu.Manager = this.bmrContextMenu;
            this.mnuTaskContextMenu.Name = "mnuTaskContextMenu";
            // 
            // ShipmentDetailOceanExportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpControls);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ShipmentDetailOceanExportView";
            this.Size = new System.Drawing.Size(732, 260);
            this.tlpControls.ResumeLayout(false);
            this.tlpControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMasterAwb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouseAwb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoyage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVessel.Properties)).EndInit();
            this.pnlShipmentReference.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hypShipmentReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPackages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGwt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memGoodsDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMucr.Properties)).EndInit();
            this.pnlShipmentType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCloseMucrDateTime.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentStatusDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblShipmentStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmShipment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmrContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
