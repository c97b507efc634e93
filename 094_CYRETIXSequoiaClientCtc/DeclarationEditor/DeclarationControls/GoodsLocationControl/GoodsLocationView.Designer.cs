namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.DeclarationControls.GoodsLocationControl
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

		private void InitializeComponent()
		{
			this.txtAdditionalIdentifier = new DevExpress.XtraEditors.TextEdit();
			this.lblIdentifier = new DevExpress.XtraEditors.LabelControl();
			this.txtAuthorisationNr = new DevExpress.XtraEditors.TextEdit();
			this.lblAuthorisationNumber = new DevExpress.XtraEditors.LabelControl();
			this.cboQualifier = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblQualifier = new DevExpress.XtraEditors.LabelControl();
			this.cboType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblType = new DevExpress.XtraEditors.LabelControl();
			this.beGoodsLocation = new DevExpress.XtraEditors.ButtonEdit();
			this.tlpGoodsLocation = new System.Windows.Forms.TableLayoutPanel();
			this.beUnLocode = new DevExpress.XtraEditors.ButtonEdit();
			this.beCustomsOffice = new DevExpress.XtraEditors.ButtonEdit();
			this.lblUnlocode = new DevExpress.XtraEditors.LabelControl();
			this.lblCustomsOffice = new DevExpress.XtraEditors.LabelControl();
			this.txtLatitude = new DevExpress.XtraEditors.TextEdit();
			this.txtLongitude = new DevExpress.XtraEditors.TextEdit();
			this.lblLatitude = new DevExpress.XtraEditors.LabelControl();
			this.lblLongitude = new DevExpress.XtraEditors.LabelControl();
			this.lblGoodsLocation = new DevExpress.XtraEditors.LabelControl();
			this.edcEconomicOperator = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
			((System.ComponentModel.ISupportInitialize)(this.txtAdditionalIdentifier.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAuthorisationNr.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboQualifier.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.beGoodsLocation.Properties)).BeginInit();
			this.tlpGoodsLocation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.beUnLocode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.beCustomsOffice.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLatitude.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLongitude.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// txtAdditionalIdentifier
			// 
			this.txtAdditionalIdentifier.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tlpGoodsLocation.SetColumnSpan(this.txtAdditionalIdentifier, 2);
			this.txtAdditionalIdentifier.Location = new System.Drawing.Point(338, 84);
			this.txtAdditionalIdentifier.Name = "txtAdditionalIdentifier";
			this.txtAdditionalIdentifier.Properties.Mask.EditMask = "[A-Za-z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{1,4}";
			this.txtAdditionalIdentifier.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtAdditionalIdentifier.Properties.Mask.ShowPlaceHolders = false;
			this.txtAdditionalIdentifier.Size = new System.Drawing.Size(161, 20);
			this.txtAdditionalIdentifier.TabIndex = 9;
			this.txtAdditionalIdentifier.TabStop = false;
			// 
			// lblIdentifier
			// 
			this.lblIdentifier.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblIdentifier.Location = new System.Drawing.Point(271, 88);
			this.lblIdentifier.Name = "lblIdentifier";
			this.lblIdentifier.Size = new System.Drawing.Size(61, 13);
			this.lblIdentifier.TabIndex = 8;
			this.lblIdentifier.Text = "Additional ID";
			// 
			// txtAuthorisationNr
			// 
			this.txtAuthorisationNr.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tlpGoodsLocation.SetColumnSpan(this.txtAuthorisationNr, 2);
			this.txtAuthorisationNr.Location = new System.Drawing.Point(122, 84);
			this.txtAuthorisationNr.Name = "txtAuthorisationNr";
			this.txtAuthorisationNr.Properties.Mask.EditMask = "[A-Za-z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,35}";
			this.txtAuthorisationNr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtAuthorisationNr.Properties.Mask.ShowPlaceHolders = false;
			this.txtAuthorisationNr.Size = new System.Drawing.Size(135, 20);
			this.txtAuthorisationNr.TabIndex = 7;
			this.txtAuthorisationNr.TabStop = false;
			// 
			// lblAuthorisationNumber
			// 
			this.lblAuthorisationNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblAuthorisationNumber.Location = new System.Drawing.Point(39, 88);
			this.lblAuthorisationNumber.Name = "lblAuthorisationNumber";
			this.lblAuthorisationNumber.Size = new System.Drawing.Size(77, 13);
			this.lblAuthorisationNumber.TabIndex = 6;
			this.lblAuthorisationNumber.Text = "Authorisation nr";
			// 
			// cboQualifier
			// 
			this.cboQualifier.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.cboQualifier.Location = new System.Drawing.Point(122, 57);
			this.cboQualifier.Name = "cboQualifier";
			this.cboQualifier.Properties.ActionButtonIndex = 1;
			this.cboQualifier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboQualifier.Size = new System.Drawing.Size(94, 20);
			this.cboQualifier.TabIndex = 5;
			this.cboQualifier.TabStop = false;
			this.cboQualifier.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxSelectedIndexChanged);
			this.cboQualifier.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
			this.cboQualifier.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
			this.cboQualifier.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
			// 
			// lblQualifier
			// 
			this.lblQualifier.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblQualifier.Location = new System.Drawing.Point(76, 61);
			this.lblQualifier.Name = "lblQualifier";
			this.lblQualifier.Size = new System.Drawing.Size(40, 13);
			this.lblQualifier.TabIndex = 4;
			this.lblQualifier.Text = "Qualifier";
			// 
			// cboType
			// 
			this.cboType.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.cboType.Location = new System.Drawing.Point(122, 30);
			this.cboType.Name = "cboType";
			this.cboType.Properties.ActionButtonIndex = 1;
			this.cboType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboType.Size = new System.Drawing.Size(94, 20);
			this.cboType.TabIndex = 3;
			this.cboType.TabStop = false;
			this.cboType.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxSelectedIndexChanged);
			this.cboType.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
			this.cboType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
			this.cboType.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
			// 
			// lblType
			// 
			this.lblType.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblType.Location = new System.Drawing.Point(92, 34);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(24, 13);
			this.lblType.TabIndex = 2;
			this.lblType.Text = "Type";
			// 
			// beGoodsLocation
			// 
			this.beGoodsLocation.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tlpGoodsLocation.SetColumnSpan(this.beGoodsLocation, 5);
			this.beGoodsLocation.Location = new System.Drawing.Point(122, 3);
			this.beGoodsLocation.Name = "beGoodsLocation";
			this.beGoodsLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.beGoodsLocation.Properties.Mask.EditMask = "[A-Z]{4}[A-Z0-9]{1,38}";
			this.beGoodsLocation.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.beGoodsLocation.Properties.Mask.ShowPlaceHolders = false;
			this.beGoodsLocation.Properties.ReadOnly = true;
			this.beGoodsLocation.Size = new System.Drawing.Size(377, 20);
			this.beGoodsLocation.TabIndex = 1;
			this.beGoodsLocation.TabStop = false;
			// 
			// tlpGoodsLocation
			// 
			this.tlpGoodsLocation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tlpGoodsLocation.ColumnCount = 6;
			this.tlpGoodsLocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 119F));
			this.tlpGoodsLocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tlpGoodsLocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 41F));
			this.tlpGoodsLocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31.18202F));
			this.tlpGoodsLocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.64394F));
			this.tlpGoodsLocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40.17404F));
			this.tlpGoodsLocation.Controls.Add(this.beGoodsLocation, 1, 0);
			this.tlpGoodsLocation.Controls.Add(this.lblType, 0, 1);
			this.tlpGoodsLocation.Controls.Add(this.cboType, 1, 1);
			this.tlpGoodsLocation.Controls.Add(this.lblQualifier, 0, 2);
			this.tlpGoodsLocation.Controls.Add(this.cboQualifier, 1, 2);
			this.tlpGoodsLocation.Controls.Add(this.lblAuthorisationNumber, 0, 3);
			this.tlpGoodsLocation.Controls.Add(this.txtAuthorisationNr, 1, 3);
			this.tlpGoodsLocation.Controls.Add(this.lblIdentifier, 3, 3);
			this.tlpGoodsLocation.Controls.Add(this.txtAdditionalIdentifier, 4, 3);
			this.tlpGoodsLocation.Controls.Add(this.beUnLocode, 1, 4);
			this.tlpGoodsLocation.Controls.Add(this.beCustomsOffice, 1, 5);
			this.tlpGoodsLocation.Controls.Add(this.lblUnlocode, 0, 4);
			this.tlpGoodsLocation.Controls.Add(this.lblCustomsOffice, 0, 5);
			this.tlpGoodsLocation.Controls.Add(this.txtLatitude, 4, 4);
			this.tlpGoodsLocation.Controls.Add(this.txtLongitude, 4, 5);
			this.tlpGoodsLocation.Controls.Add(this.lblLatitude, 3, 4);
			this.tlpGoodsLocation.Controls.Add(this.lblLongitude, 3, 5);
			this.tlpGoodsLocation.Controls.Add(this.lblGoodsLocation, 0, 0);
			this.tlpGoodsLocation.Location = new System.Drawing.Point(0, 0);
			this.tlpGoodsLocation.Name = "tlpGoodsLocation";
			this.tlpGoodsLocation.RowCount = 6;
			this.tlpGoodsLocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpGoodsLocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpGoodsLocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpGoodsLocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpGoodsLocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpGoodsLocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpGoodsLocation.Size = new System.Drawing.Size(502, 162);
			this.tlpGoodsLocation.TabIndex = 0;
			// 
			// beUnLocode
			// 
			this.beUnLocode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tlpGoodsLocation.SetColumnSpan(this.beUnLocode, 2);
			this.beUnLocode.Location = new System.Drawing.Point(122, 111);
			this.beUnLocode.Name = "beUnLocode";
			this.beUnLocode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.beUnLocode.Properties.Mask.EditMask = "[A-Z]{5}";
			this.beUnLocode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.beUnLocode.Properties.Mask.ShowPlaceHolders = false;
			this.beUnLocode.Size = new System.Drawing.Size(135, 20);
			this.beUnLocode.TabIndex = 11;
			this.beUnLocode.TabStop = false;
			// 
			// beCustomsOffice
			// 
			this.beCustomsOffice.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tlpGoodsLocation.SetColumnSpan(this.beCustomsOffice, 2);
			this.beCustomsOffice.Location = new System.Drawing.Point(122, 138);
			this.beCustomsOffice.Name = "beCustomsOffice";
			this.beCustomsOffice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.beCustomsOffice.Properties.Mask.EditMask = "[A-Z0-9]{1,8}";
			this.beCustomsOffice.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.beCustomsOffice.Properties.Mask.ShowPlaceHolders = false;
			this.beCustomsOffice.Size = new System.Drawing.Size(135, 20);
			this.beCustomsOffice.TabIndex = 15;
			this.beCustomsOffice.TabStop = false;
			// 
			// lblUnlocode
			// 
			this.lblUnlocode.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblUnlocode.Location = new System.Drawing.Point(58, 115);
			this.lblUnlocode.Name = "lblUnlocode";
			this.lblUnlocode.Size = new System.Drawing.Size(58, 13);
			this.lblUnlocode.TabIndex = 10;
			this.lblUnlocode.Text = "UN LOCODE";
			// 
			// lblCustomsOffice
			// 
			this.lblCustomsOffice.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblCustomsOffice.Location = new System.Drawing.Point(45, 142);
			this.lblCustomsOffice.Name = "lblCustomsOffice";
			this.lblCustomsOffice.Size = new System.Drawing.Size(71, 13);
			this.lblCustomsOffice.TabIndex = 14;
			this.lblCustomsOffice.Text = "Customs office";
			// 
			// txtLatitude
			// 
			this.txtLatitude.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tlpGoodsLocation.SetColumnSpan(this.txtLatitude, 2);
			this.txtLatitude.Location = new System.Drawing.Point(338, 111);
			this.txtLatitude.Name = "txtLatitude";
			this.txtLatitude.Properties.Mask.EditMask = "[A-Za-z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,17}";
			this.txtLatitude.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtLatitude.Properties.Mask.ShowPlaceHolders = false;
			this.txtLatitude.Size = new System.Drawing.Size(161, 20);
			this.txtLatitude.TabIndex = 13;
			this.txtLatitude.TabStop = false;
			// 
			// txtLongitude
			// 
			this.txtLongitude.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tlpGoodsLocation.SetColumnSpan(this.txtLongitude, 2);
			this.txtLongitude.Location = new System.Drawing.Point(338, 138);
			this.txtLongitude.Name = "txtLongitude";
			this.txtLongitude.Properties.Mask.EditMask = "[A-Za-z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,17}";
			this.txtLongitude.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtLongitude.Properties.Mask.ShowPlaceHolders = false;
			this.txtLongitude.Size = new System.Drawing.Size(161, 20);
			this.txtLongitude.TabIndex = 17;
			this.txtLongitude.TabStop = false;
			// 
			// lblLatitude
			// 
			this.lblLatitude.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblLatitude.Location = new System.Drawing.Point(293, 115);
			this.lblLatitude.Name = "lblLatitude";
			this.lblLatitude.Size = new System.Drawing.Size(39, 13);
			this.lblLatitude.TabIndex = 12;
			this.lblLatitude.Text = "Latitude";
			// 
			// lblLongitude
			// 
			this.lblLongitude.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblLongitude.Location = new System.Drawing.Point(285, 142);
			this.lblLongitude.Name = "lblLongitude";
			this.lblLongitude.Size = new System.Drawing.Size(47, 13);
			this.lblLongitude.TabIndex = 16;
			this.lblLongitude.Text = "Longitude";
			// 
			// lblGoodsLocation
			// 
			this.lblGoodsLocation.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblGoodsLocation.Location = new System.Drawing.Point(43, 7);
			this.lblGoodsLocation.Name = "lblGoodsLocation";
			this.lblGoodsLocation.Size = new System.Drawing.Size(73, 13);
			this.lblGoodsLocation.TabIndex = 0;
			this.lblGoodsLocation.Text = "Goods Location";
			// 
			// edcEconomicOperator
			// 
			this.edcEconomicOperator.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.edcEconomicOperator.BackColor = System.Drawing.Color.Transparent;
			this.edcEconomicOperator.CollapsedHeight = 27;
			this.edcEconomicOperator.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.Down;
			this.edcEconomicOperator.ExpandedHeight = 113;
			this.edcEconomicOperator.Location = new System.Drawing.Point(3, 161);
			this.edcEconomicOperator.Name = "edcEconomicOperator";
			this.edcEconomicOperator.Size = new System.Drawing.Size(494, 27);
			this.edcEconomicOperator.TabIndex = 1;
			this.edcEconomicOperator.TabStop = false;
			this.edcEconomicOperator.Tag = "3/1";
			// 
			// GoodsLocationView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.edcEconomicOperator);
			this.Controls.Add(this.tlpGoodsLocation);
			this.Name = "GoodsLocationView";
			this.Size = new System.Drawing.Size(500, 193);
			((System.ComponentModel.ISupportInitialize)(this.txtAdditionalIdentifier.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAuthorisationNr.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboQualifier.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.beGoodsLocation.Properties)).EndInit();
			this.tlpGoodsLocation.ResumeLayout(false);
			this.tlpGoodsLocation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.beUnLocode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.beCustomsOffice.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLatitude.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLongitude.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TableLayoutPanel tlpGoodsLocation;
		private DevExpress.XtraEditors.ButtonEdit beGoodsLocation;
		private DevExpress.XtraEditors.LabelControl lblType;
		private DevExpress.XtraEditors.ComboBoxEdit cboType;
		private DevExpress.XtraEditors.LabelControl lblQualifier;
		private DevExpress.XtraEditors.ComboBoxEdit cboQualifier;
		private DevExpress.XtraEditors.LabelControl lblAuthorisationNumber;
		private DevExpress.XtraEditors.TextEdit txtAuthorisationNr;
		private DevExpress.XtraEditors.LabelControl lblIdentifier;
		private DevExpress.XtraEditors.TextEdit txtAdditionalIdentifier;
		private DevExpress.XtraEditors.ButtonEdit beUnLocode;
		private DevExpress.XtraEditors.ButtonEdit beCustomsOffice;
		private DevExpress.XtraEditors.LabelControl lblUnlocode;
		private DevExpress.XtraEditors.LabelControl lblCustomsOffice;
		private DevExpress.XtraEditors.TextEdit txtLatitude;
		private DevExpress.XtraEditors.TextEdit txtLongitude;
		private DevExpress.XtraEditors.LabelControl lblLatitude;
		private DevExpress.XtraEditors.LabelControl lblLongitude;
		private DevExpress.XtraEditors.LabelControl lblGoodsLocation;
		private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcEconomicOperator;
	}
}
