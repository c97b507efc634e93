namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationHeaderEditor
{
    using DevExpress.XtraEditors;

    partial class AncilliaryCharges
    {
        #region Fields

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox grpAncilliaryCharges;
        private System.Windows.Forms.TableLayoutPanel tlpExportValueBuildUp;
        internal LabelControl lblInvoiceTotal;
        internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beAncilliaryChargesInvoiceCurrency;
        internal LabelControl lblNetMass;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAncilliaryChargesNetMass;
        private LabelControl lblExportInvoiceAmount;
        private LabelControl lblExportInvoiceAmountInGbp;
        private TextEdit m_TxtInvoiceAmountInGbp;
        private TextEdit m_TxtInvoiceAmount;
        private TextEdit txtExportAncilliaryCharge;
        private LabelControl lblExportAncilliaryCharge;
        private SimpleButton btnAncilliaryChargesHelp;

        #endregion

        #region Illuminate Code

        #region Properties

        public TextEdit InvoiceAmountValue
        {
            get { return this.m_TxtInvoiceAmount; }
        }

        public TextEdit InvoiceAmountInGbpValue
        {
            get { return this.m_TxtInvoiceAmountInGbp; }
        }

        public TextEdit AncilliaryChargesValue
        {
            get { return this.txtExportAncilliaryCharge; }
        }

        public DevExpress.XtraEditors.SimpleButton AncilliaryChargesHelpButton
        {
            get { return this.btnAncilliaryChargesHelp; }
        }

        public CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore InvoiceCurrency
        {
            get { return this.beAncilliaryChargesInvoiceCurrency; }
        }

        public CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore NetMass
        {
            get { return this.txtAncilliaryChargesNetMass; }
        }

        #endregion

        #region Methods

        public void AddControl(System.Windows.Forms.Control control, int row, int column)
        {
            this.tlpExportValueBuildUp.Controls.Add(control, column, row);
        }

        public void ToggleReadOnly(bool readOnly)
        {
            this.InvoiceAmountValue.Properties.ReadOnly = readOnly;
            ((TextEdit)this.NetMass).Properties.ReadOnly = readOnly;
            this.AncilliaryChargesValue.Properties.ReadOnly = readOnly;
            ((ButtonEdit)this.InvoiceCurrency).Properties.ReadOnly = readOnly;
        }

        #endregion

        #endregion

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
            this.grpAncilliaryCharges = new System.Windows.Forms.GroupBox();
            this.tlpExportValueBuildUp = new System.Windows.Forms.TableLayoutPanel();
            this.btnAncilliaryChargesHelp = new DevExpress.XtraEditors.SimpleButton();
            this.lblInvoiceTotal = new DevExpress.XtraEditors.LabelControl();
            this.beAncilliaryChargesInvoiceCurrency = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.lblNetMass = new DevExpress.XtraEditors.LabelControl();
            this.txtAncilliaryChargesNetMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblExportInvoiceAmount = new DevExpress.XtraEditors.LabelControl();
            this.lblExportInvoiceAmountInGbp = new DevExpress.XtraEditors.LabelControl();
            this.m_TxtInvoiceAmountInGbp = new DevExpress.XtraEditors.TextEdit();
            this.m_TxtInvoiceAmount = new DevExpress.XtraEditors.TextEdit();
            this.txtExportAncilliaryCharge = new DevExpress.XtraEditors.TextEdit();
            this.lblExportAncilliaryCharge = new DevExpress.XtraEditors.LabelControl();
            this.grpAncilliaryCharges.SuspendLayout();
            this.tlpExportValueBuildUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beAncilliaryChargesInvoiceCurrency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAncilliaryChargesNetMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_TxtInvoiceAmountInGbp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_TxtInvoiceAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExportAncilliaryCharge.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpAncilliaryCharges
            // 
            this.grpAncilliaryCharges.Controls.Add(this.tlpExportValueBuildUp);
            this.grpAncilliaryCharges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAncilliaryCharges.Location = new System.Drawing.Point(0, 0);
            this.grpAncilliaryCharges.Name = "grpAncilliaryCharges";
            this.grpAncilliaryCharges.Size = new System.Drawing.Size(782, 79);
            this.grpAncilliaryCharges.TabIndex = 0;
            this.grpAncilliaryCharges.TabStop = false;
            this.grpAncilliaryCharges.Text = "Export Value Build Up";
            // 
            // tlpExportValueBuildUp
            // 
            this.tlpExportValueBuildUp.ColumnCount = 8;
            this.tlpExportValueBuildUp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tlpExportValueBuildUp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpExportValueBuildUp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tlpExportValueBuildUp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tlpExportValueBuildUp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpExportValueBuildUp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tlpExportValueBuildUp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpExportValueBuildUp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpExportValueBuildUp.Controls.Add(this.btnAncilliaryChargesHelp, 7, 0);
            this.tlpExportValueBuildUp.Controls.Add(this.lblInvoiceTotal, 0, 0);
            this.tlpExportValueBuildUp.Controls.Add(this.beAncilliaryChargesInvoiceCurrency, 1, 0);
            this.tlpExportValueBuildUp.Controls.Add(this.lblNetMass, 5, 0);
            this.tlpExportValueBuildUp.Controls.Add(this.txtAncilliaryChargesNetMass, 6, 0);
            this.tlpExportValueBuildUp.Controls.Add(this.lblExportInvoiceAmount, 2, 0);
            this.tlpExportValueBuildUp.Controls.Add(this.lblExportInvoiceAmountInGbp, 0, 1);
            this.tlpExportValueBuildUp.Controls.Add(this.m_TxtInvoiceAmountInGbp, 1, 1);
            this.tlpExportValueBuildUp.Controls.Add(this.m_TxtInvoiceAmount, 3, 0);
            this.tlpExportValueBuildUp.Controls.Add(this.txtExportAncilliaryCharge, 6, 1);
            this.tlpExportValueBuildUp.Controls.Add(this.lblExportAncilliaryCharge, 5, 1);
            this.tlpExportValueBuildUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpExportValueBuildUp.Location = new System.Drawing.Point(3, 16);
            this.tlpExportValueBuildUp.Name = "tlpExportValueBuildUp";
            this.tlpExportValueBuildUp.RowCount = 2;
            this.tlpExportValueBuildUp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpExportValueBuildUp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpExportValueBuildUp.Size = new System.Drawing.Size(776, 60);
            this.tlpExportValueBuildUp.TabIndex = 0;
            // 
            // btnAncilliaryChargesHelp
            // 
            this.btnAncilliaryChargesHelp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAncilliaryChargesHelp.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnAncilliaryChargesHelp.Image = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.InformationIcon;
            this.btnAncilliaryChargesHelp.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAncilliaryChargesHelp.Location = new System.Drawing.Point(755, 4);
            this.btnAncilliaryChargesHelp.Name = "btnAncilliaryChargesHelp";
            this.btnAncilliaryChargesHelp.Size = new System.Drawing.Size(18, 19);
            this.btnAncilliaryChargesHelp.TabIndex = 6;
            // 
            // lblInvoiceTotal
            // 
            this.lblInvoiceTotal.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblInvoiceTotal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblInvoiceTotal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblInvoiceTotal.Location = new System.Drawing.Point(3, 7);
            this.lblInvoiceTotal.Name = "lblInvoiceTotal";
            this.lblInvoiceTotal.Size = new System.Drawing.Size(119, 13);
            this.lblInvoiceTotal.TabIndex = 19;
            this.lblInvoiceTotal.Text = "Invoice Currency [22]:";
            // 
            // beAncilliaryChargesInvoiceCurrency
            // 
            this.beAncilliaryChargesInvoiceCurrency.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.beAncilliaryChargesInvoiceCurrency.EditMask = "[A-Za-z]{3}";
            this.beAncilliaryChargesInvoiceCurrency.Location = new System.Drawing.Point(128, 3);
            this.beAncilliaryChargesInvoiceCurrency.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beAncilliaryChargesInvoiceCurrency.Name = "beAncilliaryChargesInvoiceCurrency";
            this.beAncilliaryChargesInvoiceCurrency.Properties.Buttons.AddRange(new[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beAncilliaryChargesInvoiceCurrency.Properties.Mask.EditMask = "[A-Za-z]{3}";
            this.beAncilliaryChargesInvoiceCurrency.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beAncilliaryChargesInvoiceCurrency.Properties.Mask.ShowPlaceHolders = false;
            this.beAncilliaryChargesInvoiceCurrency.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.beAncilliaryChargesInvoiceCurrency.ShowPlaceHolders = false;
            this.beAncilliaryChargesInvoiceCurrency.Size = new System.Drawing.Size(54, 20);
            this.beAncilliaryChargesInvoiceCurrency.TabIndex = 20;
            this.beAncilliaryChargesInvoiceCurrency.TextBehavior.CueBannerText = null;
            this.beAncilliaryChargesInvoiceCurrency.UseMaskAsDisplayFormat = true;
            // 
            // lblNetMass
            // 
            this.lblNetMass.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNetMass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblNetMass.Location = new System.Drawing.Point(432, 7);
            this.lblNetMass.Name = "lblNetMass";
            this.lblNetMass.Size = new System.Drawing.Size(77, 13);
            this.lblNetMass.TabIndex = 21;
            this.lblNetMass.Text = "Total Net Mass:";
            // 
            // txtAncilliaryChargesNetMass
            // 
            this.txtAncilliaryChargesNetMass.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtAncilliaryChargesNetMass.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtAncilliaryChargesNetMass.Location = new System.Drawing.Point(515, 3);
            this.txtAncilliaryChargesNetMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAncilliaryChargesNetMass.Name = "txtAncilliaryChargesNetMass";
            this.txtAncilliaryChargesNetMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAncilliaryChargesNetMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtAncilliaryChargesNetMass.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAncilliaryChargesNetMass.Properties.Mask.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtAncilliaryChargesNetMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAncilliaryChargesNetMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtAncilliaryChargesNetMass.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAncilliaryChargesNetMass.SelectAllOnEnter = true;
            this.txtAncilliaryChargesNetMass.ShowPlaceHolders = false;
            this.txtAncilliaryChargesNetMass.Size = new System.Drawing.Size(231, 20);
            this.txtAncilliaryChargesNetMass.TabIndex = 22;
            this.txtAncilliaryChargesNetMass.TextBehavior.CueBannerText = null;
            this.txtAncilliaryChargesNetMass.TextBehavior.SelectAllOnEnter = true;
            this.txtAncilliaryChargesNetMass.UseMaskAsDisplayFormat = true;
            // 
            // lblExportInvoiceAmount
            // 
            this.lblExportInvoiceAmount.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblExportInvoiceAmount.Location = new System.Drawing.Point(194, 7);
            this.lblExportInvoiceAmount.Name = "lblExportInvoiceAmount";
            this.lblExportInvoiceAmount.Size = new System.Drawing.Size(30, 13);
            this.lblExportInvoiceAmount.TabIndex = 0;
            this.lblExportInvoiceAmount.Text = "Value:";
            // 
            // lblExportInvoiceAmountInGbp
            // 
            this.lblExportInvoiceAmountInGbp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblExportInvoiceAmountInGbp.Location = new System.Drawing.Point(8, 37);
            this.lblExportInvoiceAmountInGbp.Name = "lblExportInvoiceAmountInGbp";
            this.lblExportInvoiceAmountInGbp.Size = new System.Drawing.Size(114, 13);
            this.lblExportInvoiceAmountInGbp.TabIndex = 1;
            this.lblExportInvoiceAmountInGbp.Text = "Invoice Amount In GBP:";
            // 
            // m_TxtInvoiceAmountInGbp
            // 
            this.m_TxtInvoiceAmountInGbp.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpExportValueBuildUp.SetColumnSpan(this.m_TxtInvoiceAmountInGbp, 4);
            this.m_TxtInvoiceAmountInGbp.Location = new System.Drawing.Point(128, 33);
            this.m_TxtInvoiceAmountInGbp.Name = "m_TxtInvoiceAmountInGbp";
            this.m_TxtInvoiceAmountInGbp.Properties.Appearance.Options.UseTextOptions = true;
            this.m_TxtInvoiceAmountInGbp.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_TxtInvoiceAmountInGbp.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_TxtInvoiceAmountInGbp.Properties.Mask.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
            this.m_TxtInvoiceAmountInGbp.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.m_TxtInvoiceAmountInGbp.Properties.Mask.ShowPlaceHolders = false;
            this.m_TxtInvoiceAmountInGbp.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.m_TxtInvoiceAmountInGbp.Size = new System.Drawing.Size(283, 20);
            this.m_TxtInvoiceAmountInGbp.TabIndex = 0;
            this.m_TxtInvoiceAmountInGbp.TabStop = false;
            // 
            // m_TxtInvoiceAmount
            // 
            this.m_TxtInvoiceAmount.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpExportValueBuildUp.SetColumnSpan(this.m_TxtInvoiceAmount, 2);
            this.m_TxtInvoiceAmount.Location = new System.Drawing.Point(230, 3);
            this.m_TxtInvoiceAmount.Name = "m_TxtInvoiceAmount";
            this.m_TxtInvoiceAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.m_TxtInvoiceAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_TxtInvoiceAmount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.m_TxtInvoiceAmount.Properties.Mask.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
            this.m_TxtInvoiceAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.m_TxtInvoiceAmount.Properties.Mask.ShowPlaceHolders = false;
            this.m_TxtInvoiceAmount.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.m_TxtInvoiceAmount.Size = new System.Drawing.Size(181, 20);
            this.m_TxtInvoiceAmount.TabIndex = 0;
            // 
            // txtExportAncilliaryCharge
            // 
            this.txtExportAncilliaryCharge.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpExportValueBuildUp.SetColumnSpan(this.txtExportAncilliaryCharge, 2);
            this.txtExportAncilliaryCharge.Location = new System.Drawing.Point(515, 33);
            this.txtExportAncilliaryCharge.Name = "txtExportAncilliaryCharge";
            this.txtExportAncilliaryCharge.Properties.Appearance.Options.UseTextOptions = true;
            this.txtExportAncilliaryCharge.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtExportAncilliaryCharge.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtExportAncilliaryCharge.Properties.Mask.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
            this.txtExportAncilliaryCharge.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtExportAncilliaryCharge.Properties.Mask.ShowPlaceHolders = false;
            this.txtExportAncilliaryCharge.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtExportAncilliaryCharge.Size = new System.Drawing.Size(258, 20);
            this.txtExportAncilliaryCharge.TabIndex = 0;
            // 
            // lblExportAncilliaryCharge
            // 
            this.lblExportAncilliaryCharge.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblExportAncilliaryCharge.Location = new System.Drawing.Point(422, 37);
            this.lblExportAncilliaryCharge.Name = "lblExportAncilliaryCharge";
            this.lblExportAncilliaryCharge.Size = new System.Drawing.Size(87, 13);
            this.lblExportAncilliaryCharge.TabIndex = 2;
            this.lblExportAncilliaryCharge.Text = "Ancillary Charges:";
            // 
            // AncilliaryCharges
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.grpAncilliaryCharges);
            this.Name = "AncilliaryCharges";
            this.Size = new System.Drawing.Size(782, 79);
            this.grpAncilliaryCharges.ResumeLayout(false);
            this.tlpExportValueBuildUp.ResumeLayout(false);
            this.tlpExportValueBuildUp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beAncilliaryChargesInvoiceCurrency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAncilliaryChargesNetMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_TxtInvoiceAmountInGbp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_TxtInvoiceAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExportAncilliaryCharge.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
