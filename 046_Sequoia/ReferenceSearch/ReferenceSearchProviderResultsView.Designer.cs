namespace CYRETIX.Sequoia.Client.Core.ReferenceSearch
{
    partial class ReferenceSearchProviderResultsView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbSearchResultsTitleBar;
        private System.Windows.Forms.Panel pnlListHost;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.dtbSearchResultsTitleBar = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.pnlListHost = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(523, 238);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(442, 238);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.OnBtnOkClick);
            // 
            // dtbSearchResultsTitleBar
            // 
            this.dtbSearchResultsTitleBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtbSearchResultsTitleBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dtbSearchResultsTitleBar.Description = "Your search returned multiple results. Choose the result to open and click OK";
            this.dtbSearchResultsTitleBar.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtbSearchResultsTitleBar.Location = new System.Drawing.Point(0, 0);
            this.dtbSearchResultsTitleBar.Margin = new System.Windows.Forms.Padding(4);
            this.dtbSearchResultsTitleBar.Name = "dtbSearchResultsTitleBar";
            this.dtbSearchResultsTitleBar.Size = new System.Drawing.Size(612, 50);
            this.dtbSearchResultsTitleBar.TabIndex = 0;
            this.dtbSearchResultsTitleBar.TabStop = false;
            this.dtbSearchResultsTitleBar.Title = "Reference Search Results";
            // 
            // pnlListHost
            // 
            this.pnlListHost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlListHost.Location = new System.Drawing.Point(14, 58);
            this.pnlListHost.Name = "pnlListHost";
            this.pnlListHost.Size = new System.Drawing.Size(584, 167);
            this.pnlListHost.TabIndex = 1;
            // 
            // ReferenceSearchProviderResultsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlListHost);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dtbSearchResultsTitleBar);
            this.Name = "ReferenceSearchProviderResultsView";
            this.Size = new System.Drawing.Size(612, 272);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
