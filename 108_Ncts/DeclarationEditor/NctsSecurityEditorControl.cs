/*
 * Edits the security fields of an Ncts declaration header. Four masked text boxes are bound at
 * runtime through a control binding manager, while the consignee and payment-method editors are
 * bound in the designer. A host calls SetPresenter to wire the consignee lookup command, then
 * SetBindingSource to attach the header source and add the text box bindings. HostParty and
 * AddGrid place controls built elsewhere into the three party containers and the routing-countries
 * panel. HostClosed removes the command bindings and detaches the source.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor
{
    public class NctsSecurityEditorControl : UserControl
    {
        #region Fields (1) 

        /// <summary>
        /// Set by SetPresenter; it supplies the lookup command bound to the authorised consignee
        /// edit.
        /// </summary>
        private INctsDeclarationEditorPresenter m_Presenter;

        #endregion Fields 

        #region Constructors (1) 

        public NctsSecurityEditorControl()
        {
            InitializeComponent();
        }

        #endregion Constructors 

        #region Methods (5) 

        // Public Methods (5) 

        public void SetPresenter(INctsDeclarationEditorPresenter presenter)
        {
            m_Presenter = presenter;

            // Lookup commands
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupSecurityInfoAuthorisedConsigneeCommand, beAuthorisedConsignee, b => b.Text);
            // The same command is bound a second time to the edit's button, so both a key press
            // and a button click fire it, each given the selector b => b.Text.
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupSecurityInfoAuthorisedConsigneeCommand, beAuthorisedConsignee, b => b.Text);
        }

        public void HostParty(Control control, NctsPartyTypeEnum partyType)
        {
            // Only the three security party types have a container here; any other value throws.
            switch (partyType)
            {
                case NctsPartyTypeEnum.SecurityConsignor:
                    edcSecConsignor.SetHostedControl(control);
                    break;
                case NctsPartyTypeEnum.SecurityConsignee:
                    edcSecConsignee.SetHostedControl(control);
                    break;
                case NctsPartyTypeEnum.SecurityCarrier:
                    edcSecCarrier.SetHostedControl(control);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("partyType");
            }
        }

        public void AddGrid(Control control, NctsDeclarationGridType gridType)
        {
            // RoutingCountries is the only grid type accepted; any other throws and carries the
            // rejected value.
            if (gridType == NctsDeclarationGridType.RoutingCountries)
            {
                AddControlToPanel(pnlRoutingCountries, control);
                return;
            }

            throw new ArgumentOutOfRangeException("gridType", gridType, null);
        }

        public void HostClosed()
        {
            // Undoes both bindings made in SetPresenter before the binding source is detached.
            ButtonEditLookupKeyPressCommandBinder.Unbind(beAuthorisedConsignee);
            ButtonEditButtonClickedCommandBinder.Unbind(beAuthorisedConsignee);

            cbmManager.BindingSource = null;
        }

        public void SetBindingSource(BindingSource headerBindingSource)
        {
            // BindControls runs after the source is assigned, adding four descriptors to the two
            // created in InitializeComponent.
            cbmManager.BindingSource = headerBindingSource;
            BindControls();
        }

        #endregion Methods 

        #region Methods (6)

        // Private Methods (5) 
        private void BindControls()
        {
            // Property paths come from the generated descriptors rather than literal strings,
            // unlike the two designer bindings.
            EntityPropertyDescriptors.NctsDeclarationHeaderPropertyDescriptor entityPropertyDescriptor = EntityPropertyDescriptors.NctsDeclarationHeader;

            // PlaceOfLoading
            AddBindingDescriptor(cbmManager, txtPlaceOfLoading, typeof(NctsDeclarationHeader), entityPropertyDescriptor.PlaceOfLoadingCode.PropertyPath);

            // PlaceOfUnLoadingCode
            AddBindingDescriptor(cbmManager, txtPlaceOfUnLoading, typeof(NctsDeclarationHeader), entityPropertyDescriptor.PlaceOfUnloadingCode.PropertyPath);

            // CommercialReferenceNumber
            AddBindingDescriptor(cbmManager, txtCommercialReferenceNumber, typeof(NctsDeclarationHeader), entityPropertyDescriptor.CommercialReferenceNumber.PropertyPath);
            
            // ConveyenceReferenceNumber
            AddBindingDescriptor(cbmManager, txtConveyenceReferenceNumber, typeof(NctsDeclarationHeader), entityPropertyDescriptor.ConveyanceReference.PropertyPath);
        }

        /// <summary>
        /// Returns the added descriptor, though BindControls ignores it.
        /// </summary>
        private ControlBindingDescriptor AddBindingDescriptor(ControlBindingManager controlBindingManager, Control controlToBind, Type objectType, string propertyPath)
        {
            return controlBindingManager.Descriptors.Add(new ControlBindingDescriptor(controlToBind, objectType, propertyPath));
        }

        private void AddControlToPanel(Panel panel, Control controlToAdd)
        {
            // Layout is suspended so adding the control and setting Dock to Fill settle in one
            // pass, leaving the grid filling the panel.
            SuspendLayout();

            panel.Controls.Add(controlToAdd);
            controlToAdd.Dock = DockStyle.Fill;

            ResumeLayout();
        }

        public void ApplyDeclarationListBuilder(IListBuilder listBuilder)
        {
            // Hands the binding manager to the builder so list-based bindings can be filled from
            // outside this control.
            listBuilder.BuildList(cbmManager);
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Tab reaches here only because OnPreviewKeyDown marked it as an input key. From the
            // conveyance box, the last field by TabIndex, focus jumps to the consignor container,
            // and Handled stops the key being processed further.
            if (e.KeyCode == Keys.Tab)
            {
                edcSecConsignor.Focus();
                e.Handled = true;
            }
        }

        private void OnPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Without this, Tab would be used for focus navigation and never raise KeyDown on the
            // conveyance box.
            if (e.KeyData == Keys.Tab)
            {
                e.IsInputKey = true;
            }
        }

        #endregion


        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components such as cbmManager, so disposing it
            // releases them with the control.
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
            this.components = new System.ComponentModel.Container();
            FensaFen.UI.ListConverter listConverter1 = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.MethodOfPayment), FensaFen.UI.Editability.Inherit);
            this.lblSecurityInformationTitle = new System.Windows.Forms.Label();
            this.tlpSecurityInformationMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblConveyabceReferenceNumber = new System.Windows.Forms.Label();
            this.lblPlaceOfLoading = new System.Windows.Forms.Label();
            this.lblPlaceOfUnLoading = new System.Windows.Forms.Label();
            this.lblTransportChargesMop = new System.Windows.Forms.Label();
            this.lueTransportChargesMop = new DevExpress.XtraEditors.LookUpEdit();
            this.beAuthorisedConsignee = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.lblCommercialReferenceNumber = new System.Windows.Forms.Label();
            this.txtPlaceOfLoading = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtPlaceOfUnLoading = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtCommercialReferenceNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtConveyenceReferenceNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblAuthorisedConsignee = new System.Windows.Forms.Label();
            this.edcSecConsignee = new CYRETIX.Sequoia.Controls.WinForms.ExpandDownContainerControl();
            this.edcSecCarrier = new CYRETIX.Sequoia.Controls.WinForms.ExpandDownContainerControl();
            this.edcSecConsignor = new CYRETIX.Sequoia.Controls.WinForms.ExpandDownContainerControl();
            this.cbmManager = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.pnlRoutingCountries = new System.Windows.Forms.Panel();
            this.tlpSecurityInformationMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueTransportChargesMop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beAuthorisedConsignee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlaceOfLoading.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlaceOfUnLoading.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCommercialReferenceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConveyenceReferenceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmManager)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSecurityInformationTitle
            // 
            this.lblSecurityInformationTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSecurityInformationTitle.AutoSize = true;
            this.lblSecurityInformationTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSecurityInformationTitle.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblSecurityInformationTitle.Location = new System.Drawing.Point(207, 8);
            this.lblSecurityInformationTitle.Name = "lblSecurityInformationTitle";
            this.lblSecurityInformationTitle.Size = new System.Drawing.Size(177, 13);
            this.lblSecurityInformationTitle.TabIndex = 0;
            this.lblSecurityInformationTitle.Text = "Safety && Security Information";
            this.lblSecurityInformationTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlpSecurityInformationMain
            // 
            this.tlpSecurityInformationMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpSecurityInformationMain.ColumnCount = 7;
            this.tlpSecurityInformationMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 134F));
            this.tlpSecurityInformationMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSecurityInformationMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpSecurityInformationMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tlpSecurityInformationMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tlpSecurityInformationMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.tlpSecurityInformationMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tlpSecurityInformationMain.Controls.Add(this.lblConveyabceReferenceNumber, 0, 4);
            this.tlpSecurityInformationMain.Controls.Add(this.lblPlaceOfLoading, 0, 0);
            this.tlpSecurityInformationMain.Controls.Add(this.lblPlaceOfUnLoading, 0, 1);
            this.tlpSecurityInformationMain.Controls.Add(this.lblTransportChargesMop, 0, 2);
            this.tlpSecurityInformationMain.Controls.Add(this.lueTransportChargesMop, 1, 2);
            this.tlpSecurityInformationMain.Controls.Add(this.beAuthorisedConsignee, 5, 1);
            this.tlpSecurityInformationMain.Controls.Add(this.lblCommercialReferenceNumber, 0, 3);
            this.tlpSecurityInformationMain.Controls.Add(this.txtPlaceOfLoading, 1, 0);
            this.tlpSecurityInformationMain.Controls.Add(this.txtPlaceOfUnLoading, 1, 1);
            this.tlpSecurityInformationMain.Controls.Add(this.txtCommercialReferenceNumber, 1, 3);
            this.tlpSecurityInformationMain.Controls.Add(this.txtConveyenceReferenceNumber, 1, 4);
            this.tlpSecurityInformationMain.Controls.Add(this.lblAuthorisedConsignee, 3, 1);
            this.tlpSecurityInformationMain.Location = new System.Drawing.Point(8, 237);
            this.tlpSecurityInformationMain.Name = "tlpSecurityInformationMain";
            this.tlpSecurityInformationMain.RowCount = 5;
            this.tlpSecurityInformationMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpSecurityInformationMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpSecurityInformationMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpSecurityInformationMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpSecurityInformationMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpSecurityInformationMain.Size = new System.Drawing.Size(577, 135);
            this.tlpSecurityInformationMain.TabIndex = 5;
            // 
            // lblConveyabceReferenceNumber
            // 
            this.lblConveyabceReferenceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConveyabceReferenceNumber.AutoSize = true;
            this.lblConveyabceReferenceNumber.Location = new System.Drawing.Point(3, 115);
            this.lblConveyabceReferenceNumber.Name = "lblConveyabceReferenceNumber";
            this.lblConveyabceReferenceNumber.Size = new System.Drawing.Size(128, 13);
            this.lblConveyabceReferenceNumber.TabIndex = 12;
            this.lblConveyabceReferenceNumber.Text = "Conveyance Ref No.:";
            this.lblConveyabceReferenceNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPlaceOfLoading
            // 
            this.lblPlaceOfLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlaceOfLoading.AutoSize = true;
            this.lblPlaceOfLoading.Location = new System.Drawing.Point(3, 7);
            this.lblPlaceOfLoading.Name = "lblPlaceOfLoading";
            this.lblPlaceOfLoading.Size = new System.Drawing.Size(128, 13);
            this.lblPlaceOfLoading.TabIndex = 0;
            this.lblPlaceOfLoading.Text = "Place of Loading [27]:";
            this.lblPlaceOfLoading.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPlaceOfUnLoading
            // 
            this.lblPlaceOfUnLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlaceOfUnLoading.AutoSize = true;
            this.lblPlaceOfUnLoading.Location = new System.Drawing.Point(3, 34);
            this.lblPlaceOfUnLoading.Name = "lblPlaceOfUnLoading";
            this.lblPlaceOfUnLoading.Size = new System.Drawing.Size(128, 13);
            this.lblPlaceOfUnLoading.TabIndex = 2;
            this.lblPlaceOfUnLoading.Text = "Place of Unloading:";
            this.lblPlaceOfUnLoading.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTransportChargesMop
            // 
            this.lblTransportChargesMop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransportChargesMop.AutoSize = true;
            this.lblTransportChargesMop.Location = new System.Drawing.Point(3, 61);
            this.lblTransportChargesMop.Name = "lblTransportChargesMop";
            this.lblTransportChargesMop.Size = new System.Drawing.Size(128, 13);
            this.lblTransportChargesMop.TabIndex = 6;
            this.lblTransportChargesMop.Text = "Transport Charges MoP:";
            this.lblTransportChargesMop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lueTransportChargesMop
            // 
            this.lueTransportChargesMop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpSecurityInformationMain.SetColumnSpan(this.lueTransportChargesMop, 2);
            this.lueTransportChargesMop.Location = new System.Drawing.Point(137, 57);
            this.lueTransportChargesMop.Name = "lueTransportChargesMop";
            this.lueTransportChargesMop.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.lueTransportChargesMop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.lueTransportChargesMop.Properties.ShowFooter = false;
            this.lueTransportChargesMop.Size = new System.Drawing.Size(152, 20);
            this.lueTransportChargesMop.TabIndex = 7;
            // 
            // beAuthorisedConsignee
            // 
            this.beAuthorisedConsignee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpSecurityInformationMain.SetColumnSpan(this.beAuthorisedConsignee, 2);
            this.beAuthorisedConsignee.EditMask = "[A-Z0-9]{1,17}";
            this.beAuthorisedConsignee.Location = new System.Drawing.Point(423, 30);
            this.beAuthorisedConsignee.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beAuthorisedConsignee.Name = "beAuthorisedConsignee";
            this.beAuthorisedConsignee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beAuthorisedConsignee.Properties.Mask.EditMask = "[A-Z0-9]{1,17}";
            this.beAuthorisedConsignee.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beAuthorisedConsignee.Properties.Mask.ShowPlaceHolders = false;
            this.beAuthorisedConsignee.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.beAuthorisedConsignee.ShowPlaceHolders = false;
            this.beAuthorisedConsignee.Size = new System.Drawing.Size(151, 20);
            this.beAuthorisedConsignee.TabIndex = 5;
            this.beAuthorisedConsignee.TextBehavior.CueBannerText = null;
            this.beAuthorisedConsignee.UseMaskAsDisplayFormat = true;
            // 
            // lblCommercialReferenceNumber
            // 
            this.lblCommercialReferenceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCommercialReferenceNumber.AutoSize = true;
            this.lblCommercialReferenceNumber.Location = new System.Drawing.Point(3, 88);
            this.lblCommercialReferenceNumber.Name = "lblCommercialReferenceNumber";
            this.lblCommercialReferenceNumber.Size = new System.Drawing.Size(128, 13);
            this.lblCommercialReferenceNumber.TabIndex = 10;
            this.lblCommercialReferenceNumber.Text = "Commercial Ref No.:";
            this.lblCommercialReferenceNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPlaceOfLoading
            // 
            this.txtPlaceOfLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpSecurityInformationMain.SetColumnSpan(this.txtPlaceOfLoading, 2);
            this.txtPlaceOfLoading.EditMask = "[A-Z0-9 ]{0,17}";
            this.txtPlaceOfLoading.Location = new System.Drawing.Point(137, 3);
            this.txtPlaceOfLoading.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPlaceOfLoading.Name = "txtPlaceOfLoading";
            this.txtPlaceOfLoading.Properties.Mask.EditMask = "[A-Z0-9 ]{0,17}";
            this.txtPlaceOfLoading.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPlaceOfLoading.Properties.Mask.ShowPlaceHolders = false;
            this.txtPlaceOfLoading.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPlaceOfLoading.SelectAllOnEnter = true;
            this.txtPlaceOfLoading.ShowPlaceHolders = false;
            this.txtPlaceOfLoading.Size = new System.Drawing.Size(152, 20);
            this.txtPlaceOfLoading.TabIndex = 1;
            this.txtPlaceOfLoading.TextBehavior.CueBannerText = null;
            this.txtPlaceOfLoading.TextBehavior.SelectAllOnEnter = true;
            this.txtPlaceOfLoading.UseMaskAsDisplayFormat = true;
            // 
            // txtPlaceOfUnLoading
            // 
            this.txtPlaceOfUnLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpSecurityInformationMain.SetColumnSpan(this.txtPlaceOfUnLoading, 2);
            this.txtPlaceOfUnLoading.EditMask = "[A-Z0-9 ]{0,35}";
            this.txtPlaceOfUnLoading.Location = new System.Drawing.Point(137, 30);
            this.txtPlaceOfUnLoading.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPlaceOfUnLoading.Name = "txtPlaceOfUnLoading";
            this.txtPlaceOfUnLoading.Properties.Mask.EditMask = "[A-Z0-9 ]{0,35}";
            this.txtPlaceOfUnLoading.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPlaceOfUnLoading.Properties.Mask.ShowPlaceHolders = false;
            this.txtPlaceOfUnLoading.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPlaceOfUnLoading.SelectAllOnEnter = true;
            this.txtPlaceOfUnLoading.ShowPlaceHolders = false;
            this.txtPlaceOfUnLoading.Size = new System.Drawing.Size(152, 20);
            this.txtPlaceOfUnLoading.TabIndex = 3;
            this.txtPlaceOfUnLoading.TextBehavior.CueBannerText = null;
            this.txtPlaceOfUnLoading.TextBehavior.SelectAllOnEnter = true;
            this.txtPlaceOfUnLoading.UseMaskAsDisplayFormat = true;
            // 
            // txtCommercialReferenceNumber
            // 
            this.txtCommercialReferenceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpSecurityInformationMain.SetColumnSpan(this.txtCommercialReferenceNumber, 4);
            this.txtCommercialReferenceNumber.EditMask = "[A-Z0-9 ]{0,70}";
            this.txtCommercialReferenceNumber.Location = new System.Drawing.Point(137, 84);
            this.txtCommercialReferenceNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCommercialReferenceNumber.Name = "txtCommercialReferenceNumber";
            this.txtCommercialReferenceNumber.Properties.Mask.EditMask = "[A-Z0-9 ]{0,70}";
            this.txtCommercialReferenceNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCommercialReferenceNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtCommercialReferenceNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCommercialReferenceNumber.SelectAllOnEnter = true;
            this.txtCommercialReferenceNumber.ShowPlaceHolders = false;
            this.txtCommercialReferenceNumber.Size = new System.Drawing.Size(280, 20);
            this.txtCommercialReferenceNumber.TabIndex = 11;
            this.txtCommercialReferenceNumber.TextBehavior.CueBannerText = null;
            this.txtCommercialReferenceNumber.TextBehavior.SelectAllOnEnter = true;
            this.txtCommercialReferenceNumber.UseMaskAsDisplayFormat = true;
            // 
            // txtConveyenceReferenceNumber
            // 
            this.txtConveyenceReferenceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpSecurityInformationMain.SetColumnSpan(this.txtConveyenceReferenceNumber, 3);
            this.txtConveyenceReferenceNumber.EditMask = "[A-Z0-9 ]{0,35}";
            this.txtConveyenceReferenceNumber.Location = new System.Drawing.Point(137, 111);
            this.txtConveyenceReferenceNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtConveyenceReferenceNumber.Name = "txtConveyenceReferenceNumber";
            this.txtConveyenceReferenceNumber.Properties.Mask.EditMask = "[A-Z0-9 ]{0,35}";
            this.txtConveyenceReferenceNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtConveyenceReferenceNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtConveyenceReferenceNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtConveyenceReferenceNumber.SelectAllOnEnter = true;
            this.txtConveyenceReferenceNumber.ShowPlaceHolders = false;
            this.txtConveyenceReferenceNumber.Size = new System.Drawing.Size(216, 20);
            this.txtConveyenceReferenceNumber.TabIndex = 13;
            this.txtConveyenceReferenceNumber.TextBehavior.CueBannerText = null;
            this.txtConveyenceReferenceNumber.TextBehavior.SelectAllOnEnter = true;
            this.txtConveyenceReferenceNumber.UseMaskAsDisplayFormat = true;
            this.txtConveyenceReferenceNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.txtConveyenceReferenceNumber.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.OnPreviewKeyDown);
            // 
            // lblAuthorisedConsignee
            // 
            this.lblAuthorisedConsignee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAuthorisedConsignee.AutoSize = true;
            this.tlpSecurityInformationMain.SetColumnSpan(this.lblAuthorisedConsignee, 2);
            this.lblAuthorisedConsignee.Location = new System.Drawing.Point(295, 34);
            this.lblAuthorisedConsignee.Name = "lblAuthorisedConsignee";
            this.lblAuthorisedConsignee.Size = new System.Drawing.Size(122, 13);
            this.lblAuthorisedConsignee.TabIndex = 4;
            this.lblAuthorisedConsignee.Text = "Authorised Consignee:";
            this.lblAuthorisedConsignee.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edcSecConsignee
            // 
            this.edcSecConsignee.DisableBorder = false;
            this.edcSecConsignee.DoNotSendToBackWhenMinimized = false;
            this.edcSecConsignee.Location = new System.Drawing.Point(8, 103);
            this.edcSecConsignee.Name = "edcSecConsignee";
            this.edcSecConsignee.PanelDepth = 60;
            this.edcSecConsignee.PanelMaxHeight = 150;
            this.edcSecConsignee.ShowBorderOnExpand = false;
            this.edcSecConsignee.Size = new System.Drawing.Size(398, 60);
            this.edcSecConsignee.TabIndex = 2;
            this.edcSecConsignee.UserControlOffset = 2;
            // 
            // edcSecCarrier
            // 
            this.edcSecCarrier.DisableBorder = false;
            this.edcSecCarrier.DoNotSendToBackWhenMinimized = false;
            this.edcSecCarrier.Location = new System.Drawing.Point(8, 171);
            this.edcSecCarrier.Name = "edcSecCarrier";
            this.edcSecCarrier.PanelDepth = 60;
            this.edcSecCarrier.PanelMaxHeight = 150;
            this.edcSecCarrier.ShowBorderOnExpand = false;
            this.edcSecCarrier.Size = new System.Drawing.Size(398, 60);
            this.edcSecCarrier.TabIndex = 3;
            this.edcSecCarrier.UserControlOffset = 2;
            // 
            // edcSecConsignor
            // 
            this.edcSecConsignor.DisableBorder = false;
            this.edcSecConsignor.DoNotSendToBackWhenMinimized = false;
            this.edcSecConsignor.Location = new System.Drawing.Point(8, 35);
            this.edcSecConsignor.Name = "edcSecConsignor";
            this.edcSecConsignor.PanelDepth = 60;
            this.edcSecConsignor.PanelMaxHeight = 150;
            this.edcSecConsignor.ShowBorderOnExpand = false;
            this.edcSecConsignor.Size = new System.Drawing.Size(398, 60);
            this.edcSecConsignor.TabIndex = 1;
            this.edcSecConsignor.UserControlOffset = 2;
            // 
            // cbmManager
            // 
            this.cbmManager.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader);
            listConverter1.ListSource = null;
            this.cbmManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beAuthorisedConsignee, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader), "AuthorisedConsigneeEori"));
            this.cbmManager.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueTransportChargesMop, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader), "MethodOfPayment", listConverter1));
            // 
            // pnlRoutingCountries
            // 
            this.pnlRoutingCountries.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRoutingCountries.Location = new System.Drawing.Point(440, 35);
            this.pnlRoutingCountries.Name = "pnlRoutingCountries";
            this.pnlRoutingCountries.Size = new System.Drawing.Size(142, 196);
            this.pnlRoutingCountries.TabIndex = 4;
            // 
            // NctsSecurityEditorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblSecurityInformationTitle);
            this.Controls.Add(this.tlpSecurityInformationMain);
            this.Controls.Add(this.pnlRoutingCountries);
            this.Controls.Add(this.edcSecConsignee);
            this.Controls.Add(this.edcSecCarrier);
            this.Controls.Add(this.edcSecConsignor);
            this.Name = "NctsSecurityEditorControl";
            this.Size = new System.Drawing.Size(593, 381);
            this.tlpSecurityInformationMain.ResumeLayout(false);
            this.tlpSecurityInformationMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueTransportChargesMop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beAuthorisedConsignee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlaceOfLoading.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlaceOfUnLoading.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCommercialReferenceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConveyenceReferenceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblSecurityInformationTitle;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandDownContainerControl edcSecConsignor;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandDownContainerControl edcSecConsignee;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandDownContainerControl edcSecCarrier;
        private System.Windows.Forms.TableLayoutPanel tlpSecurityInformationMain;
        private System.Windows.Forms.Label lblConveyabceReferenceNumber;
        private System.Windows.Forms.Label lblPlaceOfLoading;
        private System.Windows.Forms.Label lblPlaceOfUnLoading;
        private System.Windows.Forms.Label lblAuthorisedConsignee;
        private System.Windows.Forms.Label lblTransportChargesMop;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beAuthorisedConsignee;
        private System.Windows.Forms.Label lblCommercialReferenceNumber;
        /// <summary>
        /// Bound type is NctsDeclarationHeader; its descriptor list must already hold all six
        /// bindings before a source is useful.
        /// </summary>
        private FensaFen.UI.WinForms.ControlBindingManager cbmManager;
        private DevExpress.XtraEditors.LookUpEdit lueTransportChargesMop;
        /// <summary>
        /// RegEx masks limit input to uppercase letters, digits and spaces: up to 17 characters
        /// here, 35 for unloading and conveyance, 70 for commercial reference; the consignee edit
        /// takes 1 to 17 without spaces.
        /// </summary>
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPlaceOfLoading;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPlaceOfUnLoading;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCommercialReferenceNumber;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtConveyenceReferenceNumber;
        private System.Windows.Forms.Panel pnlRoutingCountries;

        #endregion
    }
}
