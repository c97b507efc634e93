namespace CYRETIX.Sequoia.Common.Configuration.PrintService.RoleSettings
{
    partial class RoleView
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoleView));
            this.btnRemoveReportFromRole = new System.Windows.Forms.Button();
            this.btnAddReportToRole = new System.Windows.Forms.Button();
            this.btnRemovePrinterFromRole = new System.Windows.Forms.Button();
            this.btnAddPrinterToRole = new System.Windows.Forms.Button();
            this.btnRemoveRole = new System.Windows.Forms.Button();
            this.btnAddRole = new System.Windows.Forms.Button();
            this.treRoles = new System.Windows.Forms.TreeView();
            this.imgListItems = new System.Windows.Forms.ImageList(this.components);
            this.toolTipProvider = new System.Windows.Forms.ToolTip(this.components);
            this.mnuRolesContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsiRename = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiExpand = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRolesContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRemoveReportFromRole
            // 
            this.btnRemoveReportFromRole.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveReportFromRole.Enabled = false;
            this.btnRemoveReportFromRole.Image = global::CYRETIX.Sequoia.Common.Configuration.Properties.Resources.report_delete;
            this.btnRemoveReportFromRole.Location = new System.Drawing.Point(293, 203);
            this.btnRemoveReportFromRole.Name = "btnRemoveReportFromRole";
            this.btnRemoveReportFromRole.Size = new System.Drawing.Size(32, 32);
            this.btnRemoveReportFromRole.TabIndex = 19;
            this.btnRemoveReportFromRole.UseVisualStyleBackColor = true;
            this.btnRemoveReportFromRole.Click += new System.EventHandler(this.OnBtnRemoveReportFromRoleClick);
            // 
            // btnAddReportToRole
            // 
            this.btnAddReportToRole.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddReportToRole.Enabled = false;
            this.btnAddReportToRole.Image = global::CYRETIX.Sequoia.Common.Configuration.Properties.Resources.report_add;
            this.btnAddReportToRole.Location = new System.Drawing.Point(293, 165);
            this.btnAddReportToRole.Name = "btnAddReportToRole";
            this.btnAddReportToRole.Size = new System.Drawing.Size(32, 32);
            this.btnAddReportToRole.TabIndex = 18;
            this.btnAddReportToRole.UseVisualStyleBackColor = true;
            this.btnAddReportToRole.Click += new System.EventHandler(this.OnBtnAddReportToRoleClick);
            // 
            // btnRemovePrinterFromRole
            // 
            this.btnRemovePrinterFromRole.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemovePrinterFromRole.Enabled = false;
            this.btnRemovePrinterFromRole.Image = global::CYRETIX.Sequoia.Common.Configuration.Properties.Resources.printer_delete;
            this.btnRemovePrinterFromRole.Location = new System.Drawing.Point(293, 127);
            this.btnRemovePrinterFromRole.Name = "btnRemovePrinterFromRole";
            this.btnRemovePrinterFromRole.Size = new System.Drawing.Size(32, 32);
            this.btnRemovePrinterFromRole.TabIndex = 17;
            this.btnRemovePrinterFromRole.UseVisualStyleBackColor = true;
            this.btnRemovePrinterFromRole.Click += new System.EventHandler(this.OnBtnRemovePrinterFromRoleClick);
            // 
            // btnAddPrinterToRole
            // 
            this.btnAddPrinterToRole.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddPrinterToRole.Enabled = false;
            this.btnAddPrinterToRole.Image = global::CYRETIX.Sequoia.Common.Configuration.Properties.Resources.printer_add;
            this.btnAddPrinterToRole.Location = new System.Drawing.Point(293, 89);
            this.btnAddPrinterToRole.Name = "btnAddPrinterToRole";
            this.btnAddPrinterToRole.Size = new System.Drawing.Size(32, 32);
            this.btnAddPrinterToRole.TabIndex = 16;
            this.btnAddPrinterToRole.UseVisualStyleBackColor = true;
            this.btnAddPrinterToRole.Click += new System.EventHandler(this.OnBtnAddPrinterToRoleClick);
            // 
            // btnRemoveRole
            // 
            this.btnRemoveRole.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveRole.Enabled = false;
            this.btnRemoveRole.Image = global::CYRETIX.Sequoia.Common.Configuration.Properties.Resources.group_delete;
            this.btnRemoveRole.Location = new System.Drawing.Point(293, 51);
            this.btnRemoveRole.Name = "btnRemoveRole";
            this.btnRemoveRole.Size = new System.Drawing.Size(32, 32);
            this.btnRemoveRole.TabIndex = 15;
            this.btnRemoveRole.UseVisualStyleBackColor = true;
            this.btnRemoveRole.Click += new System.EventHandler(this.OnBtnRemoveRoleClick);
            // 
            // btnAddRole
            // 
            this.btnAddRole.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddRole.Image = global::CYRETIX.Sequoia.Common.Configuration.Properties.Resources.group_add;
            this.btnAddRole.Location = new System.Drawing.Point(293, 13);
            this.btnAddRole.Name = "btnAddRole";
            this.btnAddRole.Size = new System.Drawing.Size(32, 32);
            this.btnAddRole.TabIndex = 14;
            this.btnAddRole.UseVisualStyleBackColor = true;
            this.btnAddRole.Click += new System.EventHandler(this.OnBtnAddRoleClick);
            // 
            // treRoles
            // 
            this.treRoles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treRoles.FullRowSelect = true;
            this.treRoles.HideSelection = false;
            this.treRoles.ImageIndex = 0;
            this.treRoles.ImageList = this.imgListItems;
            this.treRoles.Location = new System.Drawing.Point(6, 6);
            this.treRoles.Name = "treRoles";
            this.treRoles.SelectedImageIndex = 0;
            this.treRoles.Size = new System.Drawing.Size(284, 288);
            this.treRoles.TabIndex = 13;
            this.treRoles.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnTreRolesAfterSelect);
            this.treRoles.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnTreRolesMouseUp);
            // 
            // imgListItems
            // 
            this.imgListItems.Images.AddRange(new System.Drawing.Image[] { global::CYRETIX.Sequoia.Common.Configuration.Properties.Resources.group, global::CYRETIX.Sequoia.Common.Configuration.Properties.Resources.imgCustomsBadge, global::CYRETIX.Sequoia.Common.Configuration.Properties.Resources.report, global::CYRETIX.Sequoia.Common.Configuration.Properties.Resources.printer }); // the form's .resx (imgListItems.ImageStream) is not in the source
            this.imgListItems.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListItems.Images.SetKeyName(0, "role");
            this.imgListItems.Images.SetKeyName(1, "badge");
            this.imgListItems.Images.SetKeyName(2, "report");
            this.imgListItems.Images.SetKeyName(3, "printer.png");
            // 
            // mnuRolesContext
            // 
            this.mnuRolesContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsiRename,
            this.tsiExpand});
            this.mnuRolesContext.Name = "mnuRolesContext";
            this.mnuRolesContext.Size = new System.Drawing.Size(153, 70);
            // 
            // tsiRename
            // 
            this.tsiRename.Name = "tsiRename";
            this.tsiRename.Size = new System.Drawing.Size(152, 22);
            this.tsiRename.Text = "Rename";
            this.tsiRename.Click += new System.EventHandler(this.OnTsiRenameClick);
            // 
            // tsiExpand
            // 
            this.tsiExpand.Name = "tsiExpand";
            this.tsiExpand.Size = new System.Drawing.Size(152, 22);
            this.tsiExpand.Text = "Expand";
            this.tsiExpand.Click += new System.EventHandler(this.OnExpandClick);
            // 
            // RoleView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRemoveReportFromRole);
            this.Controls.Add(this.btnAddReportToRole);
            this.Controls.Add(this.btnRemovePrinterFromRole);
            this.Controls.Add(this.btnAddPrinterToRole);
            this.Controls.Add(this.btnRemoveRole);
            this.Controls.Add(this.btnAddRole);
            this.Controls.Add(this.treRoles);
            this.Name = "RoleView";
            this.Size = new System.Drawing.Size(331, 300);
            this.mnuRolesContext.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnRemoveReportFromRole;
        private System.Windows.Forms.Button btnAddReportToRole;
        private System.Windows.Forms.Button btnRemovePrinterFromRole;
        private System.Windows.Forms.Button btnAddPrinterToRole;
        private System.Windows.Forms.Button btnRemoveRole;
        private System.Windows.Forms.Button btnAddRole;
        private System.Windows.Forms.TreeView treRoles;
        private System.Windows.Forms.ImageList imgListItems;
        private System.Windows.Forms.ToolTip toolTipProvider;
        private System.Windows.Forms.ContextMenuStrip mnuRolesContext;
        private System.Windows.Forms.ToolStripMenuItem tsiRename;
        private System.Windows.Forms.ToolStripMenuItem tsiExpand;
    }
}
