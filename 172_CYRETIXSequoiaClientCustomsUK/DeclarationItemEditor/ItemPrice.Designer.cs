namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemEditor
{
	partial class ItemPrice
    {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.tlpItemPrice = new System.Windows.Forms.TableLayoutPanel();
			this.txtItemValue = new DevExpress.XtraEditors.TextEdit();
			this.txtItemCurrency = new DevExpress.XtraEditors.TextEdit();
			this.tlpItemPrice.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtItemValue.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemCurrency.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// tlpItemPrice
			// 
			this.tlpItemPrice.ColumnCount = 2;
			this.tlpItemPrice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
			this.tlpItemPrice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpItemPrice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpItemPrice.Controls.Add(this.txtItemValue, 1, 0);
			this.tlpItemPrice.Controls.Add(this.txtItemCurrency, 0, 0);
			this.tlpItemPrice.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpItemPrice.Location = new System.Drawing.Point(0, 0);
			this.tlpItemPrice.Name = "tlpItemPrice";
			this.tlpItemPrice.RowCount = 1;
			this.tlpItemPrice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpItemPrice.Size = new System.Drawing.Size(340, 28);
			this.tlpItemPrice.TabIndex = 2;
			// 
			// txtItemValue
			// 
			this.txtItemValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtItemValue.Location = new System.Drawing.Point(62, 4);
			this.txtItemValue.Name = "txtItemValue";
			this.txtItemValue.Properties.Appearance.Options.UseTextOptions = true;
			this.txtItemValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtItemValue.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtItemValue.Properties.Mask.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
			this.txtItemValue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtItemValue.Properties.Mask.ShowPlaceHolders = false;
			this.txtItemValue.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.txtItemValue.Size = new System.Drawing.Size(275, 20);
			this.txtItemValue.TabIndex = 0;
			// 
			// txtItemCurrency
			// 
			this.txtItemCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtItemCurrency.Enabled = false;
			this.txtItemCurrency.Location = new System.Drawing.Point(3, 4);
			this.txtItemCurrency.Name = "txtItemCurrency";
			this.txtItemCurrency.Properties.Appearance.Options.UseTextOptions = true;
			this.txtItemCurrency.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.txtItemCurrency.Properties.ReadOnly = true;
			this.txtItemCurrency.Size = new System.Drawing.Size(53, 20);
			this.txtItemCurrency.TabIndex = 22;
			// 
			// ItemPrice
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.tlpItemPrice);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ItemPrice";
			this.Size = new System.Drawing.Size(340, 28);
			this.tlpItemPrice.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtItemValue.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtItemCurrency.Properties)).EndInit();
			this.ResumeLayout(false);

        }
        #endregion

        internal System.Windows.Forms.TableLayoutPanel tlpItemPrice;
        internal DevExpress.XtraEditors.TextEdit txtItemValue;
        internal DevExpress.XtraEditors.TextEdit txtItemCurrency;
    }
}
