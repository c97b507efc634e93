using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.JobCosting.Properties;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Client.JobCosting.PaymentTermsEditor
{
    partial class PaymentTermsView
    {
        private IContainer components;

        private DialogTitleBar dlgTitle;
        private Bar barMainMenu;
        private BarManager barManager;
        private Bar bmBar;
        private BarButtonItem btnSave;
        private BarButtonItem btnPrintHouseBillOfLading;
        private BarButtonItem btnPrintBillOfLadingInstructions;
        private BarButtonItem btnPrintStandardShippingNote;
        private BarButtonItem btnGenerateHouseBillOfLadingPdf;
        private BarButtonItem btnGenerateBillOfLadingInstructionsPdf;
        private BarButtonItem btnGenerateStandardShippingNotePdf;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem btnNew;
        private StandaloneBarDockControl barDock;
        private System.Windows.Forms.TableLayoutPanel tlpPaymentTerms;
        private LabelControl lblValidFrom;
        private LabelControl lblDescription;
        private LabelControl lblPaymentTerm;
        private TextEdit txtPaymentTerm;
        private TextEdit txtDescription;
        private LabelControl lblValidTo;
        private DateEdit dteValidFrom;
        private DateEdit dteValidTo;


        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.dlgTitle = new global::CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.barMainMenu = new global::DevExpress.XtraBars.Bar();
            this.barManager = new global::DevExpress.XtraBars.BarManager(this.components);
            this.bmBar = new global::DevExpress.XtraBars.Bar();
            this.btnNew = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnSave = new global::DevExpress.XtraBars.BarButtonItem();
            this.barDock = new global::DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new global::DevExpress.XtraBars.BarDockControl();
            this.btnPrintHouseBillOfLading = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnPrintBillOfLadingInstructions = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnPrintStandardShippingNote = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnGenerateHouseBillOfLadingPdf = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnGenerateBillOfLadingInstructionsPdf = new global::DevExpress.XtraBars.BarButtonItem();
            this.btnGenerateStandardShippingNotePdf = new global::DevExpress.XtraBars.BarButtonItem();
            tlpPaymentTerms = new System.Windows.Forms.TableLayoutPanel();
            lblDescription = new LabelControl();
            lblPaymentTerm = new LabelControl();
            txtPaymentTerm = new TextEdit();
            txtDescription = new TextEdit();
            lblValidFrom = new LabelControl();
            lblValidTo = new LabelControl();
            dteValidFrom = new DateEdit();
            dteValidTo = new DateEdit();
            ((global::System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            tlpPaymentTerms.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(txtPaymentTerm.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(txtDescription.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(dteValidFrom.Properties.VistaTimeProperties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(dteValidFrom.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(dteValidTo.Properties.VistaTimeProperties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(dteValidTo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dlgTitle
            // 
            this.dlgTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dlgTitle.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dlgTitle.Description = "Manage Payment Terms details";
            this.dlgTitle.Font = new global::System.Drawing.Font("Tahoma", 11.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dlgTitle.Location = new global::System.Drawing.Point(0, 0);
            this.dlgTitle.Margin = new global::System.Windows.Forms.Padding(4);
            this.dlgTitle.Name = "dlgTitle";
            this.dlgTitle.Size = new global::System.Drawing.Size(400, 57);
            this.dlgTitle.TabIndex = 0;
            this.dlgTitle.Title = "Payment Terms";
            // 
            // barMainMenu
            // 
            this.barMainMenu.BarName = "Main menu";
            this.barMainMenu.DockCol = 0;
            this.barMainMenu.DockRow = 0;
            this.barMainMenu.DockStyle = global::DevExpress.XtraBars.BarDockStyle.Top;
            this.barMainMenu.OptionsBar.AllowQuickCustomization = false;
            this.barMainMenu.OptionsBar.DisableClose = true;
            this.barMainMenu.OptionsBar.DisableCustomization = true;
            this.barMainMenu.OptionsBar.DrawDragBorder = false;
            this.barMainMenu.OptionsBar.RotateWhenVertical = false;
            this.barMainMenu.OptionsBar.UseWholeRow = true;
            this.barMainMenu.Text = "Main menu";
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new global::DevExpress.XtraBars.Bar[] {
            this.bmBar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockControls.Add(this.barDock);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new global::DevExpress.XtraBars.BarItem[] {
            this.btnSave,
            this.btnPrintHouseBillOfLading,
            this.btnPrintBillOfLadingInstructions,
            this.btnPrintStandardShippingNote,
            this.btnGenerateHouseBillOfLadingPdf,
            this.btnGenerateBillOfLadingInstructionsPdf,
            this.btnGenerateStandardShippingNotePdf,
            this.btnNew});
            this.barManager.MaxItemId = 14;
            // 
            // bmBar
            // 
            this.bmBar.BarName = "Main menu";
            this.bmBar.DockCol = 0;
            this.bmBar.DockRow = 0;
            this.bmBar.DockStyle = global::DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bmBar.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnNew),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.btnSave)});
            this.bmBar.OptionsBar.AllowQuickCustomization = false;
            this.bmBar.OptionsBar.DisableClose = true;
            this.bmBar.OptionsBar.DisableCustomization = true;
            this.bmBar.OptionsBar.DrawDragBorder = false;
            this.bmBar.OptionsBar.RotateWhenVertical = false;
            this.bmBar.OptionsBar.UseWholeRow = true;
            this.bmBar.StandaloneBarDockControl = this.barDock;
            this.bmBar.Text = "Main menu";
            // 
            // btnNew
            // 
            this.btnNew.Caption = "New";
            this.btnNew.Glyph = global::CYRETIX.Sequoia.Client.JobCosting.Properties.Resources.add;
            this.btnNew.Id = 13;
            this.btnNew.Name = "btnNew";
            this.btnNew.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnSave
            // 
            this.btnSave.Caption = "&Save";
            this.btnSave.Glyph = global::CYRETIX.Sequoia.Client.JobCosting.Properties.Resources.disk;
            this.btnSave.Id = 0;
            this.btnSave.Name = "btnSave";
            this.btnSave.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barDock
            // 
            this.barDock.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.barDock.CausesValidation = false;
            this.barDock.Location = new global::System.Drawing.Point(0, 50);
            this.barDock.Name = "barDock";
            this.barDock.Size = new global::System.Drawing.Size(400, 25);
            this.barDock.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new global::System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new global::System.Drawing.Size(400, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new global::System.Drawing.Point(0, 170);
            this.barDockControlBottom.Size = new global::System.Drawing.Size(400, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new global::System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new global::System.Drawing.Size(0, 170);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new global::System.Drawing.Point(400, 0);
            this.barDockControlRight.Size = new global::System.Drawing.Size(0, 170);
            // 
            // btnPrintHouseBillOfLading
            // 
            this.btnPrintHouseBillOfLading.Caption = "&House Bill of Lading";
            this.btnPrintHouseBillOfLading.Id = 5;
            this.btnPrintHouseBillOfLading.Name = "btnPrintHouseBillOfLading";
            this.btnPrintHouseBillOfLading.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnPrintBillOfLadingInstructions
            // 
            this.btnPrintBillOfLadingInstructions.Caption = "&Bill of Lading Instructions";
            this.btnPrintBillOfLadingInstructions.Id = 6;
            this.btnPrintBillOfLadingInstructions.Name = "btnPrintBillOfLadingInstructions";
            this.btnPrintBillOfLadingInstructions.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnPrintStandardShippingNote
            // 
            this.btnPrintStandardShippingNote.Caption = "Standard Shipping &Note";
            this.btnPrintStandardShippingNote.Id = 7;
            this.btnPrintStandardShippingNote.Name = "btnPrintStandardShippingNote";
            this.btnPrintStandardShippingNote.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnGenerateHouseBillOfLadingPdf
            // 
            this.btnGenerateHouseBillOfLadingPdf.Caption = "House Bill of Lading";
            this.btnGenerateHouseBillOfLadingPdf.Id = 10;
            this.btnGenerateHouseBillOfLadingPdf.Name = "btnGenerateHouseBillOfLadingPdf";
            this.btnGenerateHouseBillOfLadingPdf.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnGenerateBillOfLadingInstructionsPdf
            // 
            this.btnGenerateBillOfLadingInstructionsPdf.Caption = "Bill of Lading Instructions";
            this.btnGenerateBillOfLadingInstructionsPdf.Id = 11;
            this.btnGenerateBillOfLadingInstructionsPdf.Name = "btnGenerateBillOfLadingInstructionsPdf";
            this.btnGenerateBillOfLadingInstructionsPdf.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnGenerateStandardShippingNotePdf
            // 
            this.btnGenerateStandardShippingNotePdf.Caption = "Standard Shipping Note";
            this.btnGenerateStandardShippingNotePdf.Id = 12;
            this.btnGenerateStandardShippingNotePdf.Name = "btnGenerateStandardShippingNotePdf";
            this.btnGenerateStandardShippingNotePdf.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // tlpPaymentTerms
            // 
            tlpPaymentTerms.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            tlpPaymentTerms.ColumnCount = 7;
            tlpPaymentTerms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            tlpPaymentTerms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            tlpPaymentTerms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tlpPaymentTerms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tlpPaymentTerms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpPaymentTerms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tlpPaymentTerms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            tlpPaymentTerms.Controls.Add(lblDescription, 1, 1);
            tlpPaymentTerms.Controls.Add(lblPaymentTerm, 1, 0);
            tlpPaymentTerms.Controls.Add(txtPaymentTerm, 2, 0);
            tlpPaymentTerms.Controls.Add(txtDescription, 2, 1);
            tlpPaymentTerms.Controls.Add(lblValidFrom, 1, 2);
            tlpPaymentTerms.Controls.Add(lblValidTo, 3, 2);
            tlpPaymentTerms.Controls.Add(dteValidFrom, 2, 2);
            tlpPaymentTerms.Controls.Add(dteValidTo, 5, 2);
            tlpPaymentTerms.Location = new global::System.Drawing.Point(4, 81);
            tlpPaymentTerms.Name = "tlpPaymentTerms";
            tlpPaymentTerms.RowCount = 3;
            tlpPaymentTerms.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tlpPaymentTerms.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tlpPaymentTerms.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tlpPaymentTerms.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpPaymentTerms.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpPaymentTerms.Size = new global::System.Drawing.Size(393, 81);
            tlpPaymentTerms.TabIndex = 1;
            // 
            // lblDescription
            // 
            lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            lblDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            lblDescription.Location = new global::System.Drawing.Point(11, 34);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new global::System.Drawing.Size(74, 13);
            lblDescription.TabIndex = 2;
            lblDescription.Text = "Description:";
            // 
            // lblPaymentTerm
            // 
            lblPaymentTerm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            lblPaymentTerm.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblPaymentTerm.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            lblPaymentTerm.Location = new global::System.Drawing.Point(11, 7);
            lblPaymentTerm.Name = "lblPaymentTerm";
            lblPaymentTerm.Size = new global::System.Drawing.Size(74, 13);
            lblPaymentTerm.TabIndex = 0;
            lblPaymentTerm.Text = "Payment Term:";
            // 
            // txtPaymentTerm
            // 
            txtPaymentTerm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            tlpPaymentTerms.SetColumnSpan(txtPaymentTerm, 2);
            txtPaymentTerm.Location = new global::System.Drawing.Point(91, 3);
            txtPaymentTerm.MenuManager = this.barManager;
            txtPaymentTerm.Name = "txtPaymentTerm";
            txtPaymentTerm.Properties.Mask.EditMask = "[A-Za-z 0-9]{1,20}";
            txtPaymentTerm.Properties.Mask.MaskType = MaskType.RegEx;
            txtPaymentTerm.Properties.Mask.ShowPlaceHolders = false;
            txtPaymentTerm.Size = new global::System.Drawing.Size(194, 20);
            txtPaymentTerm.TabIndex = 1;
            // 
            // txtDescription
            // 
            txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            tlpPaymentTerms.SetColumnSpan(txtDescription, 4);
            txtDescription.Location = new global::System.Drawing.Point(91, 30);
            txtDescription.MenuManager = this.barManager;
            txtDescription.Name = "txtDescription";
            txtDescription.Properties.MaxLength = 35;
            txtDescription.Size = new global::System.Drawing.Size(291, 20);
            txtDescription.TabIndex = 3;
            // 
            // lblValidFrom
            // 
            lblValidFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            lblValidFrom.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblValidFrom.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            lblValidFrom.Cursor = Cursors.Default;
            lblValidFrom.Location = new global::System.Drawing.Point(11, 61);
            lblValidFrom.Name = "lblValidFrom";
            lblValidFrom.Size = new global::System.Drawing.Size(74, 13);
            lblValidFrom.TabIndex = 4;
            lblValidFrom.Text = "Valid From:";
            // 
            // lblValidTo
            // 
            lblValidTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            lblValidTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblValidTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            tlpPaymentTerms.SetColumnSpan(lblValidTo, 2);
            lblValidTo.Cursor = Cursors.Default;
            lblValidTo.Location = new global::System.Drawing.Point(191, 61);
            lblValidTo.Name = "lblValidTo";
            lblValidTo.Size = new global::System.Drawing.Size(91, 13);
            lblValidTo.TabIndex = 6;
            lblValidTo.Text = "Valid To:";
            // 
            // dteValidFrom
            // 
            dteValidFrom.EditValue = null;
            dteValidFrom.Location = new global::System.Drawing.Point(91, 57);
            dteValidFrom.MenuManager = this.barManager;
            dteValidFrom.Name = "dteValidFrom";
            dteValidFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dteValidFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            dteValidFrom.Size = new global::System.Drawing.Size(94, 20);
            dteValidFrom.TabIndex = 5;
            // 
            // dteValidTo
            // 
            dteValidTo.EditValue = null;
            dteValidTo.Location = new global::System.Drawing.Point(288, 57);
            dteValidTo.MenuManager = this.barManager;
            dteValidTo.Name = "dteValidTo";
            dteValidTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dteValidTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            dteValidTo.Size = new global::System.Drawing.Size(94, 20);
            dteValidTo.TabIndex = 7;
            // 
            // PaymentTermsView
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(tlpPaymentTerms);
            this.Controls.Add(this.barDock);
            this.Controls.Add(this.dlgTitle);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Name = "PaymentTermsView";
            this.Size = new global::System.Drawing.Size(400, 170);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            tlpPaymentTerms.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(txtPaymentTerm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dteValidFrom.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dteValidFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dteValidTo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dteValidTo.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
