namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.GoodsLocationControl
{
    partial class GoodsLocationView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tlpGoodsLocation = new System.Windows.Forms.TableLayoutPanel();
            this.txtAdditionalIdentifier = new DevExpress.XtraEditors.TextEdit();
            this.lblIdentifier = new DevExpress.XtraEditors.LabelControl();
            this.beCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.lblGoodsLocation = new DevExpress.XtraEditors.LabelControl();
            this.lblCountry = new DevExpress.XtraEditors.LabelControl();
            this.beGoodsLocation = new DevExpress.XtraEditors.ButtonEdit();
            this.cboType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboQualifier = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblType = new DevExpress.XtraEditors.LabelControl();
            this.lblQualifier = new DevExpress.XtraEditors.LabelControl();
            this.lblLocation = new DevExpress.XtraEditors.LabelControl();
            this.txtLocation = new DevExpress.XtraEditors.TextEdit();
            this.lblAddId = new DevExpress.XtraEditors.LabelControl();
            this.txtAddId = new DevExpress.XtraEditors.TextEdit();
            this.tlpGoodsLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdditionalIdentifier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beGoodsLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboQualifier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddId.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpGoodsLocation
            // 
            this.tlpGoodsLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpGoodsLocation.ColumnCount = 5;
            this.tlpGoodsLocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 122F));
            this.tlpGoodsLocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tlpGoodsLocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGoodsLocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpGoodsLocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tlpGoodsLocation.Controls.Add(this.lblIdentifier, 0, 4);
            this.tlpGoodsLocation.Controls.Add(this.beCountry, 1, 1);
            this.tlpGoodsLocation.Controls.Add(this.lblGoodsLocation, 0, 0);
            this.tlpGoodsLocation.Controls.Add(this.lblCountry, 0, 1);
            this.tlpGoodsLocation.Controls.Add(this.beGoodsLocation, 1, 0);
            this.tlpGoodsLocation.Controls.Add(this.cboType, 1, 2);
            this.tlpGoodsLocation.Controls.Add(this.cboQualifier, 1, 3);
            this.tlpGoodsLocation.Controls.Add(this.lblType, 0, 2);
            this.tlpGoodsLocation.Controls.Add(this.lblQualifier, 0, 3);
            this.tlpGoodsLocation.Controls.Add(this.lblLocation, 0, 5);
            this.tlpGoodsLocation.Controls.Add(this.txtLocation, 1, 5);
            this.tlpGoodsLocation.Controls.Add(this.lblAddId, 3, 0);
            this.tlpGoodsLocation.Controls.Add(this.txtAdditionalIdentifier, 1, 4);
            this.tlpGoodsLocation.Controls.Add(this.txtAddId, 4, 0);
            this.tlpGoodsLocation.Location = new System.Drawing.Point(0, 0);
            this.tlpGoodsLocation.Name = "tlpGoodsLocation";
            this.tlpGoodsLocation.RowCount = 7;
            this.tlpGoodsLocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpGoodsLocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpGoodsLocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpGoodsLocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpGoodsLocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpGoodsLocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpGoodsLocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpGoodsLocation.Size = new System.Drawing.Size(467, 162);
            this.tlpGoodsLocation.TabIndex = 0;
            // 
            // txtAdditionalIdentifier
            // 
            this.txtAdditionalIdentifier.Anchor = System.Windows.Forms.AnchorStyles.Left
                                                     | System.Windows.Forms.AnchorStyles.Right;
            this.tlpGoodsLocation.SetColumnSpan(this.txtAdditionalIdentifier, 4);
            this.txtAdditionalIdentifier.Location = new System.Drawing.Point(125, 111);
            this.txtAdditionalIdentifier.Name = "txtAdditionalIdentifier";
            this.txtAdditionalIdentifier.Properties.Mask.EditMask = "[0-9]{0,3}";
            this.txtAdditionalIdentifier.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAdditionalIdentifier.Properties.Mask.ShowPlaceHolders = false;
            this.txtAdditionalIdentifier.Size = new System.Drawing.Size(339, 20);
            this.txtAdditionalIdentifier.TabIndex = 11;
            // 
            // lblIdentifier
            // 
            this.lblIdentifier.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblIdentifier.Location = new System.Drawing.Point(21, 115);
            this.lblIdentifier.Name = "lblIdentifier";
            this.lblIdentifier.Size = new System.Drawing.Size(98, 13);
            this.lblIdentifier.TabIndex = 10;
            this.lblIdentifier.Text = "Additional Identifier:";
            // 
            // beCountry
            // 
            this.beCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beCountry.Location = new System.Drawing.Point(125, 30);
            this.beCountry.Name = "beCountry";
            this.beCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beCountry.Properties.Mask.EditMask = "[A-Z]{2}";
            this.beCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beCountry.Properties.Mask.ShowPlaceHolders = false;
            this.beCountry.Size = new System.Drawing.Size(61, 20);
            this.beCountry.TabIndex = 5;
            // 
            // lblGoodsLocation
            // 
            this.lblGoodsLocation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGoodsLocation.Location = new System.Drawing.Point(23, 7);
            this.lblGoodsLocation.Name = "lblGoodsLocation";
            this.lblGoodsLocation.Size = new System.Drawing.Size(96, 13);
            this.lblGoodsLocation.TabIndex = 0;
            this.lblGoodsLocation.Text = "Goods Location [30]";
            // 
            // lblCountry
            // 
            this.lblCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCountry.Location = new System.Drawing.Point(76, 34);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(43, 13);
            this.lblCountry.TabIndex = 4;
            this.lblCountry.Text = "Country:";
            // 
            // beGoodsLocation
            // 
            this.beGoodsLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpGoodsLocation.SetColumnSpan(this.beGoodsLocation, 2);
            this.beGoodsLocation.Location = new System.Drawing.Point(125, 3);
            this.beGoodsLocation.Name = "beGoodsLocation";
            this.beGoodsLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beGoodsLocation.Properties.Mask.EditMask = "[A-Z]{4}[A-Z0-9]{1,38}";
            this.beGoodsLocation.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beGoodsLocation.Properties.Mask.ShowPlaceHolders = false;
            this.beGoodsLocation.Size = new System.Drawing.Size(225, 20);
            this.beGoodsLocation.TabIndex = 1;
            // 
            // cboType
            // 
            this.cboType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboType.Location = new System.Drawing.Point(125, 57);
            this.cboType.Name = "cboType";
            this.cboType.Properties.ActionButtonIndex = 1;
            this.cboType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboType.Size = new System.Drawing.Size(61, 20);
            this.cboType.TabIndex = 7;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxSelectedIndexChanged);
            this.cboType.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboType.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            // 
            // cboQualifier
            // 
            this.cboQualifier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboQualifier.Location = new System.Drawing.Point(125, 84);
            this.cboQualifier.Name = "cboQualifier";
            this.cboQualifier.Properties.ActionButtonIndex = 1;
            this.cboQualifier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboQualifier.Size = new System.Drawing.Size(61, 20);
            this.cboQualifier.TabIndex = 9;
            this.cboQualifier.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxSelectedIndexChanged);
            this.cboQualifier.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboQualifier.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboQualifier.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            // 
            // lblType
            // 
            this.lblType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblType.Location = new System.Drawing.Point(91, 61);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(28, 13);
            this.lblType.TabIndex = 6;
            this.lblType.Text = "Type:";
            // 
            // lblQualifier
            // 
            this.lblQualifier.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblQualifier.Location = new System.Drawing.Point(75, 88);
            this.lblQualifier.Name = "lblQualifier";
            this.lblQualifier.Size = new System.Drawing.Size(44, 13);
            this.lblQualifier.TabIndex = 8;
            this.lblQualifier.Text = "Qualifier:";
            // 
            // lblLocation
            // 
            this.lblLocation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLocation.Location = new System.Drawing.Point(75, 142);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(44, 13);
            this.lblLocation.TabIndex = 12;
            this.lblLocation.Text = "Location:";
            // 
            // txtLocation
            // 
            this.txtLocation.Anchor = System.Windows.Forms.AnchorStyles.Left
                                         | System.Windows.Forms.AnchorStyles.Right;
            this.tlpGoodsLocation.SetColumnSpan(this.txtLocation, 4);
            this.txtLocation.Location = new System.Drawing.Point(125, 138);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Properties.Mask.EditMask = "[A-Z0-9]{0,38}";
            this.txtLocation.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtLocation.Properties.Mask.ShowPlaceHolders = false;
            this.txtLocation.Size = new System.Drawing.Size(339, 20);
            this.txtLocation.TabIndex = 13;
            // 
            // lblAddId
            // 
            this.lblAddId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAddId.Location = new System.Drawing.Point(359, 7);
            this.lblAddId.Name = "lblAddId";
            this.lblAddId.Size = new System.Drawing.Size(41, 13);
            this.lblAddId.TabIndex = 2;
            this.lblAddId.Text = "Add. ID:";
            // 
            // txtAddId
            // 
            this.txtAddId.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtAddId.Location = new System.Drawing.Point(406, 3);
            this.txtAddId.Name = "txtAddId";
            this.txtAddId.Properties.Mask.EditMask = "[0-9]{0,3}";
            this.txtAddId.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAddId.Properties.Mask.ShowPlaceHolders = false;
            this.txtAddId.Size = new System.Drawing.Size(58, 20);
            this.txtAddId.TabIndex = 3;
            // 
            // GoodsLocationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpGoodsLocation);
            this.Name = "GoodsLocationView";
            this.Size = new System.Drawing.Size(467, 162);
            this.tlpGoodsLocation.ResumeLayout(false);
            this.tlpGoodsLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdditionalIdentifier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beGoodsLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboQualifier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddId.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpGoodsLocation;
        private DevExpress.XtraEditors.ButtonEdit beCountry;
        private DevExpress.XtraEditors.LabelControl lblGoodsLocation;
        private DevExpress.XtraEditors.LabelControl lblCountry;
        private DevExpress.XtraEditors.ButtonEdit beGoodsLocation;
        private DevExpress.XtraEditors.ComboBoxEdit cboType;
        private DevExpress.XtraEditors.ComboBoxEdit cboQualifier;
        private DevExpress.XtraEditors.LabelControl lblType;
        private DevExpress.XtraEditors.LabelControl lblQualifier;
        private DevExpress.XtraEditors.LabelControl lblLocation;
        private DevExpress.XtraEditors.TextEdit txtLocation;
        private DevExpress.XtraEditors.TextEdit txtAdditionalIdentifier;
        private DevExpress.XtraEditors.LabelControl lblIdentifier;
        private DevExpress.XtraEditors.LabelControl lblAddId;
        private DevExpress.XtraEditors.TextEdit txtAddId;
    }
}
