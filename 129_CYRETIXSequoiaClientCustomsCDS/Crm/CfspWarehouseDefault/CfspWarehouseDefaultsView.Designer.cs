using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.CfspWarehouseDefault {
	partial class CfspDefaultsView {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.grpCfsp = new System.Windows.Forms.GroupBox();
			this.tlpCfsp = new System.Windows.Forms.TableLayoutPanel();
			this.chkRequiresSupplementaryDeclarations = new DevExpress.XtraEditors.CheckEdit();
			this.lblCfspAuthorisationNumber = new DevExpress.XtraEditors.LabelControl();
			this.chkAuthorisedCfspTrader = new DevExpress.XtraEditors.CheckEdit();
			this.lueDefaultDeclarantIsdBadge = new DevExpress.XtraEditors.LookUpEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.txtCfspAuthNumber = new DevExpress.XtraEditors.TextEdit();
			this.chkRequiresFinalSupplementaryDeclarations = new DevExpress.XtraEditors.CheckEdit();
			this.pnlBranchReferences = new System.Windows.Forms.Panel();
			this.grpCustomsWarehousing = new System.Windows.Forms.GroupBox();
			this.tlpCustomsWarehousing = new System.Windows.Forms.TableLayoutPanel();
			this.lueDefaultWarehouseSite = new DevExpress.XtraEditors.LookUpEdit();
			this.lblDefaultWarehouseSite = new DevExpress.XtraEditors.LabelControl();
			this.lblDefaultWarehouseId = new DevExpress.XtraEditors.LabelControl();
			this.beDefaultRemovalOwnerCustomer = new DevExpress.XtraEditors.ButtonEdit();
			this.lblDefaultRemovalOwnerCustomer = new DevExpress.XtraEditors.LabelControl();
			this.beDefaultWarehouseId = new DevExpress.XtraEditors.ButtonEdit();
			this.grpCfsp.SuspendLayout();
			this.tlpCfsp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkRequiresSupplementaryDeclarations.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAuthorisedCfspTrader.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lueDefaultDeclarantIsdBadge.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCfspAuthNumber.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRequiresFinalSupplementaryDeclarations.Properties)).BeginInit();
			this.grpCustomsWarehousing.SuspendLayout();
			this.tlpCustomsWarehousing.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lueDefaultWarehouseSite.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.beDefaultRemovalOwnerCustomer.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.beDefaultWarehouseId.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// grpCfsp
			// 
			this.grpCfsp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpCfsp.Controls.Add(this.tlpCfsp);
			this.grpCfsp.Location = new System.Drawing.Point(8, 8);
			this.grpCfsp.Name = "grpCfsp";
			this.grpCfsp.Size = new System.Drawing.Size(638, 243);
			this.grpCfsp.TabIndex = 0;
			this.grpCfsp.TabStop = false;
			this.grpCfsp.Text = "CFSP";
			// 
			// tlpCfsp
			// 
			this.tlpCfsp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpCfsp.ColumnCount = 4;
			this.tlpCfsp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
			this.tlpCfsp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 166F));
			this.tlpCfsp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 157F));
			this.tlpCfsp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpCfsp.Controls.Add(this.chkRequiresSupplementaryDeclarations, 0, 1);
			this.tlpCfsp.Controls.Add(this.lblCfspAuthorisationNumber, 0, 3);
			this.tlpCfsp.Controls.Add(this.chkAuthorisedCfspTrader, 0, 0);
			this.tlpCfsp.Controls.Add(this.lueDefaultDeclarantIsdBadge, 3, 3);
			this.tlpCfsp.Controls.Add(this.labelControl1, 2, 3);
			this.tlpCfsp.Controls.Add(this.txtCfspAuthNumber, 1, 3);
			this.tlpCfsp.Controls.Add(this.chkRequiresFinalSupplementaryDeclarations, 0, 2);
			this.tlpCfsp.Controls.Add(this.pnlBranchReferences, 0, 4);
			this.tlpCfsp.Location = new System.Drawing.Point(7, 19);
			this.tlpCfsp.Name = "tlpCfsp";
			this.tlpCfsp.RowCount = 8;
			this.tlpCfsp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpCfsp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpCfsp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpCfsp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpCfsp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpCfsp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpCfsp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpCfsp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpCfsp.Size = new System.Drawing.Size(625, 217);
			this.tlpCfsp.TabIndex = 0;
			// 
			// chkRequiresSupplementaryDeclarations
			// 
			this.tlpCfsp.SetColumnSpan(this.chkRequiresSupplementaryDeclarations, 2);
			this.chkRequiresSupplementaryDeclarations.Location = new System.Drawing.Point(3, 30);
			this.chkRequiresSupplementaryDeclarations.Name = "chkRequiresSupplementaryDeclarations";
			this.chkRequiresSupplementaryDeclarations.Properties.Caption = "Requires Supplementary Declarations";
			this.chkRequiresSupplementaryDeclarations.Size = new System.Drawing.Size(231, 19);
			this.chkRequiresSupplementaryDeclarations.TabIndex = 1;
			// 
			// lblCfspAuthorisationNumber
			// 
			this.lblCfspAuthorisationNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblCfspAuthorisationNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblCfspAuthorisationNumber.Location = new System.Drawing.Point(4, 88);
			this.lblCfspAuthorisationNumber.Name = "lblCfspAuthorisationNumber";
			this.lblCfspAuthorisationNumber.Size = new System.Drawing.Size(99, 13);
			this.lblCfspAuthorisationNumber.TabIndex = 3;
			this.lblCfspAuthorisationNumber.Text = "CFSP Auth. Number:";
			// 
			// chkAuthorisedCfspTrader
			// 
			this.tlpCfsp.SetColumnSpan(this.chkAuthorisedCfspTrader, 2);
			this.chkAuthorisedCfspTrader.Location = new System.Drawing.Point(3, 3);
			this.chkAuthorisedCfspTrader.Name = "chkAuthorisedCfspTrader";
			this.chkAuthorisedCfspTrader.Properties.Caption = "Authorised CFSP Trader";
			this.chkAuthorisedCfspTrader.Size = new System.Drawing.Size(139, 19);
			this.chkAuthorisedCfspTrader.TabIndex = 0;
			// 
			// lueDefaultDeclarantIsdBadge
			// 
			this.lueDefaultDeclarantIsdBadge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lueDefaultDeclarantIsdBadge.Location = new System.Drawing.Point(432, 84);
			this.lueDefaultDeclarantIsdBadge.Name = "lueDefaultDeclarantIsdBadge";
			this.lueDefaultDeclarantIsdBadge.Properties.ActionButtonIndex = 1;
			this.lueDefaultDeclarantIsdBadge.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lueDefaultDeclarantIsdBadge.Properties.NullText = "";
			this.lueDefaultDeclarantIsdBadge.Size = new System.Drawing.Size(190, 20);
			this.lueDefaultDeclarantIsdBadge.TabIndex = 6;
			this.lueDefaultDeclarantIsdBadge.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnDefaultDeclarantIsdBadgeButtonClick);
			// 
			// labelControl1
			// 
			this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControl1.Location = new System.Drawing.Point(285, 88);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(141, 13);
			this.labelControl1.TabIndex = 5;
			this.labelControl1.Text = "Default Declarant ISD Badge:";
			// 
			// txtCfspAuthNumber
			// 
			this.txtCfspAuthNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtCfspAuthNumber.Location = new System.Drawing.Point(109, 84);
			this.txtCfspAuthNumber.Name = "txtCfspAuthNumber";
			this.txtCfspAuthNumber.Properties.Mask.EditMask = "[A-Z0-9]{0,35}";
			this.txtCfspAuthNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtCfspAuthNumber.Size = new System.Drawing.Size(160, 20);
			this.txtCfspAuthNumber.TabIndex = 4;
			// 
			// chkRequiresFinalSupplementaryDeclarations
			// 
			this.tlpCfsp.SetColumnSpan(this.chkRequiresFinalSupplementaryDeclarations, 2);
			this.chkRequiresFinalSupplementaryDeclarations.Location = new System.Drawing.Point(3, 57);
			this.chkRequiresFinalSupplementaryDeclarations.Name = "chkRequiresFinalSupplementaryDeclarations";
			this.chkRequiresFinalSupplementaryDeclarations.Properties.Caption = "Requires Final Supplementary Declarations";
			this.chkRequiresFinalSupplementaryDeclarations.Size = new System.Drawing.Size(231, 19);
			this.chkRequiresFinalSupplementaryDeclarations.TabIndex = 2;
			// 
			// pnlBranchReferences
			// 
			this.tlpCfsp.SetColumnSpan(this.pnlBranchReferences, 2);
			this.pnlBranchReferences.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlBranchReferences.Location = new System.Drawing.Point(0, 108);
			this.pnlBranchReferences.Margin = new System.Windows.Forms.Padding(0);
			this.pnlBranchReferences.Name = "pnlBranchReferences";
			this.tlpCfsp.SetRowSpan(this.pnlBranchReferences, 4);
			this.pnlBranchReferences.Size = new System.Drawing.Size(272, 109);
			this.pnlBranchReferences.TabIndex = 7;
			// 
			// grpCustomsWarehousing
			// 
			this.grpCustomsWarehousing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpCustomsWarehousing.Controls.Add(this.tlpCustomsWarehousing);
			this.grpCustomsWarehousing.Location = new System.Drawing.Point(8, 255);
			this.grpCustomsWarehousing.Name = "grpCustomsWarehousing";
			this.grpCustomsWarehousing.Size = new System.Drawing.Size(638, 87);
			this.grpCustomsWarehousing.TabIndex = 1;
			this.grpCustomsWarehousing.TabStop = false;
			this.grpCustomsWarehousing.Text = "Customs Warehousing";
			// 
			// tlpCustomsWarehousing
			// 
			this.tlpCustomsWarehousing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpCustomsWarehousing.ColumnCount = 5;
			this.tlpCustomsWarehousing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 116F));
			this.tlpCustomsWarehousing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.tlpCustomsWarehousing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpCustomsWarehousing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
			this.tlpCustomsWarehousing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpCustomsWarehousing.Controls.Add(this.lueDefaultWarehouseSite, 4, 0);
			this.tlpCustomsWarehousing.Controls.Add(this.lblDefaultWarehouseSite, 3, 0);
			this.tlpCustomsWarehousing.Controls.Add(this.lblDefaultWarehouseId, 0, 0);
			this.tlpCustomsWarehousing.Controls.Add(this.beDefaultRemovalOwnerCustomer, 3, 1);
			this.tlpCustomsWarehousing.Controls.Add(this.lblDefaultRemovalOwnerCustomer, 0, 1);
			this.tlpCustomsWarehousing.Controls.Add(this.beDefaultWarehouseId, 1, 0);
			this.tlpCustomsWarehousing.Location = new System.Drawing.Point(7, 20);
			this.tlpCustomsWarehousing.Name = "tlpCustomsWarehousing";
			this.tlpCustomsWarehousing.RowCount = 2;
			this.tlpCustomsWarehousing.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpCustomsWarehousing.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpCustomsWarehousing.Size = new System.Drawing.Size(625, 57);
			this.tlpCustomsWarehousing.TabIndex = 0;
			// 
			// lueDefaultWarehouseSite
			// 
			this.lueDefaultWarehouseSite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lueDefaultWarehouseSite.Location = new System.Drawing.Point(513, 3);
			this.lueDefaultWarehouseSite.Name = "lueDefaultWarehouseSite";
			this.lueDefaultWarehouseSite.Properties.ActionButtonIndex = 1;
			this.lueDefaultWarehouseSite.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lueDefaultWarehouseSite.Properties.NullText = "";
			this.lueDefaultWarehouseSite.Size = new System.Drawing.Size(109, 20);
			this.lueDefaultWarehouseSite.TabIndex = 3;
			this.lueDefaultWarehouseSite.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnDefaultWarehousSiteButtonClick);
			// 
			// lblDefaultWarehouseSite
			// 
			this.lblDefaultWarehouseSite.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblDefaultWarehouseSite.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblDefaultWarehouseSite.Location = new System.Drawing.Point(389, 7);
			this.lblDefaultWarehouseSite.Name = "lblDefaultWarehouseSite";
			this.lblDefaultWarehouseSite.Size = new System.Drawing.Size(118, 13);
			this.lblDefaultWarehouseSite.TabIndex = 2;
			this.lblDefaultWarehouseSite.Text = "Default Warehouse Site:";
			// 
			// lblDefaultWarehouseId
			// 
			this.lblDefaultWarehouseId.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblDefaultWarehouseId.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblDefaultWarehouseId.Location = new System.Drawing.Point(3, 7);
			this.lblDefaultWarehouseId.Name = "lblDefaultWarehouseId";
			this.lblDefaultWarehouseId.Size = new System.Drawing.Size(111, 13);
			this.lblDefaultWarehouseId.TabIndex = 0;
			this.lblDefaultWarehouseId.Text = "Default Warehouse ID:";
			// 
			// beDefaultRemovalOwnerCustomer
			// 
			this.beDefaultRemovalOwnerCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpCustomsWarehousing.SetColumnSpan(this.beDefaultRemovalOwnerCustomer, 2);
			this.beDefaultRemovalOwnerCustomer.Location = new System.Drawing.Point(383, 32);
			this.beDefaultRemovalOwnerCustomer.Name = "beDefaultRemovalOwnerCustomer";
			this.beDefaultRemovalOwnerCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.beDefaultRemovalOwnerCustomer.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.beDefaultRemovalOwnerCustomer.Properties.MaxLength = 200;
			this.beDefaultRemovalOwnerCustomer.Size = new System.Drawing.Size(239, 20);
			this.beDefaultRemovalOwnerCustomer.TabIndex = 5;
			// 
			// lblDefaultRemovalOwnerCustomer
			// 
			this.lblDefaultRemovalOwnerCustomer.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblDefaultRemovalOwnerCustomer.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tlpCustomsWarehousing.SetColumnSpan(this.lblDefaultRemovalOwnerCustomer, 3);
			this.lblDefaultRemovalOwnerCustomer.Location = new System.Drawing.Point(216, 35);
			this.lblDefaultRemovalOwnerCustomer.Name = "lblDefaultRemovalOwnerCustomer";
			this.lblDefaultRemovalOwnerCustomer.Size = new System.Drawing.Size(161, 13);
			this.lblDefaultRemovalOwnerCustomer.TabIndex = 4;
			this.lblDefaultRemovalOwnerCustomer.Text = "Default removal Owner/Customer";
			// 
			// beDefaultWarehouseId
			// 
			this.beDefaultWarehouseId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpCustomsWarehousing.SetColumnSpan(this.beDefaultWarehouseId, 2);
			this.beDefaultWarehouseId.Location = new System.Drawing.Point(119, 3);
			this.beDefaultWarehouseId.Name = "beDefaultWarehouseId";
			this.beDefaultWarehouseId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.beDefaultWarehouseId.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.beDefaultWarehouseId.Properties.Mask.EditMask = "[A-Z0-9]{0,35}";
			this.beDefaultWarehouseId.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.beDefaultWarehouseId.Properties.Mask.ShowPlaceHolders = false;
			this.beDefaultWarehouseId.Size = new System.Drawing.Size(258, 20);
			this.beDefaultWarehouseId.TabIndex = 1;
			// 
			// CfspDefaultsView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpCustomsWarehousing);
			this.Controls.Add(this.grpCfsp);
			this.Name = "CfspDefaultsView";
			this.Size = new System.Drawing.Size(652, 376);
			this.grpCfsp.ResumeLayout(false);
			this.tlpCfsp.ResumeLayout(false);
			this.tlpCfsp.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkRequiresSupplementaryDeclarations.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAuthorisedCfspTrader.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lueDefaultDeclarantIsdBadge.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCfspAuthNumber.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRequiresFinalSupplementaryDeclarations.Properties)).EndInit();
			this.grpCustomsWarehousing.ResumeLayout(false);
			this.tlpCustomsWarehousing.ResumeLayout(false);
			this.tlpCustomsWarehousing.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lueDefaultWarehouseSite.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.beDefaultRemovalOwnerCustomer.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.beDefaultWarehouseId.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

	    private GroupBox grpCfsp;
		private TableLayoutPanel tlpCfsp;
	    private DevExpress.XtraEditors.CheckEdit chkRequiresSupplementaryDeclarations;
	    private DevExpress.XtraEditors.LabelControl lblCfspAuthorisationNumber;
	    private DevExpress.XtraEditors.CheckEdit chkAuthorisedCfspTrader;
	    private GroupBox grpCustomsWarehousing;
	    private TableLayoutPanel tlpCustomsWarehousing;
	    private DevExpress.XtraEditors.LabelControl lblDefaultWarehouseSite;
	    private DevExpress.XtraEditors.LabelControl lblDefaultWarehouseId;
	    private ButtonEdit beDefaultWarehouseId;
	    private DevExpress.XtraEditors.ButtonEdit beDefaultRemovalOwnerCustomer;
	    private DevExpress.XtraEditors.LabelControl lblDefaultRemovalOwnerCustomer;
	    private DevExpress.XtraEditors.LookUpEdit lueDefaultWarehouseSite;
	    private DevExpress.XtraEditors.LookUpEdit lueDefaultDeclarantIsdBadge;
	    private DevExpress.XtraEditors.LabelControl labelControl1;
	    private DevExpress.XtraEditors.TextEdit txtCfspAuthNumber;
	    private DevExpress.XtraEditors.CheckEdit chkRequiresFinalSupplementaryDeclarations;
	    private Panel pnlBranchReferences;
	}
}
