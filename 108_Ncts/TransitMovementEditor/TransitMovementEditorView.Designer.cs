namespace CYRETIX.Sequoia.Client.Ncts.TransitMovementEditor
{
    partial class TransitMovementEditorView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
            FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.Optional);
            FensaFen.UI.ListConverter listConverter1 = new FensaFen.UI.ListConverter(typeof(CYRETIX.Sequoia.BusinessObjectModel.TransportMode), FensaFen.UI.Editability.Optional);
            FensaFen.UI.DateConverter dateConverter2 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.Never);
            FensaFen.UI.DateConverter dateConverter3 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.Never);
            FensaFen.UI.DefaultConverter defaultConverter3 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
            FensaFen.UI.DefaultConverter defaultConverter4 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
            FensaFen.UI.DefaultConverter defaultConverter5 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tbnSave = new DevExpress.XtraBars.BarButtonItem();
            this.tbnDeclaration = new DevExpress.XtraBars.BarButtonItem();
            this.tbnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.tbnArrival = new DevExpress.XtraBars.BarButtonItem();
            this.tbnUnloadingRemarks = new DevExpress.XtraBars.BarButtonItem();
            this.tbnClientAlerts = new DevExpress.XtraBars.BarButtonItem();
            this.tbnGuarantee = new DevExpress.XtraBars.BarButtonItem();
            this.pnlKeyInformation = new System.Windows.Forms.Panel();
            this.tblHeader = new System.Windows.Forms.TableLayoutPanel();
            this.txtMrn = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblLrn = new DevExpress.XtraEditors.LabelControl();
            this.lblMrn = new DevExpress.XtraEditors.LabelControl();
            this.txtLrn = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.cbmTransitMovementEditor = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.lblRecordStatusTime = new System.Windows.Forms.Label();
            this.txtTransportId = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lueTransportMode = new DevExpress.XtraEditors.LookUpEdit();
            this.txtInToTransitDate = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtWriteOffDate = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtTotalGuaranteeReferenceAmount = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtAvailableGuaranteeReferenceAmount = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.txtPotentialGuaranteeAmount = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.chkFallback = new System.Windows.Forms.CheckBox();
            this.lblRecordStatus = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.regExMask = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.xtpConsignment = new DevExpress.XtraTab.XtraTabPage();
            this.acvConsignee = new CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView();
            this.acvConsignor = new CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView();
            this.tlpMovementLayout = new System.Windows.Forms.TableLayoutPanel();
            this.elcDestinationCountry = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.lblCountryOfDestination = new DevExpress.XtraEditors.LabelControl();
            this.lblTransportId = new DevExpress.XtraEditors.LabelControl();
            this.lblTransportMode = new DevExpress.XtraEditors.LabelControl();
            this.elcDispatchCountry = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.lblDispatchCountry = new DevExpress.XtraEditors.LabelControl();
            this.lblIntoTransitDate = new DevExpress.XtraEditors.LabelControl();
            this.lblWriteOffDate = new DevExpress.XtraEditors.LabelControl();
            this.lblPotentialGuaranteeAmount = new DevExpress.XtraEditors.LabelControl();
            this.lblConsignor = new DevExpress.XtraEditors.LabelControl();
            this.lblConsignee = new DevExpress.XtraEditors.LabelControl();
            this.lblTransportNationality = new DevExpress.XtraEditors.LabelControl();
            this.elcTransportNationality = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblAvailableGuaranteeReferenceAmount = new DevExpress.XtraEditors.LabelControl();
            this.lblFallback = new DevExpress.XtraEditors.LabelControl();
            this.tlpStatus = new System.Windows.Forms.TableLayoutPanel();
            this.lblStatusTimeLabel = new System.Windows.Forms.Label();
            this.pbxArrival = new System.Windows.Forms.PictureBox();
            this.pbxDeclaration = new System.Windows.Forms.PictureBox();
            this.tlpMovementType = new System.Windows.Forms.TableLayoutPanel();
            this.lblArrival = new System.Windows.Forms.Label();
            this.lblDeclaration = new System.Windows.Forms.Label();
            this.txtTotalGuaranteeAmount = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.tlpFallback = new System.Windows.Forms.TableLayoutPanel();
            this.lblFallbackStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.pnlKeyInformation.SuspendLayout();
            this.tblHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMrn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLrn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmTransitMovementEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueTransportMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInToTransitDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWriteOffDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGuaranteeReferenceAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvailableGuaranteeReferenceAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPotentialGuaranteeAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRecordStatus.Properties)).BeginInit();
            this.tlpMovementLayout.SuspendLayout();
            this.tlpStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxArrival)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDeclaration)).BeginInit();
            this.tlpMovementType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGuaranteeAmount.Properties)).BeginInit();
            this.tlpFallback.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.tbnSave,
            this.tbnDeclaration,
            this.tbnDelete,
            this.tbnArrival,
            this.tbnUnloadingRemarks,
            this.tbnClientAlerts,
            this.tbnGuarantee});
            this.barManager.MaxItemId = 10;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(854, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 322);
            this.barDockControlBottom.Size = new System.Drawing.Size(854, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 322);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(854, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 322);
            // 
            // tbnSave
            // 
            this.tbnSave.Caption = "&Save";
            this.tbnSave.Glyph = global::CYRETIX.Sequoia.Client.Ncts.Properties.Resources.saveImage;
            this.tbnSave.Id = 0;
            this.tbnSave.Name = "tbnSave";
            this.tbnSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // tbnDeclaration
            // 
            this.tbnDeclaration.Caption = "&Declaration";
            this.tbnDeclaration.Glyph = global::CYRETIX.Sequoia.Client.Ncts.Properties.Resources.declarationCreateFromImage;
            this.tbnDeclaration.Id = 1;
            this.tbnDeclaration.Name = "tbnDeclaration";
            this.tbnDeclaration.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // tbnDelete
            // 
            this.tbnDelete.Caption = "De&lete";
            this.tbnDelete.Glyph = global::CYRETIX.Sequoia.Client.Ncts.Properties.Resources.deleteImage;
            this.tbnDelete.Id = 2;
            this.tbnDelete.Name = "tbnDelete";
            this.tbnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // tbnArrival
            // 
            this.tbnArrival.Caption = "&Arrival";
            this.tbnArrival.Glyph = global::CYRETIX.Sequoia.Client.Ncts.Properties.Resources.house_go;
            this.tbnArrival.Id = 6;
            this.tbnArrival.Name = "tbnArrival";
            this.tbnArrival.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // tbnUnloadingRemarks
            // 
            this.tbnUnloadingRemarks.Caption = "&Unloading Remarks";
            this.tbnUnloadingRemarks.Glyph = global::CYRETIX.Sequoia.Client.Ncts.Properties.Resources.lorry_go;
            this.tbnUnloadingRemarks.Id = 7;
            this.tbnUnloadingRemarks.Name = "tbnUnloadingRemarks";
            this.tbnUnloadingRemarks.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // tbnClientAlerts
            // 
            this.tbnClientAlerts.Caption = "A&lerts";
            this.tbnClientAlerts.Glyph = global::CYRETIX.Sequoia.Client.Ncts.Properties.Resources.clientAlertImage;
            this.tbnClientAlerts.Id = 8;
            this.tbnClientAlerts.Name = "tbnClientAlerts";
            // 
            // tbnGuarantee
            // 
            this.tbnGuarantee.Caption = "&Guarantee";
            this.tbnGuarantee.Glyph = global::CYRETIX.Sequoia.Client.Ncts.Properties.Resources.RecordNew;
            this.tbnGuarantee.Id = 9;
            this.tbnGuarantee.Name = "tbnGuarantee";
            this.tbnGuarantee.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // pnlKeyInformation
            // 
            this.pnlKeyInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKeyInformation.BackColor = System.Drawing.Color.White;
            this.pnlKeyInformation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlKeyInformation.Controls.Add(this.tblHeader);
            this.pnlKeyInformation.Location = new System.Drawing.Point(3, 0);
            this.pnlKeyInformation.Name = "pnlKeyInformation";
            this.pnlKeyInformation.Size = new System.Drawing.Size(822, 50);
            this.pnlKeyInformation.TabIndex = 3;
            // 
            // tblHeader
            // 
            this.tblHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblHeader.BackColor = System.Drawing.Color.Transparent;
            this.tblHeader.ColumnCount = 4;
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblHeader.Controls.Add(this.txtMrn, 3, 0);
            this.tblHeader.Controls.Add(this.lblLrn, 0, 0);
            this.tblHeader.Controls.Add(this.lblMrn, 2, 0);
            this.tblHeader.Controls.Add(this.txtLrn, 1, 0);
            this.tblHeader.Location = new System.Drawing.Point(3, 7);
            this.tblHeader.Name = "tblHeader";
            this.tblHeader.RowCount = 1;
            this.tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblHeader.Size = new System.Drawing.Size(814, 32);
            this.tblHeader.TabIndex = 0;
            // 
            // txtMrn
            // 
            this.txtMrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMrn.EditValue = "Movement Reference";
            this.txtMrn.Location = new System.Drawing.Point(442, 4);
            this.txtMrn.Margin = new System.Windows.Forms.Padding(0);
            this.txtMrn.MenuManager = this.barManager;
            this.txtMrn.Name = "txtMrn";
            this.txtMrn.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtMrn.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtMrn.Properties.Appearance.Options.UseBackColor = true;
            this.txtMrn.Properties.Appearance.Options.UseFont = true;
            this.txtMrn.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtMrn.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtMrn.Size = new System.Drawing.Size(372, 24);
            this.txtMrn.TabIndex = 3;
            this.txtMrn.TabStop = false;
            // 
            // lblLrn
            // 
            this.lblLrn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLrn.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblLrn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblLrn.Location = new System.Drawing.Point(4, 9);
            this.lblLrn.Name = "lblLrn";
            this.lblLrn.Size = new System.Drawing.Size(23, 13);
            this.lblLrn.TabIndex = 0;
            this.lblLrn.Text = "LRN:";
            // 
            // lblMrn
            // 
            this.lblMrn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMrn.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblMrn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblMrn.Location = new System.Drawing.Point(413, 9);
            this.lblMrn.Name = "lblMrn";
            this.lblMrn.Size = new System.Drawing.Size(26, 13);
            this.lblMrn.TabIndex = 2;
            this.lblMrn.Text = "MRN:";
            // 
            // txtLrn
            // 
            this.txtLrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLrn.EditValue = "Local Reference";
            this.txtLrn.Location = new System.Drawing.Point(30, 4);
            this.txtLrn.Margin = new System.Windows.Forms.Padding(0);
            this.txtLrn.MenuManager = this.barManager;
            this.txtLrn.Name = "txtLrn";
            this.txtLrn.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtLrn.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtLrn.Properties.Appearance.Options.UseBackColor = true;
            this.txtLrn.Properties.Appearance.Options.UseFont = true;
            this.txtLrn.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtLrn.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtLrn.Size = new System.Drawing.Size(372, 24);
            this.txtLrn.TabIndex = 1;
            this.txtLrn.TabStop = false;
            // 
            // cbmTransitMovementEditor
            // 
            this.cbmTransitMovementEditor.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsMovement);
            defaultConverter1.Editability = FensaFen.UI.Editability.Never;
            this.cbmTransitMovementEditor.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtLrn, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsMovement), "LocalReference", defaultConverter1));
            defaultConverter2.Editability = FensaFen.UI.Editability.Never;
            this.cbmTransitMovementEditor.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMrn, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsMovement), "MovementReference", defaultConverter2));
            dateConverter1.FormatString = "G";
            this.cbmTransitMovementEditor.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lblRecordStatusTime, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsMovement), "StatusDateTime", dateConverter1));
            this.cbmTransitMovementEditor.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTransportId, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsMovement), "TransportIdentity"));
            listConverter1.ListSource = null;
            this.cbmTransitMovementEditor.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lueTransportMode, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsMovement), "TransportMode", listConverter1));
            dateConverter2.Editability = FensaFen.UI.Editability.Never;
            this.cbmTransitMovementEditor.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtInToTransitDate, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsMovement), "IntoTransitDate", dateConverter2));
            dateConverter3.Editability = FensaFen.UI.Editability.Never;
            this.cbmTransitMovementEditor.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtWriteOffDate, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsMovement), "WriteOffDate", dateConverter3));
            defaultConverter3.Editability = FensaFen.UI.Editability.Never;
            this.cbmTransitMovementEditor.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTotalGuaranteeReferenceAmount, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsMovement), "TotalGuaranteeReferenceAmount", defaultConverter3));
            defaultConverter4.Editability = FensaFen.UI.Editability.Never;
            this.cbmTransitMovementEditor.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtAvailableGuaranteeReferenceAmount, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsMovement), "AvailableGuaranteeReferenceAmount", defaultConverter4));
            defaultConverter5.Editability = FensaFen.UI.Editability.Never;
            this.cbmTransitMovementEditor.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPotentialGuaranteeAmount, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsMovement), "PotentialGuaranteeAmount", defaultConverter5));
            this.cbmTransitMovementEditor.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkFallback, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsMovement), "IsFallback"));
            // 
            // lblRecordStatusTime
            // 
            this.lblRecordStatusTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRecordStatusTime.AutoSize = true;
            this.lblRecordStatusTime.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecordStatusTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.lblRecordStatusTime.Location = new System.Drawing.Point(245, 23);
            this.lblRecordStatusTime.Name = "lblRecordStatusTime";
            this.lblRecordStatusTime.Size = new System.Drawing.Size(94, 12);
            this.lblRecordStatusTime.TabIndex = 2;
            this.lblRecordStatusTime.Text = "25/05/2010 15:33:33";
            // 
            // txtTransportId
            // 
            this.txtTransportId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMovementLayout.SetColumnSpan(this.txtTransportId, 2);
            this.txtTransportId.EditMask = "";
            this.txtTransportId.Location = new System.Drawing.Point(614, 30);
            this.txtTransportId.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtTransportId.MenuManager = this.barManager;
            this.txtTransportId.Name = "txtTransportId";
            this.txtTransportId.SelectAllOnEnter = false;
            this.txtTransportId.ShowPlaceHolders = true;
            this.txtTransportId.Size = new System.Drawing.Size(205, 20);
            this.txtTransportId.TabIndex = 13;
            this.txtTransportId.TextBehavior.CueBannerText = null;
            this.txtTransportId.UseMaskAsDisplayFormat = false;
            // 
            // lueTransportMode
            // 
            this.lueTransportMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMovementLayout.SetColumnSpan(this.lueTransportMode, 3);
            this.lueTransportMode.Location = new System.Drawing.Point(153, 84);
            this.lueTransportMode.MenuManager = this.barManager;
            this.lueTransportMode.Name = "lueTransportMode";
            this.lueTransportMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueTransportMode.Size = new System.Drawing.Size(265, 20);
            this.lueTransportMode.TabIndex = 7;
            // 
            // txtInToTransitDate
            // 
            this.txtInToTransitDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMovementLayout.SetColumnSpan(this.txtInToTransitDate, 2);
            this.txtInToTransitDate.Location = new System.Drawing.Point(611, 57);
            this.txtInToTransitDate.Margin = new System.Windows.Forms.Padding(0);
            this.txtInToTransitDate.Name = "txtInToTransitDate";
            this.txtInToTransitDate.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txtInToTransitDate.Properties.Appearance.Options.UseBackColor = true;
            this.txtInToTransitDate.Size = new System.Drawing.Size(211, 20);
            this.txtInToTransitDate.TabIndex = 22;
            this.txtInToTransitDate.TabStop = false;
            // 
            // txtWriteOffDate
            // 
            this.txtWriteOffDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMovementLayout.SetColumnSpan(this.txtWriteOffDate, 2);
            this.txtWriteOffDate.Location = new System.Drawing.Point(611, 84);
            this.txtWriteOffDate.Margin = new System.Windows.Forms.Padding(0);
            this.txtWriteOffDate.MenuManager = this.barManager;
            this.txtWriteOffDate.Name = "txtWriteOffDate";
            this.txtWriteOffDate.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txtWriteOffDate.Properties.Appearance.Options.UseBackColor = true;
            this.txtWriteOffDate.Properties.ReadOnly = true;
            this.txtWriteOffDate.Size = new System.Drawing.Size(211, 20);
            this.txtWriteOffDate.TabIndex = 17;
            this.txtWriteOffDate.TabStop = false;
            // 
            // txtTotalGuaranteeReferenceAmount
            // 
            this.txtTotalGuaranteeReferenceAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMovementLayout.SetColumnSpan(this.txtTotalGuaranteeReferenceAmount, 2);
            this.txtTotalGuaranteeReferenceAmount.Location = new System.Drawing.Point(611, 111);
            this.txtTotalGuaranteeReferenceAmount.Margin = new System.Windows.Forms.Padding(0);
            this.txtTotalGuaranteeReferenceAmount.MenuManager = this.barManager;
            this.txtTotalGuaranteeReferenceAmount.Name = "txtTotalGuaranteeReferenceAmount";
            this.txtTotalGuaranteeReferenceAmount.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txtTotalGuaranteeReferenceAmount.Properties.Appearance.Options.UseBackColor = true;
            this.txtTotalGuaranteeReferenceAmount.Properties.ReadOnly = true;
            this.txtTotalGuaranteeReferenceAmount.Size = new System.Drawing.Size(211, 20);
            this.txtTotalGuaranteeReferenceAmount.TabIndex = 29;
            this.txtTotalGuaranteeReferenceAmount.TabStop = false;
            // 
            // txtAvailableGuaranteeReferenceAmount
            // 
            this.txtAvailableGuaranteeReferenceAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMovementLayout.SetColumnSpan(this.txtAvailableGuaranteeReferenceAmount, 2);
            this.txtAvailableGuaranteeReferenceAmount.Location = new System.Drawing.Point(611, 138);
            this.txtAvailableGuaranteeReferenceAmount.Margin = new System.Windows.Forms.Padding(0);
            this.txtAvailableGuaranteeReferenceAmount.MenuManager = this.barManager;
            this.txtAvailableGuaranteeReferenceAmount.Name = "txtAvailableGuaranteeReferenceAmount";
            this.txtAvailableGuaranteeReferenceAmount.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txtAvailableGuaranteeReferenceAmount.Properties.Appearance.Options.UseBackColor = true;
            this.txtAvailableGuaranteeReferenceAmount.Properties.ReadOnly = true;
            this.txtAvailableGuaranteeReferenceAmount.Size = new System.Drawing.Size(211, 20);
            this.txtAvailableGuaranteeReferenceAmount.TabIndex = 25;
            this.txtAvailableGuaranteeReferenceAmount.TabStop = false;
            // 
            // txtPotentialGuaranteeAmount
            // 
            this.txtPotentialGuaranteeAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMovementLayout.SetColumnSpan(this.txtPotentialGuaranteeAmount, 2);
            this.txtPotentialGuaranteeAmount.Location = new System.Drawing.Point(611, 165);
            this.txtPotentialGuaranteeAmount.Margin = new System.Windows.Forms.Padding(0);
            this.txtPotentialGuaranteeAmount.MenuManager = this.barManager;
            this.txtPotentialGuaranteeAmount.Name = "txtPotentialGuaranteeAmount";
            this.txtPotentialGuaranteeAmount.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txtPotentialGuaranteeAmount.Properties.Appearance.Options.UseBackColor = true;
            this.txtPotentialGuaranteeAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPotentialGuaranteeAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtPotentialGuaranteeAmount.Properties.ReadOnly = true;
            this.txtPotentialGuaranteeAmount.Size = new System.Drawing.Size(211, 20);
            this.txtPotentialGuaranteeAmount.TabIndex = 19;
            this.txtPotentialGuaranteeAmount.TabStop = false;
            // 
            // chkFallback
            // 
            this.chkFallback.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chkFallback.AutoCheck = false;
            this.chkFallback.Location = new System.Drawing.Point(153, 138);
            this.chkFallback.Name = "chkFallback";
            this.chkFallback.Size = new System.Drawing.Size(24, 21);
            this.chkFallback.TabIndex = 32;
            this.chkFallback.UseVisualStyleBackColor = true;
            this.chkFallback.Click += new System.EventHandler(this.OnFallbackCheckClick);
            // 
            // lblRecordStatus
            // 
            this.lblRecordStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStatus.SetColumnSpan(this.lblRecordStatus, 2);
            this.lblRecordStatus.EditValue = "Status";
            this.lblRecordStatus.Location = new System.Drawing.Point(0, 0);
            this.lblRecordStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lblRecordStatus.Name = "lblRecordStatus";
            this.lblRecordStatus.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.lblRecordStatus.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecordStatus.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.lblRecordStatus.Properties.Appearance.Options.UseBackColor = true;
            this.lblRecordStatus.Properties.Appearance.Options.UseFont = true;
            this.lblRecordStatus.Properties.Appearance.Options.UseForeColor = true;
            this.lblRecordStatus.Properties.Appearance.Options.UseTextOptions = true;
            this.lblRecordStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblRecordStatus.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.lblRecordStatus.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblRecordStatus.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.lblRecordStatus.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblRecordStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblRecordStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblRecordStatus.Size = new System.Drawing.Size(462, 24);
            this.lblRecordStatus.TabIndex = 0;
            this.lblRecordStatus.TabStop = false;
            // 
            // xtpConsignment
            // 
            this.xtpConsignment.Name = "xtpConsignment";
            this.xtpConsignment.Size = new System.Drawing.Size(716, 349);
            // 
            // acvConsignee
            // 
            this.acvConsignee.AddToCrmVisible = false;
            this.acvConsignee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMovementLayout.SetColumnSpan(this.acvConsignee, 3);
            this.acvConsignee.Location = new System.Drawing.Point(153, 30);
            this.acvConsignee.Name = "acvConsignee";
            this.acvConsignee.ReadOnly = false;
            this.acvConsignee.ShowPopupAfterAccountSearchedFailure = false;
            this.acvConsignee.Size = new System.Drawing.Size(265, 21);
            this.acvConsignee.TabIndex = 3;
            // 
            // acvConsignor
            // 
            this.acvConsignor.AddToCrmVisible = false;
            this.acvConsignor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMovementLayout.SetColumnSpan(this.acvConsignor, 3);
            this.acvConsignor.Location = new System.Drawing.Point(153, 3);
            this.acvConsignor.Name = "acvConsignor";
            this.acvConsignor.ReadOnly = false;
            this.acvConsignor.ShowPopupAfterAccountSearchedFailure = false;
            this.acvConsignor.Size = new System.Drawing.Size(265, 21);
            this.acvConsignor.TabIndex = 2;
            // 
            // tlpMovementLayout
            // 
            this.tlpMovementLayout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMovementLayout.ColumnCount = 8;
            this.tlpMovementLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpMovementLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpMovementLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpMovementLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMovementLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpMovementLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpMovementLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpMovementLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMovementLayout.Controls.Add(this.txtWriteOffDate, 6, 3);
            this.tlpMovementLayout.Controls.Add(this.txtPotentialGuaranteeAmount, 6, 6);
            this.tlpMovementLayout.Controls.Add(this.elcDestinationCountry, 6, 0);
            this.tlpMovementLayout.Controls.Add(this.lblCountryOfDestination, 5, 0);
            this.tlpMovementLayout.Controls.Add(this.acvConsignor, 1, 0);
            this.tlpMovementLayout.Controls.Add(this.acvConsignee, 1, 1);
            this.tlpMovementLayout.Controls.Add(this.lblTransportId, 5, 1);
            this.tlpMovementLayout.Controls.Add(this.txtTransportId, 6, 1);
            this.tlpMovementLayout.Controls.Add(this.lblTransportMode, 0, 3);
            this.tlpMovementLayout.Controls.Add(this.lueTransportMode, 1, 3);
            this.tlpMovementLayout.Controls.Add(this.elcDispatchCountry, 1, 2);
            this.tlpMovementLayout.Controls.Add(this.lblDispatchCountry, 0, 2);
            this.tlpMovementLayout.Controls.Add(this.lblIntoTransitDate, 5, 2);
            this.tlpMovementLayout.Controls.Add(this.lblWriteOffDate, 5, 3);
            this.tlpMovementLayout.Controls.Add(this.lblPotentialGuaranteeAmount, 5, 6);
            this.tlpMovementLayout.Controls.Add(this.lblConsignor, 0, 0);
            this.tlpMovementLayout.Controls.Add(this.lblConsignee, 0, 1);
            this.tlpMovementLayout.Controls.Add(this.txtInToTransitDate, 6, 2);
            this.tlpMovementLayout.Controls.Add(this.txtAvailableGuaranteeReferenceAmount, 6, 5);
            this.tlpMovementLayout.Controls.Add(this.lblTransportNationality, 0, 4);
            this.tlpMovementLayout.Controls.Add(this.elcTransportNationality, 1, 4);
            this.tlpMovementLayout.Controls.Add(this.txtTotalGuaranteeReferenceAmount, 6, 4);
            this.tlpMovementLayout.Controls.Add(this.labelControl1, 4, 4);
            this.tlpMovementLayout.Controls.Add(this.lblAvailableGuaranteeReferenceAmount, 3, 5);
            this.tlpMovementLayout.Controls.Add(this.chkFallback, 1, 5);
            this.tlpMovementLayout.Controls.Add(this.lblFallback, 0, 5);
            this.tlpMovementLayout.Location = new System.Drawing.Point(3, 99);
            this.tlpMovementLayout.Name = "tlpMovementLayout";
            this.tlpMovementLayout.RowCount = 8;
            this.tlpMovementLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpMovementLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpMovementLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpMovementLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpMovementLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpMovementLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpMovementLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpMovementLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpMovementLayout.Size = new System.Drawing.Size(822, 217);
            this.tlpMovementLayout.TabIndex = 1;
            // 
            // elcDestinationCountry
            // 
            this.elcDestinationCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcDestinationCountry.BackColor = System.Drawing.Color.Transparent;
            this.tlpMovementLayout.SetColumnSpan(this.elcDestinationCountry, 2);
            this.elcDestinationCountry.CustomErrorText = null;
            this.elcDestinationCountry.DataSource = null;
            this.elcDestinationCountry.Location = new System.Drawing.Point(614, 3);
            this.elcDestinationCountry.LookupDescriptor = "ISO Country Code";
            this.elcDestinationCountry.LookupQuery = null;
            this.elcDestinationCountry.MaxLength = 2;
            this.elcDestinationCountry.Name = "elcDestinationCountry";
            this.elcDestinationCountry.ReadOnly = false;
            this.elcDestinationCountry.Size = new System.Drawing.Size(205, 20);
            this.elcDestinationCountry.TabIndex = 11;
            // 
            // lblCountryOfDestination
            // 
            this.lblCountryOfDestination.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCountryOfDestination.Location = new System.Drawing.Point(496, 7);
            this.lblCountryOfDestination.Name = "lblCountryOfDestination";
            this.lblCountryOfDestination.Size = new System.Drawing.Size(112, 13);
            this.lblCountryOfDestination.TabIndex = 10;
            this.lblCountryOfDestination.Text = "Country of destination:";
            // 
            // lblTransportId
            // 
            this.lblTransportId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTransportId.Location = new System.Drawing.Point(543, 34);
            this.lblTransportId.Name = "lblTransportId";
            this.lblTransportId.Size = new System.Drawing.Size(65, 13);
            this.lblTransportId.TabIndex = 12;
            this.lblTransportId.Text = "Transport ID:";
            // 
            // lblTransportMode
            // 
            this.lblTransportMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTransportMode.Location = new System.Drawing.Point(67, 88);
            this.lblTransportMode.Name = "lblTransportMode";
            this.lblTransportMode.Size = new System.Drawing.Size(80, 13);
            this.lblTransportMode.TabIndex = 6;
            this.lblTransportMode.Text = "Transport mode:";
            // 
            // elcDispatchCountry
            // 
            this.elcDispatchCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcDispatchCountry.BackColor = System.Drawing.Color.Transparent;
            this.tlpMovementLayout.SetColumnSpan(this.elcDispatchCountry, 3);
            this.elcDispatchCountry.CustomErrorText = null;
            this.elcDispatchCountry.DataSource = null;
            this.elcDispatchCountry.Location = new System.Drawing.Point(153, 57);
            this.elcDispatchCountry.LookupDescriptor = "ISO Country Code";
            this.elcDispatchCountry.LookupQuery = null;
            this.elcDispatchCountry.MaxLength = 2;
            this.elcDispatchCountry.Name = "elcDispatchCountry";
            this.elcDispatchCountry.ReadOnly = false;
            this.elcDispatchCountry.Size = new System.Drawing.Size(265, 20);
            this.elcDispatchCountry.TabIndex = 5;
            // 
            // lblDispatchCountry
            // 
            this.lblDispatchCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDispatchCountry.Location = new System.Drawing.Point(12, 61);
            this.lblDispatchCountry.Name = "lblDispatchCountry";
            this.lblDispatchCountry.Size = new System.Drawing.Size(135, 13);
            this.lblDispatchCountry.TabIndex = 4;
            this.lblDispatchCountry.Text = "Country of dispatch/export:";
            // 
            // lblIntoTransitDate
            // 
            this.lblIntoTransitDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblIntoTransitDate.Location = new System.Drawing.Point(522, 61);
            this.lblIntoTransitDate.Name = "lblIntoTransitDate";
            this.lblIntoTransitDate.Size = new System.Drawing.Size(86, 13);
            this.lblIntoTransitDate.TabIndex = 14;
            this.lblIntoTransitDate.Text = "Into Transit Date:";
            // 
            // lblWriteOffDate
            // 
            this.lblWriteOffDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWriteOffDate.Location = new System.Drawing.Point(533, 88);
            this.lblWriteOffDate.Name = "lblWriteOffDate";
            this.lblWriteOffDate.Size = new System.Drawing.Size(75, 13);
            this.lblWriteOffDate.TabIndex = 16;
            this.lblWriteOffDate.Text = "Write Off Date:";
            // 
            // lblPotentialGuaranteeAmount
            // 
            this.lblPotentialGuaranteeAmount.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPotentialGuaranteeAmount.Location = new System.Drawing.Point(468, 169);
            this.lblPotentialGuaranteeAmount.Name = "lblPotentialGuaranteeAmount";
            this.lblPotentialGuaranteeAmount.Size = new System.Drawing.Size(140, 13);
            this.lblPotentialGuaranteeAmount.TabIndex = 18;
            this.lblPotentialGuaranteeAmount.Text = "Potential Guarantee Amount:";
            // 
            // lblConsignor
            // 
            this.lblConsignor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConsignor.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblConsignor.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblConsignor.Location = new System.Drawing.Point(95, 7);
            this.lblConsignor.Name = "lblConsignor";
            this.lblConsignor.Size = new System.Drawing.Size(52, 13);
            this.lblConsignor.TabIndex = 20;
            this.lblConsignor.Text = "Consignor:";
            this.lblConsignor.Click += new System.EventHandler(this.OnConsignorLabelClick);
            // 
            // lblConsignee
            // 
            this.lblConsignee.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConsignee.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblConsignee.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblConsignee.Location = new System.Drawing.Point(93, 34);
            this.lblConsignee.Name = "lblConsignee";
            this.lblConsignee.Size = new System.Drawing.Size(54, 13);
            this.lblConsignee.TabIndex = 21;
            this.lblConsignee.Text = "Consignee:";
            this.lblConsignee.Click += new System.EventHandler(this.OnConsigneeLabelClick);
            // 
            // lblTransportNationality
            // 
            this.lblTransportNationality.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTransportNationality.Location = new System.Drawing.Point(42, 115);
            this.lblTransportNationality.Name = "lblTransportNationality";
            this.lblTransportNationality.Size = new System.Drawing.Size(105, 13);
            this.lblTransportNationality.TabIndex = 27;
            this.lblTransportNationality.Text = "Transport Nationality:";
            // 
            // elcTransportNationality
            // 
            this.elcTransportNationality.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.elcTransportNationality.BackColor = System.Drawing.Color.Transparent;
            this.tlpMovementLayout.SetColumnSpan(this.elcTransportNationality, 3);
            this.elcTransportNationality.CustomErrorText = null;
            this.elcTransportNationality.DataSource = null;
            this.elcTransportNationality.Location = new System.Drawing.Point(153, 111);
            this.elcTransportNationality.LookupDescriptor = "ISO Country Code";
            this.elcTransportNationality.LookupQuery = null;
            this.elcTransportNationality.MaxLength = 2;
            this.elcTransportNationality.Name = "elcTransportNationality";
            this.elcTransportNationality.ReadOnly = false;
            this.elcTransportNationality.Size = new System.Drawing.Size(265, 20);
            this.elcTransportNationality.TabIndex = 28;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tlpMovementLayout.SetColumnSpan(this.labelControl1, 2);
            this.labelControl1.Location = new System.Drawing.Point(433, 115);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(175, 13);
            this.labelControl1.TabIndex = 30;
            this.labelControl1.Text = "Total Guarantee Reference Amount:";
            // 
            // lblAvailableGuaranteeReferenceAmount
            // 
            this.lblAvailableGuaranteeReferenceAmount.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tlpMovementLayout.SetColumnSpan(this.lblAvailableGuaranteeReferenceAmount, 3);
            this.lblAvailableGuaranteeReferenceAmount.Location = new System.Drawing.Point(414, 142);
            this.lblAvailableGuaranteeReferenceAmount.Name = "lblAvailableGuaranteeReferenceAmount";
            this.lblAvailableGuaranteeReferenceAmount.Size = new System.Drawing.Size(194, 13);
            this.lblAvailableGuaranteeReferenceAmount.TabIndex = 26;
            this.lblAvailableGuaranteeReferenceAmount.Text = "Available Guarantee Reference Amount:";
            // 
            // lblFallback
            // 
            this.lblFallback.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFallback.Location = new System.Drawing.Point(105, 142);
            this.lblFallback.Name = "lblFallback";
            this.lblFallback.Size = new System.Drawing.Size(42, 13);
            this.lblFallback.TabIndex = 31;
            this.lblFallback.Text = "Fallback:";
            // 
            // tlpStatus
            // 
            this.tlpStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStatus.ColumnCount = 3;
            this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStatus.Controls.Add(this.lblRecordStatus, 0, 0);
            this.tlpStatus.Controls.Add(this.lblRecordStatusTime, 1, 1);
            this.tlpStatus.Controls.Add(this.lblStatusTimeLabel, 0, 1);
            this.tlpStatus.Location = new System.Drawing.Point(359, 51);
            this.tlpStatus.Name = "tlpStatus";
            this.tlpStatus.RowCount = 2;
            this.tlpStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpStatus.Size = new System.Drawing.Size(466, 36);
            this.tlpStatus.TabIndex = 11;
            // 
            // lblStatusTimeLabel
            // 
            this.lblStatusTimeLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatusTimeLabel.AutoSize = true;
            this.lblStatusTimeLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusTimeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(96)))), ((int)(((byte)(193)))));
            this.lblStatusTimeLabel.Location = new System.Drawing.Point(179, 23);
            this.lblStatusTimeLabel.Name = "lblStatusTimeLabel";
            this.lblStatusTimeLabel.Size = new System.Drawing.Size(60, 12);
            this.lblStatusTimeLabel.TabIndex = 1;
            this.lblStatusTimeLabel.Text = "Status Time:";
            // 
            // pbxArrival
            // 
            this.pbxArrival.Image = global::CYRETIX.Sequoia.Client.Ncts.Properties.Resources.ArrivalGray;
            this.pbxArrival.Location = new System.Drawing.Point(87, 3);
            this.pbxArrival.Name = "pbxArrival";
            this.pbxArrival.Size = new System.Drawing.Size(43, 32);
            this.pbxArrival.TabIndex = 16;
            this.pbxArrival.TabStop = false;
            // 
            // pbxDeclaration
            // 
            this.pbxDeclaration.Image = global::CYRETIX.Sequoia.Client.Ncts.Properties.Resources.DeclarationGray;
            this.pbxDeclaration.Location = new System.Drawing.Point(3, 3);
            this.pbxDeclaration.Name = "pbxDeclaration";
            this.pbxDeclaration.Size = new System.Drawing.Size(43, 32);
            this.pbxDeclaration.TabIndex = 17;
            this.pbxDeclaration.TabStop = false;
            // 
            // tlpMovementType
            // 
            this.tlpMovementType.ColumnCount = 2;
            this.tlpMovementType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.0628F));
            this.tlpMovementType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 58.9372F));
            this.tlpMovementType.Controls.Add(this.lblArrival, 1, 1);
            this.tlpMovementType.Controls.Add(this.pbxArrival, 1, 0);
            this.tlpMovementType.Controls.Add(this.pbxDeclaration, 0, 0);
            this.tlpMovementType.Controls.Add(this.lblDeclaration, 0, 1);
            this.tlpMovementType.Location = new System.Drawing.Point(155, 49);
            this.tlpMovementType.Name = "tlpMovementType";
            this.tlpMovementType.RowCount = 2;
            this.tlpMovementType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 76F));
            this.tlpMovementType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tlpMovementType.Size = new System.Drawing.Size(207, 50);
            this.tlpMovementType.TabIndex = 0;
            // 
            // lblArrival
            // 
            this.lblArrival.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblArrival.AutoSize = true;
            this.lblArrival.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArrival.ForeColor = System.Drawing.Color.Black;
            this.lblArrival.Location = new System.Drawing.Point(87, 38);
            this.lblArrival.Name = "lblArrival";
            this.lblArrival.Size = new System.Drawing.Size(35, 12);
            this.lblArrival.TabIndex = 1;
            this.lblArrival.Text = "Arrival";
            // 
            // lblDeclaration
            // 
            this.lblDeclaration.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDeclaration.AutoSize = true;
            this.lblDeclaration.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeclaration.ForeColor = System.Drawing.Color.Black;
            this.lblDeclaration.Location = new System.Drawing.Point(3, 38);
            this.lblDeclaration.Name = "lblDeclaration";
            this.lblDeclaration.Size = new System.Drawing.Size(55, 12);
            this.lblDeclaration.TabIndex = 0;
            this.lblDeclaration.Text = "Declaration";
            // 
            // txtTotalGuaranteeAmount
            // 
            this.txtTotalGuaranteeAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotalGuaranteeAmount.Location = new System.Drawing.Point(581, 111);
            this.txtTotalGuaranteeAmount.Margin = new System.Windows.Forms.Padding(0);
            this.txtTotalGuaranteeAmount.MenuManager = this.barManager;
            this.txtTotalGuaranteeAmount.Name = "txtTotalGuaranteeAmount";
            this.txtTotalGuaranteeAmount.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txtTotalGuaranteeAmount.Properties.Appearance.Options.UseBackColor = true;
            this.txtTotalGuaranteeAmount.Properties.ReadOnly = true;
            this.txtTotalGuaranteeAmount.Size = new System.Drawing.Size(241, 20);
            this.txtTotalGuaranteeAmount.TabIndex = 29;
            this.txtTotalGuaranteeAmount.TabStop = false;
            // 
            // tlpFallback
            // 
            this.tlpFallback.ColumnCount = 1;
            this.tlpFallback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFallback.Controls.Add(this.lblFallbackStatus, 0, 0);
            this.tlpFallback.Location = new System.Drawing.Point(3, 53);
            this.tlpFallback.Name = "tlpFallback";
            this.tlpFallback.RowCount = 1;
            this.tlpFallback.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpFallback.Size = new System.Drawing.Size(103, 31);
            this.tlpFallback.TabIndex = 21;
            // 
            // lblFallbackStatus
            // 
            this.lblFallbackStatus.AutoSize = true;
            this.lblFallbackStatus.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFallbackStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblFallbackStatus.Location = new System.Drawing.Point(0, 0);
            this.lblFallbackStatus.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblFallbackStatus.Name = "lblFallbackStatus";
            this.lblFallbackStatus.Size = new System.Drawing.Size(76, 19);
            this.lblFallbackStatus.TabIndex = 1;
            this.lblFallbackStatus.Text = "Fallback";
            this.lblFallbackStatus.Visible = false;
            // 
            // TransitMovementEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpFallback);
            this.Controls.Add(this.tlpStatus);
            this.Controls.Add(this.tlpMovementLayout);
            this.Controls.Add(this.pnlKeyInformation);
            this.Controls.Add(this.tlpMovementType);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "TransitMovementEditorView";
            this.Size = new System.Drawing.Size(854, 322);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.pnlKeyInformation.ResumeLayout(false);
            this.tblHeader.ResumeLayout(false);
            this.tblHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMrn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLrn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmTransitMovementEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueTransportMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInToTransitDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWriteOffDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGuaranteeReferenceAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvailableGuaranteeReferenceAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPotentialGuaranteeAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRecordStatus.Properties)).EndInit();
            this.tlpMovementLayout.ResumeLayout(false);
            this.tlpMovementLayout.PerformLayout();
            this.tlpStatus.ResumeLayout(false);
            this.tlpStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxArrival)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDeclaration)).EndInit();
            this.tlpMovementType.ResumeLayout(false);
            this.tlpMovementType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGuaranteeAmount.Properties)).EndInit();
            this.tlpFallback.ResumeLayout(false);
            this.tlpFallback.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem tbnDeclaration;
        private DevExpress.XtraBars.BarButtonItem tbnDelete;
        private System.Windows.Forms.Panel pnlKeyInformation;
        private FensaFen.UI.WinForms.ControlBindingManager cbmTransitMovementEditor;
        private DevExpress.XtraEditors.LabelControl lblMrn;
        private DevExpress.XtraEditors.LabelControl lblLrn;
        private System.Windows.Forms.TableLayoutPanel tblHeader;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExMask;
        private DevExpress.XtraBars.BarButtonItem tbnSave;
        private DevExpress.XtraTab.XtraTabPage xtpConsignment;
        private DevExpress.XtraBars.BarButtonItem tbnArrival;
        private DevExpress.XtraBars.BarButtonItem tbnUnloadingRemarks;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtLrn;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtMrn;
        private System.Windows.Forms.TableLayoutPanel tlpMovementLayout;
        private DevExpress.XtraEditors.LabelControl lblTransportMode;
        private DevExpress.XtraEditors.LabelControl lblDispatchCountry;
        private DevExpress.XtraEditors.LabelControl lblCountryOfDestination;
        private DevExpress.XtraEditors.LabelControl lblTransportId;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTransportId;
        private DevExpress.XtraEditors.LookUpEdit lueTransportMode;
        private Client.Infrastructure.DevForce.AccountEditControl.AccountEditView acvConsignee;
        private Client.Infrastructure.DevForce.AccountEditControl.AccountEditView acvConsignor;
        private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcDestinationCountry;
        private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcDispatchCountry;
        private System.Windows.Forms.TableLayoutPanel tlpStatus;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel lblRecordStatus;
        private System.Windows.Forms.Label lblRecordStatusTime;
        private System.Windows.Forms.Label lblStatusTimeLabel;
        private DevExpress.XtraBars.BarButtonItem tbnClientAlerts;
        private DevExpress.XtraEditors.LabelControl lblIntoTransitDate;
        private DevExpress.XtraEditors.LabelControl lblWriteOffDate;
        private DevExpress.XtraBars.BarButtonItem tbnGuarantee;
        private System.Windows.Forms.PictureBox pbxDeclaration;
        private System.Windows.Forms.PictureBox pbxArrival;
        private System.Windows.Forms.TableLayoutPanel tlpMovementType;
        private System.Windows.Forms.Label lblArrival;
        private System.Windows.Forms.Label lblDeclaration;
        private DevExpress.XtraEditors.LabelControl lblConsignor;
        private DevExpress.XtraEditors.LabelControl lblConsignee;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtInToTransitDate;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtWriteOffDate;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtAvailableGuaranteeReferenceAmount;
        private DevExpress.XtraEditors.LabelControl lblAvailableGuaranteeReferenceAmount;
        private DevExpress.XtraEditors.LabelControl lblTransportNationality;
        private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcTransportNationality;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtPotentialGuaranteeAmount;
        private DevExpress.XtraEditors.LabelControl lblPotentialGuaranteeAmount;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtTotalGuaranteeReferenceAmount;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel txtTotalGuaranteeAmount;
        private System.Windows.Forms.CheckBox chkFallback;
        private DevExpress.XtraEditors.LabelControl lblFallback;
        private System.Windows.Forms.TableLayoutPanel tlpFallback;
        private System.Windows.Forms.Label lblFallbackStatus;
    }
}
