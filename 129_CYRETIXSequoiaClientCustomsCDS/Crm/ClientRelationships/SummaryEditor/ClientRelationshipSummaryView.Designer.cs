namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.SummaryEditor
{
	partial class ClientRelationshipSummaryView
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
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.lblDeliveryTermsValue = new System.Windows.Forms.Label();
			this.lblValuationMethod = new System.Windows.Forms.Label();
			this.lblBuyerValue = new System.Windows.Forms.Label();
			this.lblBuyer = new System.Windows.Forms.Label();
			this.lblSeller = new System.Windows.Forms.Label();
			this.lblValuationIndicators = new System.Windows.Forms.Label();
			this.lblSellerValue = new System.Windows.Forms.Label();
			this.lblValuationIndicatorsValue = new System.Windows.Forms.Label();
			this.lblValuationMethodValue = new System.Windows.Forms.Label();
			this.lblDeliveryTerms = new System.Windows.Forms.Label();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 7;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 103F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 49F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 133F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel1.Controls.Add(this.lblDeliveryTermsValue, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblValuationMethod, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblBuyerValue, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblBuyer, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblSeller, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblValuationIndicators, 5, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblSellerValue, 4, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblValuationIndicatorsValue, 6, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblValuationMethodValue, 4, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblDeliveryTerms, 0, 1);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 44);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(739, 55);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// lblDeliveryTermsValue
			// 
			this.lblDeliveryTermsValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblDeliveryTermsValue.AutoSize = true;
			this.lblDeliveryTermsValue.Location = new System.Drawing.Point(106, 34);
			this.lblDeliveryTermsValue.Name = "lblDeliveryTermsValue";
			this.lblDeliveryTermsValue.Size = new System.Drawing.Size(0, 13);
			this.lblDeliveryTermsValue.TabIndex = 7;
			// 
			// lblValuationMethod
			// 
			this.lblValuationMethod.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblValuationMethod.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.lblValuationMethod, 2);
			this.lblValuationMethod.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblValuationMethod.Location = new System.Drawing.Point(267, 34);
			this.lblValuationMethod.Name = "lblValuationMethod";
			this.lblValuationMethod.Size = new System.Drawing.Size(93, 13);
			this.lblValuationMethod.TabIndex = 6;
			this.lblValuationMethod.Text = "Valuation Method:";
			// 
			// lblBuyerValue
			// 
			this.lblBuyerValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblBuyerValue.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.lblBuyerValue, 2);
			this.lblBuyerValue.Location = new System.Drawing.Point(106, 7);
			this.lblBuyerValue.Name = "lblBuyerValue";
			this.lblBuyerValue.Size = new System.Drawing.Size(0, 13);
			this.lblBuyerValue.TabIndex = 5;
			// 
			// lblBuyer
			// 
			this.lblBuyer.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblBuyer.AutoSize = true;
			this.lblBuyer.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblBuyer.Location = new System.Drawing.Point(63, 7);
			this.lblBuyer.Name = "lblBuyer";
			this.lblBuyer.Size = new System.Drawing.Size(37, 13);
			this.lblBuyer.TabIndex = 0;
			this.lblBuyer.Text = "Buyer:";
			// 
			// lblSeller
			// 
			this.lblSeller.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblSeller.AutoSize = true;
			this.lblSeller.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblSeller.Location = new System.Drawing.Point(324, 7);
			this.lblSeller.Name = "lblSeller";
			this.lblSeller.Size = new System.Drawing.Size(36, 13);
			this.lblSeller.TabIndex = 2;
			this.lblSeller.Text = "Seller:";
			// 
			// lblValuationIndicators
			// 
			this.lblValuationIndicators.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblValuationIndicators.AutoSize = true;
			this.lblValuationIndicators.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblValuationIndicators.Location = new System.Drawing.Point(533, 34);
			this.lblValuationIndicators.Name = "lblValuationIndicators";
			this.lblValuationIndicators.Size = new System.Drawing.Size(103, 13);
			this.lblValuationIndicators.TabIndex = 4;
			this.lblValuationIndicators.Text = "Valuation Indicators:";
			// 
			// lblSellerValue
			// 
			this.lblSellerValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblSellerValue.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.lblSellerValue, 3);
			this.lblSellerValue.Location = new System.Drawing.Point(366, 7);
			this.lblSellerValue.Name = "lblSellerValue";
			this.lblSellerValue.Size = new System.Drawing.Size(0, 13);
			this.lblSellerValue.TabIndex = 3;
			// 
			// lblValuationIndicatorsValue
			// 
			this.lblValuationIndicatorsValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblValuationIndicatorsValue.AutoSize = true;
			this.lblValuationIndicatorsValue.Location = new System.Drawing.Point(642, 34);
			this.lblValuationIndicatorsValue.Name = "lblValuationIndicatorsValue";
			this.lblValuationIndicatorsValue.Size = new System.Drawing.Size(0, 13);
			this.lblValuationIndicatorsValue.TabIndex = 1;
			// 
			// lblValuationMethodValue
			// 
			this.lblValuationMethodValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblValuationMethodValue.AutoSize = true;
			this.lblValuationMethodValue.Location = new System.Drawing.Point(366, 34);
			this.lblValuationMethodValue.Name = "lblValuationMethodValue";
			this.lblValuationMethodValue.Size = new System.Drawing.Size(0, 13);
			this.lblValuationMethodValue.TabIndex = 9;
			// 
			// lblDeliveryTerms
			// 
			this.lblDeliveryTerms.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblDeliveryTerms.AutoSize = true;
			this.lblDeliveryTerms.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblDeliveryTerms.Location = new System.Drawing.Point(20, 34);
			this.lblDeliveryTerms.Name = "lblDeliveryTerms";
			this.lblDeliveryTerms.Size = new System.Drawing.Size(80, 13);
			this.lblDeliveryTerms.TabIndex = 8;
			this.lblDeliveryTerms.Text = "Delivery Terms:";
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
			this.labelControl1.Appearance.ForeColor = System.Drawing.Color.LightSteelBlue;
			this.labelControl1.Location = new System.Drawing.Point(8, 8);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(224, 29);
			this.labelControl1.TabIndex = 2;
			this.labelControl1.Text = "Client Relationship";
			// 
			// ClientRelationshipSummaryView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "ClientRelationshipSummaryView";
			this.Size = new System.Drawing.Size(754, 112);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label lblDeliveryTerms;
		private System.Windows.Forms.Label lblDeliveryTermsValue;
		private System.Windows.Forms.Label lblValuationMethod;
		private System.Windows.Forms.Label lblBuyerValue;
		private System.Windows.Forms.Label lblBuyer;
		private System.Windows.Forms.Label lblSeller;
		private System.Windows.Forms.Label lblValuationIndicators;
		private System.Windows.Forms.Label lblSellerValue;
		private System.Windows.Forms.Label lblValuationIndicatorsValue;
		private System.Windows.Forms.Label lblValuationMethodValue;
		private DevExpress.XtraEditors.LabelControl labelControl1;
	}
}
