namespace CYRETIX.Sequoia.Client.JobCosting.VatCodesEditor
{
    partial class VatCodeView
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
            this.dlgTitle = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.bmBar = new DevExpress.XtraBars.Bar();
            this.btnNew = new DevExpress.XtraBars.BarButtonItem();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tlpVatCodes = new System.Windows.Forms.TableLayoutPanel();
            this.lblVatCode = new DevExpress.XtraEditors.LabelControl();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblAccountsCode = new DevExpress.XtraEditors.LabelControl();
            this.lblValidFrom = new DevExpress.XtraEditors.LabelControl();
            this.lblVatCodeExplanation = new DevExpress.XtraEditors.LabelControl();
            this.lblAccountsCodeExplanation = new DevExpress.XtraEditors.LabelControl();
            this.lblValidTo = new DevExpress.XtraEditors.LabelControl();
            this.txtVatCode = new DevExpress.XtraEditors.TextEdit();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.txtAccountsCode = new DevExpress.XtraEditors.TextEdit();
            this.dteValidFrom = new DevExpress.XtraEditors.DateEdit();
            this.dteValidTo = new DevExpress.XtraEditors.DateEdit();
            this.pnlVatRates = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.tlpVatCodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVatCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountsCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteValidFrom.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteValidFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteValidTo.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteValidTo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dlgTitle
            // 
            this.dlgTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dlgTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dlgTitle.Description = "Manage VAT Code and Rates";
            this.dlgTitle.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dlgTitle.Location = new System.Drawing.Point(0, 0);
            this.dlgTitle.Margin = new System.Windows.Forms.Padding(4);
            this.dlgTitle.Name = "dlgTitle";
            this.dlgTitle.Size = new System.Drawing.Size(470, 50);
            this.dlgTitle.TabIndex = 0;
            this.dlgTitle.Title = "VAT Code";            
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {this.bmBar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockControls.Add(this.standaloneBarDockControl);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {this.btnNew, this.btnSave});
            this.barManager.MaxItemId = 2;
            // 
            // bmBar
            // 
            this.bmBar.BarName = "Main menu";
            this.bmBar.DockCol = 0;
            this.bmBar.DockRow = 0;
            this.bmBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bmBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNew), 
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSave)});
            this.bmBar.OptionsBar.AllowQuickCustomization = false;
            this.bmBar.OptionsBar.DisableClose = true;
            this.bmBar.OptionsBar.DisableCustomization = true;
            this.bmBar.OptionsBar.DrawDragBorder = false;
            this.bmBar.OptionsBar.RotateWhenVertical = false;
            this.bmBar.OptionsBar.UseWholeRow = true;
            this.bmBar.StandaloneBarDockControl = this.standaloneBarDockControl;
            this.bmBar.Text = "Main menu";
            // 
            // btnNew
            // 
            this.btnNew.Caption = "&New";
            this.btnNew.Glyph = global::CYRETIX.Sequoia.Client.JobCosting.Properties.Resources.@add;
            this.btnNew.Id = 0;
            this.btnNew.Name = "btnNew";
            this.btnNew.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnSave
            // 
            this.btnSave.Caption = "&Save";
            this.btnSave.Glyph = global::CYRETIX.Sequoia.Client.JobCosting.Properties.Resources.disk;
            this.btnSave.Id = 1;
            this.btnSave.Name = "btnSave";
            this.btnSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // standaloneBarDockControl
            // 
            this.standaloneBarDockControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.standaloneBarDockControl.CausesValidation = false;
            this.standaloneBarDockControl.Location = new System.Drawing.Point(0, 50);
            this.standaloneBarDockControl.Name = "standaloneBarDockControl";
            this.standaloneBarDockControl.Size = new System.Drawing.Size(470, 23);
            this.standaloneBarDockControl.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(470, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 320);
            this.barDockControlBottom.Size = new System.Drawing.Size(470, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 320);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(470, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 320);
            // 
            // tlpVatCodes
            // 
            this.tlpVatCodes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpVatCodes.ColumnCount = 7;
            this.tlpVatCodes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpVatCodes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpVatCodes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpVatCodes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpVatCodes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpVatCodes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpVatCodes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpVatCodes.Controls.Add(this.lblVatCode, 1, 0);
            this.tlpVatCodes.Controls.Add(this.lblDescription, 1, 1);
            this.tlpVatCodes.Controls.Add(this.lblAccountsCode, 1, 2);
            this.tlpVatCodes.Controls.Add(this.lblValidFrom, 1, 4);
            this.tlpVatCodes.Controls.Add(this.lblVatCodeExplanation, 3, 0);
            this.tlpVatCodes.Controls.Add(this.lblAccountsCodeExplanation, 3, 2);
            this.tlpVatCodes.Controls.Add(this.lblValidTo, 3, 4);
            this.tlpVatCodes.Controls.Add(this.txtVatCode, 2, 0);
            this.tlpVatCodes.Controls.Add(this.txtDescription, 2, 1);
            this.tlpVatCodes.Controls.Add(this.txtAccountsCode, 2, 2);
            this.tlpVatCodes.Controls.Add(this.dteValidFrom, 2, 4);
            this.tlpVatCodes.Controls.Add(this.dteValidTo, 4, 4);
            this.tlpVatCodes.Location = new System.Drawing.Point(0, 73);
            this.tlpVatCodes.Name = "tlpVatCodes";
            this.tlpVatCodes.RowCount = 5;
            this.tlpVatCodes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpVatCodes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpVatCodes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpVatCodes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tlpVatCodes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpVatCodes.Size = new System.Drawing.Size(470, 108);
            this.tlpVatCodes.TabIndex = 1;
            // 
            // lblVatCode
            // 
            this.lblVatCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblVatCode.Location = new System.Drawing.Point(54, 7);
            this.lblVatCode.Name = "lblVatCode";
            this.lblVatCode.Size = new System.Drawing.Size(51, 13);
            this.lblVatCode.TabIndex = 0;
            this.lblVatCode.Text = "VAT Code:";
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDescription.Location = new System.Drawing.Point(48, 34);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "Description:";
            // 
            // lblAccountsCode
            // 
            this.lblAccountsCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAccountsCode.Location = new System.Drawing.Point(29, 61);
            this.lblAccountsCode.Name = "lblAccountsCode";
            this.tlpVatCodes.SetRowSpan(this.lblAccountsCode, 2);
            this.lblAccountsCode.Size = new System.Drawing.Size(76, 13);
            this.lblAccountsCode.TabIndex = 5;
            this.lblAccountsCode.Text = "Accounts Code:";
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblValidFrom.Location = new System.Drawing.Point(52, 88);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(53, 13);
            this.lblValidFrom.TabIndex = 8;
            this.lblValidFrom.Text = "Valid From:";
            // 
            // lblVatCodeExplanation
            // 
            this.lblVatCodeExplanation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpVatCodes.SetColumnSpan(this.lblVatCodeExplanation, 3);
            this.lblVatCodeExplanation.Location = new System.Drawing.Point(203, 7);
            this.lblVatCodeExplanation.Name = "lblVatCodeExplanation";
            this.lblVatCodeExplanation.Size = new System.Drawing.Size(182, 13);
            this.lblVatCodeExplanation.TabIndex = 2;
            this.lblVatCodeExplanation.Text = "This code will appear on sales invoices";
            // 
            // lblAccountsCodeExplanation
            // 
            this.lblAccountsCodeExplanation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tlpVatCodes.SetColumnSpan(this.lblAccountsCodeExplanation, 3);
            this.lblAccountsCodeExplanation.Location = new System.Drawing.Point(203, 57);
            this.lblAccountsCodeExplanation.Name = "lblAccountsCodeExplanation";
            this.tlpVatCodes.SetRowSpan(this.lblAccountsCodeExplanation, 2);
            this.lblAccountsCodeExplanation.Size = new System.Drawing.Size(252, 26);
            this.lblAccountsCodeExplanation.TabIndex = 7;
            this.lblAccountsCodeExplanation.Text = "The code used by your accounts system to recognise this VAT code";
            // 
            // lblValidTo
            // 
            this.lblValidTo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblValidTo.Location = new System.Drawing.Point(276, 88);
            this.lblValidTo.Name = "lblValidTo";
            this.lblValidTo.Size = new System.Drawing.Size(41, 13);
            this.lblValidTo.TabIndex = 10;
            this.lblValidTo.Text = "Valid To:";
            // 
            // txtVatCode
            // 
            this.txtVatCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVatCode.Location = new System.Drawing.Point(111, 3);
            this.txtVatCode.MenuManager = this.barManager;
            this.txtVatCode.Name = "txtVatCode";
            this.txtVatCode.Properties.Mask.EditMask = "[A-Z0-9]{1,10}";
            this.txtVatCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtVatCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtVatCode.Size = new System.Drawing.Size(86, 20);
            this.txtVatCode.TabIndex = 1;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpVatCodes.SetColumnSpan(this.txtDescription, 4);
            this.txtDescription.Location = new System.Drawing.Point(111, 30);
            this.txtDescription.MenuManager = this.barManager;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Properties.MaxLength = 35;
            this.txtDescription.Size = new System.Drawing.Size(344, 20);
            this.txtDescription.TabIndex = 4;
            // 
            // txtAccountsCode
            // 
            this.txtAccountsCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAccountsCode.Location = new System.Drawing.Point(111, 57);
            this.txtAccountsCode.MenuManager = this.barManager;
            this.txtAccountsCode.Name = "txtAccountsCode";
            this.txtAccountsCode.Properties.Mask.EditMask = "[A-Z0-9]{1,10}";
            this.txtAccountsCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAccountsCode.Properties.Mask.ShowPlaceHolders = false;
            this.tlpVatCodes.SetRowSpan(this.txtAccountsCode, 2);
            this.txtAccountsCode.Size = new System.Drawing.Size(86, 20);
            this.txtAccountsCode.TabIndex = 6;
            // 
            // dteValidFrom
            // 
            this.dteValidFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dteValidFrom.EditValue = null;
            this.dteValidFrom.Location = new System.Drawing.Point(111, 84);
            this.dteValidFrom.MenuManager = this.barManager;
            this.dteValidFrom.Name = "dteValidFrom";
            this.dteValidFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteValidFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteValidFrom.Size = new System.Drawing.Size(86, 20);
            this.dteValidFrom.TabIndex = 9;
            // 
            // dteValidTo
            // 
            this.dteValidTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dteValidTo.EditValue = null;
            this.dteValidTo.Location = new System.Drawing.Point(323, 84);
            this.dteValidTo.MenuManager = this.barManager;
            this.dteValidTo.Name = "dteValidTo";
            this.dteValidTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteValidTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteValidTo.Size = new System.Drawing.Size(86, 20);
            this.dteValidTo.TabIndex = 11;
            // 
            // pnlVatRates
            // 
            this.pnlVatRates.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlVatRates.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlVatRates.Location = new System.Drawing.Point(8, 189);
            this.pnlVatRates.Name = "pnlVatRates";
            this.pnlVatRates.Size = new System.Drawing.Size(454, 123);
            this.pnlVatRates.TabIndex = 2;
            // 
            // VatCodeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlVatRates);
            this.Controls.Add(this.tlpVatCodes);
            this.Controls.Add(this.standaloneBarDockControl);
            this.Controls.Add(this.dlgTitle);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Name = "VatCodeView";
            this.Size = new System.Drawing.Size(470, 320);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.tlpVatCodes.ResumeLayout(false);
            this.tlpVatCodes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVatCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountsCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteValidFrom.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteValidFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteValidTo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteValidTo.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dlgTitle;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar bmBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnNew;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl;
        private System.Windows.Forms.Panel pnlVatRates;
        private System.Windows.Forms.TableLayoutPanel tlpVatCodes;
        private DevExpress.XtraEditors.LabelControl lblVatCode;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.LabelControl lblAccountsCode;
        private DevExpress.XtraEditors.LabelControl lblValidFrom;
        private DevExpress.XtraEditors.LabelControl lblVatCodeExplanation;
        private DevExpress.XtraEditors.LabelControl lblAccountsCodeExplanation;
        private DevExpress.XtraEditors.LabelControl lblValidTo;
        private DevExpress.XtraEditors.TextEdit txtVatCode;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.TextEdit txtAccountsCode;
        private DevExpress.XtraEditors.DateEdit dteValidFrom;
        private DevExpress.XtraEditors.DateEdit dteValidTo;
    }
}
