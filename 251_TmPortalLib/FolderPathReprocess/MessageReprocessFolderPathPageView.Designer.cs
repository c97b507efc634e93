namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.FolderPathReprocess
{
    partial class MessageReprocessFolderPathPageView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lvwFolderInfo = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblFileList = new System.Windows.Forms.Label();
            this.lstMessageGateway = new System.Windows.Forms.Label();
            this.lblFolderPath = new System.Windows.Forms.Label();
            this.cboFolderPathGateway = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtOpenMsgLogList = new DevExpress.XtraEditors.TextEdit();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelectFile = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFolderPathGateway.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpenMsgLogList.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lvwFolderInfo
            // 
            this.lvwFolderInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvwFolderInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.tableLayoutPanel1.SetColumnSpan(this.lvwFolderInfo, 5);
            this.lvwFolderInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwFolderInfo.FullRowSelect = true;
            this.lvwFolderInfo.GridLines = true;
            this.lvwFolderInfo.HideSelection = false;
            this.lvwFolderInfo.Location = new System.Drawing.Point(143, 109);
            this.lvwFolderInfo.MultiSelect = false;
            this.lvwFolderInfo.Name = "lvwFolderInfo";
            this.lvwFolderInfo.Size = new System.Drawing.Size(643, 427);
            this.lvwFolderInfo.TabIndex = 48;
            this.lvwFolderInfo.UseCompatibleStateImageBehavior = false;
            this.lvwFolderInfo.View = System.Windows.Forms.View.Details;
            this.lvwFolderInfo.SelectedIndexChanged += new System.EventHandler(this.lvwFolderInfo_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "File Name";
            this.columnHeader1.Width = 281;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Created On";
            this.columnHeader2.Width = 126;
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.groupControl1.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.groupControl1.Appearance.Options.UseBackColor = true;
            this.groupControl1.Appearance.Options.UseForeColor = true;
            this.groupControl1.Controls.Add(this.tableLayoutPanel1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(793, 563);
            this.groupControl1.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 264F));
            this.tableLayoutPanel1.Controls.Add(this.lvwFolderInfo, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblFileList, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lstMessageGateway, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblFolderPath, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cboFolderPathGateway, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtOpenMsgLogList, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnRefresh, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnSelectFile, 3, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 22);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(789, 539);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lblFileList
            // 
            this.lblFileList.AutoSize = true;
            this.lblFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFileList.Location = new System.Drawing.Point(3, 109);
            this.lblFileList.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblFileList.Name = "lblFileList";
            this.lblFileList.Size = new System.Drawing.Size(134, 430);
            this.lblFileList.TabIndex = 43;
            this.lblFileList.Text = "File List";
            // 
            // lstMessageGateway
            // 
            this.lstMessageGateway.AutoSize = true;
            this.lstMessageGateway.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstMessageGateway.Location = new System.Drawing.Point(3, 3);
            this.lstMessageGateway.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lstMessageGateway.Name = "lstMessageGateway";
            this.lstMessageGateway.Size = new System.Drawing.Size(134, 50);
            this.lstMessageGateway.TabIndex = 41;
            this.lstMessageGateway.Text = "Message Gateway";
            // 
            // lblFolderPath
            // 
            this.lblFolderPath.AutoSize = true;
            this.lblFolderPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFolderPath.Location = new System.Drawing.Point(3, 56);
            this.lblFolderPath.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblFolderPath.Name = "lblFolderPath";
            this.lblFolderPath.Size = new System.Drawing.Size(134, 50);
            this.lblFolderPath.TabIndex = 42;
            this.lblFolderPath.Text = "Folder Path";
            // 
            // cboFolderPathGateway
            // 
            this.cboFolderPathGateway.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboFolderPathGateway.Location = new System.Drawing.Point(143, 3);
            this.cboFolderPathGateway.Name = "cboFolderPathGateway";
            this.cboFolderPathGateway.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboFolderPathGateway.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.cboFolderPathGateway.Properties.Items.AddRange(new object[] {
            "CCSUK",
            "CNS",
            "HELIOS",
            "MCP",
            "NCTS",
            "NCTS CTC",
            "DRABENIX"});
            this.cboFolderPathGateway.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboFolderPathGateway.Size = new System.Drawing.Size(134, 20);
            this.cboFolderPathGateway.TabIndex = 44;
            this.cboFolderPathGateway.SelectedIndexChanged += new System.EventHandler(this.cboFolderPathGateway_SelectedValueChanged);
            // 
            // txtOpenMsgLogList
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.txtOpenMsgLogList, 2);
            this.txtOpenMsgLogList.Location = new System.Drawing.Point(143, 56);
            this.txtOpenMsgLogList.Name = "txtOpenMsgLogList";
            this.txtOpenMsgLogList.Properties.ReadOnly = true;
            this.txtOpenMsgLogList.Size = new System.Drawing.Size(274, 20);
            this.txtOpenMsgLogList.TabIndex = 45;
            this.txtOpenMsgLogList.EditValueChanged += new System.EventHandler(this.txtOpenMsgLogList_SelectedValueChanged);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnRefresh.Enabled = false;
            this.btnRefresh.Image = CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.Properties.Resources.arrow_refresh;
            this.btnRefresh.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRefresh.Location = new System.Drawing.Point(498, 56);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(24, 20);
            this.btnRefresh.TabIndex = 49;
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Enabled = false;
            this.btnSelectFile.Location = new System.Drawing.Point(423, 56);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(69, 20);
            this.btnSelectFile.TabIndex = 46;
            this.btnSelectFile.Text = "Select Folder";
            // 
            // MessageReprocessFolderPathPageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "MessageReprocessFolderPathPageView";
            this.Size = new System.Drawing.Size(793, 563);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFolderPathGateway.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpenMsgLogList.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Folder Path display info control
        /// </summary>
        private System.Windows.Forms.ListView lvwFolderInfo;
        /// <summary>
        /// File Name Column
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeader1;
        /// <summary>
        /// CreatedOn Column
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeader2;
        /// <summary>
        /// Table Layout
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// File List label
        /// </summary>
        private System.Windows.Forms.Label lblFileList;
        /// <summary>
        /// Gateway label
        /// </summary>
        private System.Windows.Forms.Label lstMessageGateway;
        /// <summary>
        /// Folder Path label
        /// </summary>
        private System.Windows.Forms.Label lblFolderPath;
        /// <summary>
        /// Gateway selection combobox
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cboFolderPathGateway;
        /// <summary>
        /// Folder Path textedit
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtOpenMsgLogList;
        /// <summary>
        /// Select folder button
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnSelectFile;
        /// <summary>
        /// Group Control
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// Refresh Button
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
    }
}
