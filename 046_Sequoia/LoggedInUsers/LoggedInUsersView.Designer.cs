namespace CYRETIX.Sequoia.Client.Core.LoggedInUsers
{
    partial class LoggedInUsersView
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
            this.cntDialogTitleBar = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.lblNoOfLicensedUsers = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtCurrentDateTime = new DevExpress.XtraEditors.LabelControl();
            this.lblNoOfLoggedUsersLoggedIn = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtNoOfConcurrentUsers = new DevExpress.XtraEditors.LabelControl();
            this.txtNoUsersLoggedIn = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlGrid = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.lblNoOfLicensedUsers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNoOfLoggedUsersLoggedIn.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cntDialogTitleBar
            // 
            this.cntDialogTitleBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.cntDialogTitleBar.Description = "Displays the number of licensed users and the current users logged into the system" +
    " ";
            this.cntDialogTitleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.cntDialogTitleBar.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cntDialogTitleBar.Location = new System.Drawing.Point(0, 0);
            this.cntDialogTitleBar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cntDialogTitleBar.Name = "cntDialogTitleBar";
            this.cntDialogTitleBar.Size = new System.Drawing.Size(471, 50);
            this.cntDialogTitleBar.TabIndex = 1;
            this.cntDialogTitleBar.Title = "Current users logged into Sequoia";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Location = new System.Drawing.Point(391, 311);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblNoOfLicensedUsers
            // 
            this.lblNoOfLicensedUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNoOfLicensedUsers.EditMask = "[A-Z0-9]{3}";
            this.lblNoOfLicensedUsers.Location = new System.Drawing.Point(138, 3);
            this.lblNoOfLicensedUsers.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.lblNoOfLicensedUsers.Name = "lblNoOfLicensedUsers";
            this.lblNoOfLicensedUsers.Properties.Mask.EditMask = "[A-Z0-9]{3}";
            this.lblNoOfLicensedUsers.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.lblNoOfLicensedUsers.Properties.Mask.ShowPlaceHolders = false;
            this.lblNoOfLicensedUsers.Properties.ReadOnly = true;
            this.lblNoOfLicensedUsers.SelectAllOnEnter = false;
            this.lblNoOfLicensedUsers.ShowPlaceHolders = false;
            this.lblNoOfLicensedUsers.Size = new System.Drawing.Size(40, 20);
            this.lblNoOfLicensedUsers.TabIndex = 6;
            this.lblNoOfLicensedUsers.TextBehavior.CueBannerText = null;
            this.lblNoOfLicensedUsers.UseMaskAsDisplayFormat = false;
            // 
            // txtCurrentDateTime
            // 
            this.txtCurrentDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.txtCurrentDateTime.Location = new System.Drawing.Point(184, 34);
            this.txtCurrentDateTime.Name = "txtCurrentDateTime";
            this.txtCurrentDateTime.Size = new System.Drawing.Size(0, 13);
            this.txtCurrentDateTime.TabIndex = 2;
            // 
            // lblNoOfLoggedUsersLoggedIn
            // 
            this.lblNoOfLoggedUsersLoggedIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNoOfLoggedUsersLoggedIn.EditMask = "[A-Z0-9]{3}";
            this.lblNoOfLoggedUsersLoggedIn.Location = new System.Drawing.Point(138, 30);
            this.lblNoOfLoggedUsersLoggedIn.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.lblNoOfLoggedUsersLoggedIn.Name = "lblNoOfLoggedUsersLoggedIn";
            this.lblNoOfLoggedUsersLoggedIn.Properties.Mask.EditMask = "[A-Z0-9]{3}";
            this.lblNoOfLoggedUsersLoggedIn.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.lblNoOfLoggedUsersLoggedIn.Properties.Mask.ShowPlaceHolders = false;
            this.lblNoOfLoggedUsersLoggedIn.Properties.ReadOnly = true;
            this.lblNoOfLoggedUsersLoggedIn.SelectAllOnEnter = false;
            this.lblNoOfLoggedUsersLoggedIn.ShowPlaceHolders = false;
            this.lblNoOfLoggedUsersLoggedIn.Size = new System.Drawing.Size(40, 20);
            this.lblNoOfLoggedUsersLoggedIn.TabIndex = 7;
            this.lblNoOfLoggedUsersLoggedIn.TextBehavior.CueBannerText = null;
            this.lblNoOfLoggedUsersLoggedIn.UseMaskAsDisplayFormat = false;
            // 
            // txtNoOfConcurrentUsers
            // 
            this.txtNoOfConcurrentUsers.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.txtNoOfConcurrentUsers.Location = new System.Drawing.Point(3, 7);
            this.txtNoOfConcurrentUsers.Name = "txtNoOfConcurrentUsers";
            this.txtNoOfConcurrentUsers.Size = new System.Drawing.Size(126, 13);
            this.txtNoOfConcurrentUsers.TabIndex = 1;
            this.txtNoOfConcurrentUsers.Text = "Licensed number of users:";
            // 
            // txtNoUsersLoggedIn
            // 
            this.txtNoUsersLoggedIn.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.txtNoUsersLoggedIn.Location = new System.Drawing.Point(3, 34);
            this.txtNoUsersLoggedIn.Name = "txtNoUsersLoggedIn";
            this.txtNoUsersLoggedIn.Size = new System.Drawing.Size(129, 13);
            this.txtNoUsersLoggedIn.TabIndex = 8;
            this.txtNoUsersLoggedIn.Text = "Number of users logged in:";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 56.60378F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.39622F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 273F));
            this.tableLayoutPanel1.Controls.Add(this.txtNoOfConcurrentUsers, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtNoUsersLoggedIn, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblNoOfLicensedUsers, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtCurrentDateTime, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblNoOfLoggedUsersLoggedIn, 2, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 53);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(455, 54);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // pnlGrid
            // 
            this.pnlGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGrid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlGrid.Location = new System.Drawing.Point(8, 109);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(455, 190);
            this.pnlGrid.TabIndex = 9;
            // 
            // LoggedInUsersView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.cntDialogTitleBar);
            this.Controls.Add(this.pnlGrid);
            this.Name = "LoggedInUsersView";
            this.Size = new System.Drawing.Size(471, 343);
            ((System.ComponentModel.ISupportInitialize)(this.lblNoOfLicensedUsers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNoOfLoggedUsersLoggedIn.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar cntDialogTitleBar;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore lblNoOfLicensedUsers;
        private DevExpress.XtraEditors.LabelControl txtCurrentDateTime;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore lblNoOfLoggedUsersLoggedIn;
        private DevExpress.XtraEditors.LabelControl txtNoOfConcurrentUsers;
        private DevExpress.XtraEditors.LabelControl txtNoUsersLoggedIn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlGrid;
    }
}
