namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.InformationRequest
{
    partial class IcsClarificationRequestView
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlRequestDetails;
        private DevExpress.XtraEditors.MemoEdit memInformation;
        private System.Windows.Forms.GroupBox groupBox1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.memInformation = new DevExpress.XtraEditors.MemoEdit();
            this.pnlRequestDetails = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memInformation.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlRequestDetails, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(803, 403);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.memInformation);
            this.groupBox1.Location = new System.Drawing.Point(3, 287);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(797, 113);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Additional Information";
            // 
            // memInformation
            // 
            this.memInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memInformation.EditValue = "";
            this.memInformation.Location = new System.Drawing.Point(6, 19);
            this.memInformation.Name = "memInformation";
            this.memInformation.Properties.AllowFocused = false;
            this.memInformation.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.memInformation.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 10F);
            this.memInformation.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.memInformation.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.memInformation.Properties.ReadOnly = true;
            this.memInformation.Size = new System.Drawing.Size(783, 88);
            this.memInformation.TabIndex = 3;
            this.memInformation.TabStop = false;
            // 
            // pnlRequestDetails
            // 
            this.pnlRequestDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRequestDetails.Location = new System.Drawing.Point(0, 0);
            this.pnlRequestDetails.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRequestDetails.Name = "pnlRequestDetails";
            this.pnlRequestDetails.Size = new System.Drawing.Size(803, 276);
            this.pnlRequestDetails.TabIndex = 0;
            // 
            // IcsClarificationRequestView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "IcsClarificationRequestView";
            this.Size = new System.Drawing.Size(803, 403);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memInformation.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
