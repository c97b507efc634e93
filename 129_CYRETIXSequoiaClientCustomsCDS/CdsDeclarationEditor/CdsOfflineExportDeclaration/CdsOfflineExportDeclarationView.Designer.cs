namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineExportDeclaration
{
    partial class CdsOfflineExportDeclarationView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.dtbOfflineExportDeclaration = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.lblUcr = new DevExpress.XtraEditors.LabelControl();
            this.txtUcr = new DevExpress.XtraEditors.TextEdit();
            this.btnSend = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.txtUcr.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtbOfflineExportDeclaration
            // 
            this.dtbOfflineExportDeclaration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtbOfflineExportDeclaration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dtbOfflineExportDeclaration.Description = "Send a request for details of a 3rd party declaration by its DUCR or request deta" +
                "ils of a MUCR.";
            this.dtbOfflineExportDeclaration.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtbOfflineExportDeclaration.Location = new System.Drawing.Point(0, 0);
            this.dtbOfflineExportDeclaration.Margin = new System.Windows.Forms.Padding(4);
            this.dtbOfflineExportDeclaration.Name = "dtbOfflineExportDeclaration";
            this.dtbOfflineExportDeclaration.Size = new System.Drawing.Size(471, 52);
            this.dtbOfflineExportDeclaration.TabIndex = 2;
            this.dtbOfflineExportDeclaration.Title = "Offline Export Declaration";
            // 
            // lblUcr
            // 
            this.lblUcr.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblUcr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblUcr.Location = new System.Drawing.Point(3, 3);
            this.lblUcr.Name = "lblUcr";
            this.lblUcr.Size = new System.Drawing.Size(37, 17);
            this.lblUcr.TabIndex = 9;
            this.lblUcr.Text = "UCR :";
            // 
            // txtUcr
            // 
            this.txtUcr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUcr.Location = new System.Drawing.Point(46, 3);
            this.txtUcr.Name = "txtUcr";
            this.txtUcr.Properties.Mask.EditMask = "[0-9][A-Z]{2}[0-9A-Z]{12}-[0-9A-Z\\(\\)\\-/]{1,19}|(A:([A-Z]{3}|[0-9]{3})[0-9]{8}|C:[" +
                "A-Z]{3}([A-Z0-9]{3})([A-Z0-9\\-\\(\\)]{0,27})|(GB/[A-Z0-9\\-\\(\\)]{1,32}))";
            this.txtUcr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtUcr.Properties.Mask.ShowPlaceHolders = false;
            this.txtUcr.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtUcr.Size = new System.Drawing.Size(412, 20);
            this.txtUcr.TabIndex = 0;
            // 
            // btnSend
            // 
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSend.Location = new System.Drawing.Point(307, 126);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 1;
            this.btnSend.Text = "Send";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(389, 126);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 357F));
            this.tableLayoutPanel1.Controls.Add(this.lblUcr, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtUcr, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 75);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(461, 27);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // CdsOfflineExportDeclarationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dtbOfflineExportDeclaration);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSend);
            this.Name = "CdsOfflineExportDeclarationView";
            this.Size = new System.Drawing.Size(471, 157);
            ((System.ComponentModel.ISupportInitialize)(this.txtUcr.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.WinForms.DialogTitleBar dtbOfflineExportDeclaration;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSend;
        private DevExpress.XtraEditors.LabelControl lblUcr;
        private DevExpress.XtraEditors.TextEdit txtUcr;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
