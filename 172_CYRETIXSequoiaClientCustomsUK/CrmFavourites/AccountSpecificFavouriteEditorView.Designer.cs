namespace CYRETIX.Sequoia.Client.Customs.UK.CrmFavourites
{
	partial class AccountSpecificFavouriteEditorView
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
			this.components = new System.ComponentModel.Container();
			this.dtbItemFavourites = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.bePreference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
			this.lblDestinationCountry = new DevExpress.XtraEditors.LabelControl();
			this.lblCommodityCode = new DevExpress.XtraEditors.LabelControl();
			this.lblDescription = new DevExpress.XtraEditors.LabelControl();
			this.lblCustomsProcedureCode = new DevExpress.XtraEditors.LabelControl();
			this.lblPreference = new DevExpress.XtraEditors.LabelControl();
			this.lblOriginCountry = new DevExpress.XtraEditors.LabelControl();
			this.beCommodityCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
			this.beCpcCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
			this.elcOriginCountry = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
			this.elcDestinationCountry = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
			this.meGoodsDescription = new DevExpress.XtraEditors.MemoEdit();
			this.rgFavourite = new DevExpress.XtraEditors.RadioGroup();
			this.lblTemplateType = new DevExpress.XtraEditors.LabelControl();
			this.cbmItemFavourites = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOk = new DevExpress.XtraEditors.SimpleButton();
			this.remFavourites = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bePreference.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.beCommodityCode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.beCpcCode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.meGoodsDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rgFavourite.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbmItemFavourites)).BeginInit();
			this.SuspendLayout();
			// 
			// dtbItemFavourites
			// 
			this.dtbItemFavourites.BackColor = System.Drawing.Color.FromArgb(102, 147, 207);
			this.dtbItemFavourites.Description = "Add or edit Item Favourites used with this Client";
			this.dtbItemFavourites.Dock = System.Windows.Forms.DockStyle.Top;
			this.dtbItemFavourites.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtbItemFavourites.Location = new System.Drawing.Point(0, 0);
			this.dtbItemFavourites.Margin = new System.Windows.Forms.Padding(4);
			this.dtbItemFavourites.Name = "dtbItemFavourites";
			this.dtbItemFavourites.Size = new System.Drawing.Size(462, 50);
			this.dtbItemFavourites.TabIndex = 3;
			this.dtbItemFavourites.TabStop = false;
			this.dtbItemFavourites.Title = "Item Favourite";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.bePreference, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.lblDestinationCountry, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.lblCommodityCode, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblDescription, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblCustomsProcedureCode, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblPreference, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.lblOriginCountry, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.beCommodityCode, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.beCpcCode, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.elcOriginCountry, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.elcDestinationCountry, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.meGoodsDescription, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.rgFavourite, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblTemplateType, 0, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(14, 60);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 7;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(433, 309);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// bePreference
			// 
			this.bePreference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.bePreference.EditMask = "[0-9]{3}";
			this.bePreference.Location = new System.Drawing.Point(120, 234);
			this.bePreference.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.bePreference.Name = "bePreference";
			this.bePreference.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.bePreference.Properties.Mask.EditMask = "[0-9]{3}";
			this.bePreference.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.bePreference.Properties.Mask.ShowPlaceHolders = false;
			this.bePreference.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.remFavourites.SetRegExMask(this.bePreference, "PreferenceCode");
			this.bePreference.ShowPlaceHolders = false;
			this.bePreference.Size = new System.Drawing.Size(310, 20);
			this.bePreference.TabIndex = 9;
			this.bePreference.TextBehavior.CueBannerText = null;
			this.bePreference.UseMaskAsDisplayFormat = true;
			// 
			// lblDestinationCountry
			// 
			this.lblDestinationCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblDestinationCountry.Location = new System.Drawing.Point(14, 289);
			this.lblDestinationCountry.Name = "lblDestinationCountry";
			this.lblDestinationCountry.Size = new System.Drawing.Size(100, 13);
			this.lblDestinationCountry.TabIndex = 12;
			this.lblDestinationCountry.Text = "Destination Country:";
			// 
			// lblCommodityCode
			// 
			this.lblCommodityCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblCommodityCode.Location = new System.Drawing.Point(29, 32);
			this.lblCommodityCode.Name = "lblCommodityCode";
			this.lblCommodityCode.Size = new System.Drawing.Size(85, 13);
			this.lblCommodityCode.TabIndex = 2;
			this.lblCommodityCode.Text = "Commodity Code:";
			// 
			// lblDescription
			// 
			this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblDescription.Location = new System.Drawing.Point(57, 55);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(57, 13);
			this.lblDescription.TabIndex = 4;
			this.lblDescription.Text = "Description:";
			// 
			// lblCustomsProcedureCode
			// 
			this.lblCustomsProcedureCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblCustomsProcedureCode.Location = new System.Drawing.Point(90, 211);
			this.lblCustomsProcedureCode.Name = "lblCustomsProcedureCode";
			this.lblCustomsProcedureCode.Size = new System.Drawing.Size(24, 13);
			this.lblCustomsProcedureCode.TabIndex = 6;
			this.lblCustomsProcedureCode.Text = "CPC:";
			// 
			// lblPreference
			// 
			this.lblPreference.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblPreference.Location = new System.Drawing.Point(29, 237);
			this.lblPreference.Name = "lblPreference";
			this.lblPreference.Size = new System.Drawing.Size(85, 13);
			this.lblPreference.TabIndex = 8;
			this.lblPreference.Text = "Preference Code:";
			// 
			// lblOriginCountry
			// 
			this.lblOriginCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblOriginCountry.Location = new System.Drawing.Point(40, 263);
			this.lblOriginCountry.Name = "lblOriginCountry";
			this.lblOriginCountry.Size = new System.Drawing.Size(74, 13);
			this.lblOriginCountry.TabIndex = 10;
			this.lblOriginCountry.Text = "Origin Country:";
			// 
			// beCommodityCode
			// 
			this.beCommodityCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.beCommodityCode.EditMask = "";
			this.beCommodityCode.Location = new System.Drawing.Point(120, 29);
			this.beCommodityCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
			this.beCommodityCode.Name = "beCommodityCode";
			this.beCommodityCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.beCommodityCode.ShowPlaceHolders = true;
			this.beCommodityCode.Size = new System.Drawing.Size(310, 20);
			this.beCommodityCode.TabIndex = 3;
			this.beCommodityCode.TextBehavior.CueBannerText = null;
			this.beCommodityCode.UseMaskAsDisplayFormat = false;
			// 
			// beCpcCode
			// 
			this.beCpcCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.beCpcCode.EditMask = "[A-Za-z0-9]{7}";
			this.beCpcCode.Location = new System.Drawing.Point(120, 208);
			this.beCpcCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.beCpcCode.Name = "beCpcCode";
			this.beCpcCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.beCpcCode.Properties.Mask.EditMask = "[A-Za-z0-9]{7}";
			this.beCpcCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.beCpcCode.Properties.Mask.ShowPlaceHolders = false;
			this.beCpcCode.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.remFavourites.SetRegExMask(this.beCpcCode, "Cpc");
			this.beCpcCode.ShowPlaceHolders = false;
			this.beCpcCode.Size = new System.Drawing.Size(310, 20);
			this.beCpcCode.TabIndex = 7;
			this.beCpcCode.TextBehavior.CueBannerText = null;
			this.beCpcCode.UseMaskAsDisplayFormat = true;
			// 
			// elcOriginCountry
			// 
			this.elcOriginCountry.BackColor = System.Drawing.Color.Transparent;
			this.elcOriginCountry.CustomErrorText = null;
			this.elcOriginCountry.DataSource = null;
			this.elcOriginCountry.Dock = System.Windows.Forms.DockStyle.Fill;
			this.elcOriginCountry.Location = new System.Drawing.Point(120, 260);
			this.elcOriginCountry.LookupDescriptor = "ISO Country Code";
			this.elcOriginCountry.LookupQuery = null;
			this.elcOriginCountry.MaxLength = 2;
			this.elcOriginCountry.Name = "elcOriginCountry";
			this.elcOriginCountry.ReadOnly = false;
			this.elcOriginCountry.Size = new System.Drawing.Size(310, 20);
			this.elcOriginCountry.TabIndex = 11;
			// 
			// elcDestinationCountry
			// 
			this.elcDestinationCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.elcDestinationCountry.BackColor = System.Drawing.Color.Transparent;
			this.elcDestinationCountry.CustomErrorText = null;
			this.elcDestinationCountry.DataSource = null;
			this.elcDestinationCountry.Location = new System.Drawing.Point(120, 286);
			this.elcDestinationCountry.LookupDescriptor = "ISO Country Code";
			this.elcDestinationCountry.LookupQuery = null;
			this.elcDestinationCountry.MaxLength = 2;
			this.elcDestinationCountry.Name = "elcDestinationCountry";
			this.elcDestinationCountry.ReadOnly = false;
			this.elcDestinationCountry.Size = new System.Drawing.Size(310, 20);
			this.elcDestinationCountry.TabIndex = 13;
			// 
			// meGoodsDescription
			// 
			this.meGoodsDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.meGoodsDescription.Location = new System.Drawing.Point(120, 55);
			this.meGoodsDescription.Name = "meGoodsDescription";
			this.meGoodsDescription.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.meGoodsDescription.Properties.MaxLength = 280;
			this.meGoodsDescription.Size = new System.Drawing.Size(310, 147);
			this.meGoodsDescription.TabIndex = 5;
			// 
			// rgFavourite
			// 
			this.rgFavourite.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rgFavourite.Location = new System.Drawing.Point(120, 3);
			this.rgFavourite.Name = "rgFavourite";
			this.rgFavourite.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem("Import", "Import"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem("Export", "Export")});
			this.rgFavourite.Size = new System.Drawing.Size(310, 20);
			this.rgFavourite.TabIndex = 1;
			this.rgFavourite.SelectedIndexChanged += new System.EventHandler(this.FavouriteSelectedIndexChanged);
			// 
			// lblTemplateType
			// 
			this.lblTemplateType.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblTemplateType.Location = new System.Drawing.Point(12, 6);
			this.lblTemplateType.Name = "lblTemplateType";
			this.lblTemplateType.Size = new System.Drawing.Size(102, 13);
			this.lblTemplateType.TabIndex = 0;
			this.lblTemplateType.Text = "Item Favourite Type:";
			// 
			// cbmItemFavourites
			// 
			this.cbmItemFavourites.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.CrmItemFavourite);
			this.cbmItemFavourites.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beCommodityCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.CrmItemFavourite), "CommodityCode"));
			this.cbmItemFavourites.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beCpcCode, typeof(CYRETIX.Sequoia.BusinessObjectModel.CrmItemFavourite), "CustomsProcedureCode"));
			this.cbmItemFavourites.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.meGoodsDescription, typeof(CYRETIX.Sequoia.BusinessObjectModel.CrmItemFavourite), "Description"));
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(372, 379);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Location = new System.Drawing.Point(291, 379);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "OK";
			// 
			// AccountSpecificFavouriteEditorView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.dtbItemFavourites);
			this.Name = "AccountSpecificFavouriteEditorView";
			this.Size = new System.Drawing.Size(462, 410);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bePreference.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.beCommodityCode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.beCpcCode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.meGoodsDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rgFavourite.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbmItemFavourites)).EndInit();
			this.ResumeLayout(false);
		}

		private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbItemFavourites;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private FensaFen.UI.WinForms.ControlBindingManager cbmItemFavourites;
		private DevExpress.XtraEditors.LabelControl lblDestinationCountry;
		private DevExpress.XtraEditors.LabelControl lblCommodityCode;
		private DevExpress.XtraEditors.LabelControl lblDescription;
		private DevExpress.XtraEditors.LabelControl lblCustomsProcedureCode;
		private DevExpress.XtraEditors.LabelControl lblPreference;
		private DevExpress.XtraEditors.LabelControl lblOriginCountry;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beCommodityCode;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beCpcCode;
		private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcOriginCountry;
		private CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcDestinationCountry;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOk;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore bePreference;
		private DevExpress.XtraEditors.MemoEdit meGoodsDescription;
		private DevExpress.XtraEditors.RadioGroup rgFavourite;
		private DevExpress.XtraEditors.LabelControl lblTemplateType;
		private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider remFavourites;
	}
}
