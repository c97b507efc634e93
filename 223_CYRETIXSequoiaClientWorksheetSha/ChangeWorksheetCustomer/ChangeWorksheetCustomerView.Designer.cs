namespace CYRETIX.Sequoia.Client.WorksheetShared.ChangeWorksheetCustomer
{
    partial class ChangeWorksheetCustomerView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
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
            this.dtbRenominate = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.bmChangeCustomer = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnSaveClose = new DevExpress.XtraBars.BarButtonItem();
            this.sbdRequestToRenominate = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pnlKeyInformation = new System.Windows.Forms.Panel();
            this.tblHeader = new System.Windows.Forms.TableLayoutPanel();
            this.dblReference = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblReference = new DevExpress.XtraEditors.LabelControl();
            this.dblType = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblType = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.beNewCustomer = new DevExpress.XtraEditors.ButtonEdit();
            this.lblNewCustomer = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.bmChangeCustomer)).BeginInit();
            this.pnlKeyInformation.SuspendLayout();
            this.tblHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblType.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beNewCustomer.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dtbRenominate
            // 
            this.dtbRenominate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dtbRenominate.Description = "Enter or lookup a CRM account to select as the customer for this worksheet";
            this.dtbRenominate.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtbRenominate.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtbRenominate.Location = new System.Drawing.Point(0, 0);
            this.dtbRenominate.Margin = new System.Windows.Forms.Padding(4);
            this.dtbRenominate.Name = "dtbRenominate";
            this.dtbRenominate.Size = new System.Drawing.Size(566, 50);
            this.dtbRenominate.TabIndex = 3;
            this.dtbRenominate.Title = "Change Worksheet Customer";
            // 
            // bmChangeCustomer
            // 
            this.bmChangeCustomer.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.bmChangeCustomer.DockControls.Add(this.barDockControlTop);
            this.bmChangeCustomer.DockControls.Add(this.barDockControlBottom);
            this.bmChangeCustomer.DockControls.Add(this.barDockControlLeft);
            this.bmChangeCustomer.DockControls.Add(this.barDockControlRight);
            this.bmChangeCustomer.DockControls.Add(this.sbdRequestToRenominate);
            this.bmChangeCustomer.Form = this;
            this.bmChangeCustomer.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSaveClose});
            this.bmChangeCustomer.MaxItemId = 1;
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 2";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSaveClose)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.RotateWhenVertical = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.StandaloneBarDockControl = this.sbdRequestToRenominate;
            this.bar1.Text = "Custom 2";
            // 
            // btnSaveClose
            // 
            this.btnSaveClose.Caption = "&Save && Close";
            this.btnSaveClose.Glyph = global::CYRETIX.Sequoia.Client.WorksheetShared.Properties.Resources.disk;
            this.btnSaveClose.Id = 0;
            this.btnSaveClose.Name = "btnSaveClose";
            this.btnSaveClose.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // sbdRequestToRenominate
            // 
            this.sbdRequestToRenominate.CausesValidation = false;
            this.sbdRequestToRenominate.Dock = System.Windows.Forms.DockStyle.Top;
            this.sbdRequestToRenominate.Location = new System.Drawing.Point(0, 50);
            this.sbdRequestToRenominate.Name = "sbdRequestToRenominate";
            this.sbdRequestToRenominate.Size = new System.Drawing.Size(566, 24);
            this.sbdRequestToRenominate.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(566, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 178);
            this.barDockControlBottom.Size = new System.Drawing.Size(566, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 178);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(566, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 178);
            // 
            // pnlKeyInformation
            // 
            this.pnlKeyInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKeyInformation.BackColor = System.Drawing.Color.White;
            this.pnlKeyInformation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlKeyInformation.Controls.Add(this.tblHeader);
            this.pnlKeyInformation.Location = new System.Drawing.Point(8, 79);
            this.pnlKeyInformation.Name = "pnlKeyInformation";
            this.pnlKeyInformation.Size = new System.Drawing.Size(550, 50);
            this.pnlKeyInformation.TabIndex = 0;
            // 
            // tblHeader
            // 
            this.tblHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblHeader.BackColor = System.Drawing.Color.Transparent;
            this.tblHeader.ColumnCount = 4;
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 141F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 227F));
            this.tblHeader.Controls.Add(this.dblReference, 0, 0);
            this.tblHeader.Controls.Add(this.lblReference, 0, 0);
            this.tblHeader.Controls.Add(this.dblType, 3, 0);
            this.tblHeader.Controls.Add(this.lblType, 2, 0);
            this.tblHeader.Location = new System.Drawing.Point(8, 7);
            this.tblHeader.Name = "tblHeader";
            this.tblHeader.RowCount = 1;
            this.tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblHeader.Size = new System.Drawing.Size(537, 32);
            this.tblHeader.TabIndex = 0;
            // 
            // dblReference
            // 
            this.dblReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblReference.Location = new System.Drawing.Point(63, 7);
            this.dblReference.Margin = new System.Windows.Forms.Padding(0);
            this.dblReference.Name = "dblReference";
            this.dblReference.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.dblReference.Properties.Appearance.Options.UseBackColor = true;
            this.dblReference.Properties.Appearance.Options.UseTextOptions = true;
            this.dblReference.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblReference.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblReference.Properties.ReadOnly = true;
            this.dblReference.Size = new System.Drawing.Size(141, 18);
            this.dblReference.TabIndex = 20;
            this.dblReference.TabStop = false;
            // 
            // lblReference
            // 
            this.lblReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblReference.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblReference.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblReference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblReference.Location = new System.Drawing.Point(6, 9);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(54, 13);
            this.lblReference.TabIndex = 0;
            this.lblReference.Text = "Reference:";
            // 
            // dblType
            // 
            this.dblType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblType.Location = new System.Drawing.Point(310, 7);
            this.dblType.Margin = new System.Windows.Forms.Padding(0);
            this.dblType.Name = "dblType";
            this.dblType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.dblType.Properties.Appearance.Options.UseBackColor = true;
            this.dblType.Properties.Appearance.Options.UseTextOptions = true;
            this.dblType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblType.Properties.ReadOnly = true;
            this.dblType.Size = new System.Drawing.Size(227, 18);
            this.dblType.TabIndex = 21;
            this.dblType.TabStop = false;
            // 
            // lblType
            // 
            this.lblType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblType.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblType.Location = new System.Drawing.Point(279, 9);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(28, 13);
            this.lblType.TabIndex = 4;
            this.lblType.Text = "Type:";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.beNewCustomer, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblNewCustomer, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 139);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(550, 27);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // beNewCustomer
            // 
            this.beNewCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beNewCustomer.Location = new System.Drawing.Point(85, 3);
            this.beNewCustomer.Name = "beNewCustomer";
            this.beNewCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beNewCustomer.Size = new System.Drawing.Size(462, 20);
            this.beNewCustomer.TabIndex = 1;
            this.beNewCustomer.Tag = "4/17";
            this.beNewCustomer.Validated += new System.EventHandler(this.OnCustomerValidated);
            // 
            // lblNewCustomer
            // 
            this.lblNewCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNewCustomer.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblNewCustomer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblNewCustomer.Location = new System.Drawing.Point(3, 7);
            this.lblNewCustomer.Name = "lblNewCustomer";
            this.lblNewCustomer.Size = new System.Drawing.Size(76, 13);
            this.lblNewCustomer.TabIndex = 1;
            this.lblNewCustomer.Text = "New Customer:";
            // 
            // ChangeWorksheetCustomerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.pnlKeyInformation);
            this.Controls.Add(this.sbdRequestToRenominate);
            this.Controls.Add(this.dtbRenominate);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ChangeWorksheetCustomerView";
            this.Size = new System.Drawing.Size(566, 178);
            ((System.ComponentModel.ISupportInitialize)(this.bmChangeCustomer)).EndInit();
            this.pnlKeyInformation.ResumeLayout(false);
            this.tblHeader.ResumeLayout(false);
            this.tblHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblType.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beNewCustomer.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbRenominate;
        private DevExpress.XtraBars.BarManager bmChangeCustomer;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem btnSaveClose;
        private DevExpress.XtraBars.StandaloneBarDockControl sbdRequestToRenominate;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.Panel pnlKeyInformation;
        private System.Windows.Forms.TableLayoutPanel tblHeader;
        private DevExpress.XtraEditors.LabelControl lblType;
        private DevExpress.XtraEditors.LabelControl lblReference;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl lblNewCustomer;
        private DevExpress.XtraEditors.ButtonEdit beNewCustomer;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblReference;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblType;
    }
}
