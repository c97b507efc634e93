namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationCreation
{
    partial class DeclarationCreationView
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
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.DialogTitleBar = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.tabCreationOptions = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabCreationOptions)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(527, 439);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Create";
            this.btnOk.Click += new System.EventHandler(this.OnCreateClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(608, 439);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Leave += new System.EventHandler(this.btnCancel_Leave);
            // 
            // DialogTitleBar
            // 
            this.DialogTitleBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DialogTitleBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.DialogTitleBar.Description = "[DESCRIPTION]";
            this.DialogTitleBar.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DialogTitleBar.Location = new System.Drawing.Point(0, 0);
            this.DialogTitleBar.Margin = new System.Windows.Forms.Padding(4);
            this.DialogTitleBar.Name = "DialogTitleBar";
            this.DialogTitleBar.Size = new System.Drawing.Size(695, 50);
            this.DialogTitleBar.TabIndex = 3;
            this.DialogTitleBar.Title = "[TITLE]";
            // 
            // tabCreationOptions
            // 
            this.tabCreationOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCreationOptions.Location = new System.Drawing.Point(14, 62);
            this.tabCreationOptions.Name = "tabCreationOptions";
            this.tabCreationOptions.Size = new System.Drawing.Size(669, 371);
            this.tabCreationOptions.TabIndex = 0;
            this.tabCreationOptions.TabStop = false;
            this.tabCreationOptions.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabCreationOptions_SelectedPageChanging);
            // 
            // DeclarationCreationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DialogTitleBar);
            this.Controls.Add(this.tabCreationOptions);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Name = "DeclarationCreationView";
            this.Size = new System.Drawing.Size(695, 468);
            ((System.ComponentModel.ISupportInitialize)(this.tabCreationOptions)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar DialogTitleBar;
        private DevExpress.XtraTab.XtraTabControl tabCreationOptions;
    }
}
