namespace CYRETIX.Sequoia.Client.Crm.ScheduledReports
{
    partial class WeeklyControls
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.CheckEdit chkEmailMonday;
        private DevExpress.XtraEditors.CheckEdit chkEmailTuesday;
        private DevExpress.XtraEditors.CheckEdit chkEmailWednesday;
        private DevExpress.XtraEditors.CheckEdit chkEmailThursday;
        private DevExpress.XtraEditors.CheckEdit chkEmailFriday;
        private DevExpress.XtraEditors.CheckEdit chkEmailSaturday;
        private DevExpress.XtraEditors.CheckEdit chkEmailSunday;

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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chkEmailMonday = new DevExpress.XtraEditors.CheckEdit();
            this.chkEmailTuesday = new DevExpress.XtraEditors.CheckEdit();
            this.chkEmailWednesday = new DevExpress.XtraEditors.CheckEdit();
            this.chkEmailThursday = new DevExpress.XtraEditors.CheckEdit();
            this.chkEmailFriday = new DevExpress.XtraEditors.CheckEdit();
            this.chkEmailSaturday = new DevExpress.XtraEditors.CheckEdit();
            this.chkEmailSunday = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailMonday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailTuesday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailWednesday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailThursday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailFriday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailSaturday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailSunday.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tableLayoutPanel1.Controls.Add(this.chkEmailTuesday, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkEmailMonday, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkEmailWednesday, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkEmailThursday, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkEmailFriday, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkEmailSaturday, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkEmailSunday, 6, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(523, 27);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // chkEmailMonday
            // 
            this.chkEmailMonday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkEmailMonday.Location = new System.Drawing.Point(3, 4);
            this.chkEmailMonday.Name = "chkEmailMonday";
            this.chkEmailMonday.Properties.Caption = "Monday";
            this.chkEmailMonday.Size = new System.Drawing.Size(61, 19);
            this.chkEmailMonday.TabIndex = 13;
            // 
            // chkEmailTuesday
            // 
            this.chkEmailTuesday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkEmailTuesday.Location = new System.Drawing.Point(70, 4);
            this.chkEmailTuesday.Name = "chkEmailTuesday";
            this.chkEmailTuesday.Properties.Caption = "Tuesday";
            this.chkEmailTuesday.Size = new System.Drawing.Size(66, 19);
            this.chkEmailTuesday.TabIndex = 14;
            // 
            // chkEmailWednesday
            // 
            this.chkEmailWednesday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkEmailWednesday.Location = new System.Drawing.Point(142, 4);
            this.chkEmailWednesday.Name = "chkEmailWednesday";
            this.chkEmailWednesday.Properties.Caption = "Wednesday";
            this.chkEmailWednesday.Size = new System.Drawing.Size(79, 19);
            this.chkEmailWednesday.TabIndex = 15;
            // 
            // chkEmailThursday
            // 
            this.chkEmailThursday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkEmailThursday.Location = new System.Drawing.Point(227, 4);
            this.chkEmailThursday.Name = "chkEmailThursday";
            this.chkEmailThursday.Properties.Caption = "Thursday";
            this.chkEmailThursday.Size = new System.Drawing.Size(72, 19);
            this.chkEmailThursday.TabIndex = 16;
            // 
            // chkEmailFriday
            // 
            this.chkEmailFriday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkEmailFriday.Location = new System.Drawing.Point(305, 4);
            this.chkEmailFriday.Name = "chkEmailFriday";
            this.chkEmailFriday.Properties.Caption = "Friday";
            this.chkEmailFriday.Size = new System.Drawing.Size(52, 19);
            this.chkEmailFriday.TabIndex = 17;
            // 
            // chkEmailSaturday
            // 
            this.chkEmailSaturday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkEmailSaturday.Location = new System.Drawing.Point(363, 4);
            this.chkEmailSaturday.Name = "chkEmailSaturday";
            this.chkEmailSaturday.Properties.Caption = "Saturday";
            this.chkEmailSaturday.Size = new System.Drawing.Size(68, 19);
            this.chkEmailSaturday.TabIndex = 18;
            // 
            // chkEmailSunday
            // 
            this.chkEmailSunday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkEmailSunday.Location = new System.Drawing.Point(437, 4);
            this.chkEmailSunday.Name = "chkEmailSunday";
            this.chkEmailSunday.Properties.Caption = "Sunday";
            this.chkEmailSunday.Size = new System.Drawing.Size(83, 19);
            this.chkEmailSunday.TabIndex = 19;
            // 
            // WeeklyControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "WeeklyControls";
            this.Size = new System.Drawing.Size(523, 27);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailMonday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailTuesday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailWednesday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailThursday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailFriday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailSaturday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailSunday.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
