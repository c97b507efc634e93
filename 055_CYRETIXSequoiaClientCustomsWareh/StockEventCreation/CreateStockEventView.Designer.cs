namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockEventCreation
{
    partial class CreateStockEventView
    {
        private System.ComponentModel.IContainer components;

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
            this.dtbTitle = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lstStockEvents = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // dtbTitle
            // 
            this.dtbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtbTitle.BackColor = System.Drawing.Color.FromArgb(102, 147, 207);
            this.dtbTitle.Description = "Select the type of stock event to create";
            this.dtbTitle.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtbTitle.Location = new System.Drawing.Point(0, 0);
            this.dtbTitle.Margin = new System.Windows.Forms.Padding(4);
            this.dtbTitle.Name = "dtbTitle";
            this.dtbTitle.Size = new System.Drawing.Size(300, 50);
            this.dtbTitle.TabIndex = 0;
            this.dtbTitle.Title = "Create stock event";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(130, 369);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "&OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(211, 369);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            // 
            // lstStockEvents
            // 
            this.lstStockEvents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstStockEvents.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstStockEvents.FormattingEnabled = true;
            this.lstStockEvents.Location = new System.Drawing.Point(16, 60);
            this.lstStockEvents.Name = "lstStockEvents";
            this.lstStockEvents.Size = new System.Drawing.Size(268, 290);
            this.lstStockEvents.TabIndex = 1;
            // 
            // CreateStockEventView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstStockEvents);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.dtbTitle);
            this.Name = "CreateStockEventView";
            this.Size = new System.Drawing.Size(300, 400);
            this.ResumeLayout(false);
        }

        #endregion

        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbTitle;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.ListBox lstStockEvents;
    }
}
