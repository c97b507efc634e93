namespace CYRETIX.Sequoia.Client.TorroVik.RequestToRenominate
{
    using System.ComponentModel;

    partial class RequestToRenominateView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.None);
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.None);
            FensaFen.UI.DefaultConverter defaultConverter3 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.None);
            this.dtbRenominate = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.elcRenominateToAgent = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
            this.lblAgent = new DevExpress.XtraEditors.LabelControl();
            this.cbmRenominate = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.txtMaster = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtHouse = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtSplitRef = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtShedCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.bmRequestToRenominate = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnSend = new DevExpress.XtraBars.BarButtonItem();
            this.sbdRequestToRenominate = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pnlKeyInformation = new System.Windows.Forms.Panel();
            this.tblHeader = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblMaster = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblHouse = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.cbmRenominate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaster.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSplitRef.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShedCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmRequestToRenominate)).BeginInit();
            this.pnlKeyInformation.SuspendLayout();
            this.tblHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtbRenominate
            // 
            this.dtbRenominate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dtbRenominate.Description = "Enter the Code of the Agent you wish to renominate the consignment to";
            this.dtbRenominate.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtbRenominate.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtbRenominate.Location = new System.Drawing.Point(0, 0);
            this.dtbRenominate.Margin = new System.Windows.Forms.Padding(4);
            this.dtbRenominate.Name = "dtbRenominate";
            this.dtbRenominate.Size = new System.Drawing.Size(471, 50);
            this.dtbRenominate.TabIndex = 2;
            this.dtbRenominate.Title = "Request Renomination";
            // 
            // elcRenominateToAgent
            // 
            this.elcRenominateToAgent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.elcRenominateToAgent.BackColor = System.Drawing.Color.Transparent;
            this.elcRenominateToAgent.DataSource = null;
            this.elcRenominateToAgent.Location = new System.Drawing.Point(52, 146);
            this.elcRenominateToAgent.LookupDescriptor = "Agent Code";
            this.elcRenominateToAgent.LookupQuery = null;
            this.elcRenominateToAgent.MaxLength = 3;
            this.elcRenominateToAgent.Name = "elcRenominateToAgent";
            this.elcRenominateToAgent.ReadOnly = false;
            this.elcRenominateToAgent.Size = new System.Drawing.Size(403, 20);
            this.elcRenominateToAgent.TabIndex = 1;
            // 
            // lblAgent
            // 
            this.lblAgent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAgent.Location = new System.Drawing.Point(14, 150);
            this.lblAgent.Name = "lblAgent";
            this.lblAgent.Size = new System.Drawing.Size(33, 13);
            this.lblAgent.TabIndex = 0;
            this.lblAgent.Text = "Agent:";
            // 
            // cbmRenominate
            // 
            this.cbmRenominate.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory);
            defaultConverter1.Editability = FensaFen.UI.Editability.None;
            defaultConverter2.Editability = FensaFen.UI.Editability.None;
            defaultConverter3.Editability = FensaFen.UI.Editability.None;
            this.cbmRenominate.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMaster, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "AirWaybillMasterFull", defaultConverter1));
            this.cbmRenominate.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtHouse, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "AirWaybillHouse", defaultConverter2));
            this.cbmRenominate.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSplitRef, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "AirWaybillSplitReference", defaultConverter3));
            // 
            // txtMaster
            // 
            this.txtMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaster.EditMask = "([A-Z0-9]{3}|[0-9]{3})-[0-9]{8}";
            this.txtMaster.Location = new System.Drawing.Point(164, 4);
            this.txtMaster.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMaster.Name = "txtMaster";
            this.txtMaster.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaster.Properties.Appearance.Options.UseFont = true;
            this.txtMaster.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtMaster.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtMaster.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtMaster.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMaster.Properties.Mask.EditMask = "([A-Z0-9]{3}|[0-9]{3})-[0-9]{8}";
            this.txtMaster.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMaster.Properties.Mask.ShowPlaceHolders = false;
            this.txtMaster.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtMaster.Properties.MaxLength = 12;
            this.txtMaster.SelectAllOnEnter = true;
            this.txtMaster.ShowPlaceHolders = false;
            this.txtMaster.Size = new System.Drawing.Size(89, 24);
            this.txtMaster.TabIndex = 3;
            this.txtMaster.TabStop = false;
            this.txtMaster.UseMaskAsDisplayFormat = true;
            // 
            // txtHouse
            // 
            this.txtHouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHouse.EditMask = "[A-Za-z0-9]{8}";
            this.txtHouse.Location = new System.Drawing.Point(299, 4);
            this.txtHouse.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtHouse.Name = "txtHouse";
            this.txtHouse.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHouse.Properties.Appearance.Options.UseFont = true;
            this.txtHouse.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtHouse.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtHouse.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtHouse.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtHouse.Properties.Mask.EditMask = "[A-Za-z0-9]{8}";
            this.txtHouse.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtHouse.Properties.Mask.ShowPlaceHolders = false;
            this.txtHouse.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtHouse.Properties.MaxLength = 8;
            this.txtHouse.SelectAllOnEnter = true;
            this.txtHouse.ShowPlaceHolders = false;
            this.txtHouse.Size = new System.Drawing.Size(64, 24);
            this.txtHouse.TabIndex = 5;
            this.txtHouse.TabStop = false;
            this.txtHouse.UseMaskAsDisplayFormat = true;
            // 
            // txtSplitRef
            // 
            this.txtSplitRef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSplitRef.EditMask = "[0-9]{2}";
            this.txtSplitRef.Location = new System.Drawing.Point(409, 4);
            this.txtSplitRef.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSplitRef.Name = "txtSplitRef";
            this.txtSplitRef.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSplitRef.Properties.Appearance.Options.UseFont = true;
            this.txtSplitRef.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSplitRef.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSplitRef.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtSplitRef.Properties.Mask.EditMask = "[0-9]{2}";
            this.txtSplitRef.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSplitRef.Properties.Mask.ShowPlaceHolders = false;
            this.txtSplitRef.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSplitRef.Properties.MaxLength = 2;
            this.txtSplitRef.SelectAllOnEnter = true;
            this.txtSplitRef.ShowPlaceHolders = false;
            this.txtSplitRef.Size = new System.Drawing.Size(21, 24);
            this.txtSplitRef.TabIndex = 7;
            this.txtSplitRef.TabStop = false;
            this.txtSplitRef.UseMaskAsDisplayFormat = true;
            // 
            // txtShedCode
            // 
            this.txtShedCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtShedCode.EditMask = "";
            this.txtShedCode.Location = new System.Drawing.Point(43, 4);
            this.txtShedCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtShedCode.Name = "txtShedCode";
            this.txtShedCode.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtShedCode.Properties.Appearance.Options.UseFont = true;
            this.txtShedCode.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtShedCode.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtShedCode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtShedCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtShedCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtShedCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtShedCode.Properties.MaxLength = 7;
            this.txtShedCode.Properties.ReadOnly = true;
            this.txtShedCode.SelectAllOnEnter = true;
            this.txtShedCode.ShowPlaceHolders = false;
            this.txtShedCode.Size = new System.Drawing.Size(75, 24);
            this.txtShedCode.TabIndex = 1;
            this.txtShedCode.TabStop = false;
            this.txtShedCode.UseMaskAsDisplayFormat = true;
            // 
            // bmRequestToRenominate
            // 
            this.bmRequestToRenominate.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.bmRequestToRenominate.DockControls.Add(this.barDockControlTop);
            this.bmRequestToRenominate.DockControls.Add(this.barDockControlBottom);
            this.bmRequestToRenominate.DockControls.Add(this.barDockControlLeft);
            this.bmRequestToRenominate.DockControls.Add(this.barDockControlRight);
            this.bmRequestToRenominate.DockControls.Add(this.sbdRequestToRenominate);
            this.bmRequestToRenominate.Form = this;
            this.bmRequestToRenominate.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSend});
            this.bmRequestToRenominate.MaxItemId = 1;
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 2";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSend)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.RotateWhenVertical = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.StandaloneBarDockControl = this.sbdRequestToRenominate;
            this.bar1.Text = "Custom 2";
            // 
            // btnSend
            // 
            this.btnSend.Caption = "Send";
            this.btnSend.Glyph = global::CYRETIX.Sequoia.Client.TorroVik.Properties.Resources.send;
            this.btnSend.Id = 0;
            this.btnSend.Name = "btnSend";
            this.btnSend.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // sbdRequestToRenominate
            // 
            this.sbdRequestToRenominate.Dock = System.Windows.Forms.DockStyle.Top;
            this.sbdRequestToRenominate.Location = new System.Drawing.Point(0, 50);
            this.sbdRequestToRenominate.Name = "sbdRequestToRenominate";
            this.sbdRequestToRenominate.Size = new System.Drawing.Size(471, 24);
            this.sbdRequestToRenominate.Text = "standaloneBarDockControl1";
            // 
            // pnlKeyInformation
            // 
            this.pnlKeyInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKeyInformation.BackColor = System.Drawing.Color.White;
            this.pnlKeyInformation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlKeyInformation.Controls.Add(this.tblHeader);
            this.pnlKeyInformation.Location = new System.Drawing.Point(14, 82);
            this.pnlKeyInformation.Name = "pnlKeyInformation";
            this.pnlKeyInformation.Size = new System.Drawing.Size(441, 50);
            this.pnlKeyInformation.TabIndex = 3;
            // 
            // tblHeader
            // 
            this.tblHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblHeader.BackColor = System.Drawing.Color.Transparent;
            this.tblHeader.ColumnCount = 8;
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tblHeader.Controls.Add(this.txtShedCode, 0, 0);
            this.tblHeader.Controls.Add(this.labelControl1, 0, 0);
            this.tblHeader.Controls.Add(this.txtSplitRef, 7, 0);
            this.tblHeader.Controls.Add(this.lblMaster, 2, 0);
            this.tblHeader.Controls.Add(this.labelControl2, 6, 0);
            this.tblHeader.Controls.Add(this.txtHouse, 5, 0);
            this.tblHeader.Controls.Add(this.lblHouse, 4, 0);
            this.tblHeader.Controls.Add(this.txtMaster, 3, 0);
            this.tblHeader.Location = new System.Drawing.Point(3, 7);
            this.tblHeader.Name = "tblHeader";
            this.tblHeader.RowCount = 1;
            this.tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblHeader.Size = new System.Drawing.Size(433, 32);
            this.tblHeader.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl1.Location = new System.Drawing.Point(13, 9);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(24, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Shed";
            // 
            // lblMaster
            // 
            this.lblMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblMaster.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblMaster.Appearance.Options.UseForeColor = true;
            this.lblMaster.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblMaster.Location = new System.Drawing.Point(125, 9);
            this.lblMaster.Name = "lblMaster";
            this.lblMaster.Size = new System.Drawing.Size(33, 13);
            this.lblMaster.TabIndex = 2;
            this.lblMaster.Text = "Master";
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl2.Location = new System.Drawing.Point(383, 9);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(20, 13);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "Split";
            // 
            // lblHouse
            // 
            this.lblHouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblHouse.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblHouse.Appearance.Options.UseForeColor = true;
            this.lblHouse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblHouse.Location = new System.Drawing.Point(263, 9);
            this.lblHouse.Name = "lblHouse";
            this.lblHouse.Size = new System.Drawing.Size(30, 13);
            this.lblHouse.TabIndex = 4;
            this.lblHouse.Text = "House";
            // 
            // RequestToRenominateView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlKeyInformation);
            this.Controls.Add(this.sbdRequestToRenominate);
            this.Controls.Add(this.lblAgent);
            this.Controls.Add(this.elcRenominateToAgent);
            this.Controls.Add(this.dtbRenominate);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "RequestToRenominateView";
            this.Size = new System.Drawing.Size(471, 181);
            ((System.ComponentModel.ISupportInitialize)(this.cbmRenominate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaster.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSplitRef.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShedCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmRequestToRenominate)).EndInit();
            this.pnlKeyInformation.ResumeLayout(false);
            this.tblHeader.ResumeLayout(false);
            this.tblHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbRenominate;
        private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcRenominateToAgent;
        private DevExpress.XtraEditors.LabelControl lblAgent;
        private FensaFen.UI.WinForms.ControlBindingManager cbmRenominate;
        private DevExpress.XtraBars.BarManager bmRequestToRenominate;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.StandaloneBarDockControl sbdRequestToRenominate;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem btnSend;
        private System.Windows.Forms.Panel pnlKeyInformation;
        private System.Windows.Forms.TableLayoutPanel tblHeader;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtShedCode;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSplitRef;
        private DevExpress.XtraEditors.LabelControl lblMaster;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtHouse;
        private DevExpress.XtraEditors.LabelControl lblHouse;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtMaster;
    }
}
