// Badge printer view of the print service configuration, taken over from the installer's copy (145_UI, same view in
// namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrintConfigurationTask.BadgeSettings): this part's copy is not in the source.
namespace CYRETIX.Sequoia.Common.Configuration.PrintService.BadgeSettings
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class BadgeView :  UserControl, IBadgeView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BadgeView));
            this.btnRemoveReportFromBadge = new System.Windows.Forms.Button();
            this.btnAddReportToBadge = new System.Windows.Forms.Button();
            this.treBadgePrinters = new System.Windows.Forms.TreeView();
            this.imgListItems = new System.Windows.Forms.ImageList(this.components);
            this.btnRemovePrinterFromBadge = new System.Windows.Forms.Button();
            this.btnAddPrinterToBadge = new System.Windows.Forms.Button();
            this.btnRemoveBadge = new System.Windows.Forms.Button();
            this.btnAddBadge = new System.Windows.Forms.Button();
            this.toolTipProvider = new System.Windows.Forms.ToolTip(this.components);
            this.mnuBadgesContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsiRename = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiExpand = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBadgesContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRemoveReportFromBadge
            // 
            this.btnRemoveReportFromBadge.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnRemoveReportFromBadge.Enabled = false;
            this.btnRemoveReportFromBadge.Image = global::CYRETIX.Sequoia.Common.Configuration.Properties.Resources.report_delete;
            this.btnRemoveReportFromBadge.Location = new System.Drawing.Point(293, 203);
            this.btnRemoveReportFromBadge.Name = "btnRemoveReportFromBadge";
            this.btnRemoveReportFromBadge.Size = new System.Drawing.Size(32, 32);
            this.btnRemoveReportFromBadge.TabIndex = 19;
            this.btnRemoveReportFromBadge.Tag = "19";
            this.btnRemoveReportFromBadge.UseVisualStyleBackColor = true;
            this.btnRemoveReportFromBadge.Click += new System.EventHandler(this.OnBtnRemoveReportFromBadgeClick);
            // 
            // btnAddReportToBadge
            // 
            this.btnAddReportToBadge.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnAddReportToBadge.Enabled = false;
            this.btnAddReportToBadge.Image = global::CYRETIX.Sequoia.Common.Configuration.Properties.Resources.report_add;
            this.btnAddReportToBadge.Location = new System.Drawing.Point(293, 165);
            this.btnAddReportToBadge.Name = "btnAddReportToBadge";
            this.btnAddReportToBadge.Size = new System.Drawing.Size(32, 32);
            this.btnAddReportToBadge.TabIndex = 18;
            this.btnAddReportToBadge.Tag = "18";
            this.btnAddReportToBadge.UseVisualStyleBackColor = true;
            this.btnAddReportToBadge.Click += new System.EventHandler(this.OnBtnAddReportToBadgeClick);
            // 
            // treBadgePrinters
            // 
            this.treBadgePrinters.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.treBadgePrinters.FullRowSelect = true;
            this.treBadgePrinters.HideSelection = false;
            this.treBadgePrinters.ImageIndex = 0;
            this.treBadgePrinters.ImageList = this.imgListItems;
            this.treBadgePrinters.Location = new System.Drawing.Point(6, 6);
            this.treBadgePrinters.Name = "treBadgePrinters";
            this.treBadgePrinters.SelectedImageIndex = 0;
            this.treBadgePrinters.Size = new System.Drawing.Size(284, 288);
            this.treBadgePrinters.TabIndex = 20;
            this.treBadgePrinters.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnTreBadgePrintersAfterSelect);
            this.treBadgePrinters.MouseUp += this.OnTreRolesMouseUp;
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
            // btnRemovePrinterFromBadge
            // 
            this.btnRemovePrinterFromBadge.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnRemovePrinterFromBadge.Enabled = false;
            this.btnRemovePrinterFromBadge.Image = global::CYRETIX.Sequoia.Common.Configuration.Properties.Resources.printer_delete;
            this.btnRemovePrinterFromBadge.Location = new System.Drawing.Point(293, 127);
            this.btnRemovePrinterFromBadge.Name = "btnRemovePrinterFromBadge";
            this.btnRemovePrinterFromBadge.Size = new System.Drawing.Size(32, 32);
            this.btnRemovePrinterFromBadge.TabIndex = 17;
            this.btnRemovePrinterFromBadge.Tag = "17";
            this.btnRemovePrinterFromBadge.UseVisualStyleBackColor = true;
            this.btnRemovePrinterFromBadge.Click += new System.EventHandler(this.OnBtnRemovePrinterFromBadgeClick);
            // 
            // btnAddPrinterToBadge
            // 
            this.btnAddPrinterToBadge.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnAddPrinterToBadge.Enabled = false;
            this.btnAddPrinterToBadge.Image = global::CYRETIX.Sequoia.Common.Configuration.Properties.Resources.printer_add;
            this.btnAddPrinterToBadge.Location = new System.Drawing.Point(293, 89);
            this.btnAddPrinterToBadge.Name = "btnAddPrinterToBadge";
            this.btnAddPrinterToBadge.Size = new System.Drawing.Size(32, 32);
            this.btnAddPrinterToBadge.TabIndex = 16;
            this.btnAddPrinterToBadge.Tag = "16";
            this.btnAddPrinterToBadge.UseVisualStyleBackColor = true;
            this.btnAddPrinterToBadge.Click += new System.EventHandler(this.OnBtnAddPrinterToBadgeClick);
            // 
            // btnRemoveBadge
            // 
            this.btnRemoveBadge.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnRemoveBadge.Enabled = false;
            this.btnRemoveBadge.Image = global::CYRETIX.Sequoia.Common.Configuration.Properties.Resources.transmit_delete;
            this.btnRemoveBadge.Location = new System.Drawing.Point(293, 51);
            this.btnRemoveBadge.Name = "btnRemoveBadge";
            this.btnRemoveBadge.Size = new System.Drawing.Size(32, 32);
            this.btnRemoveBadge.TabIndex = 15;
            this.btnRemoveBadge.Tag = "15";
            this.btnRemoveBadge.UseVisualStyleBackColor = true;
            this.btnRemoveBadge.Click += new System.EventHandler(this.OnBtnRemoveBadgeClick);
            // 
            // btnAddBadge
            // 
            this.btnAddBadge.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnAddBadge.Image = global::CYRETIX.Sequoia.Common.Configuration.Properties.Resources.transmit_add;
            this.btnAddBadge.Location = new System.Drawing.Point(293, 13);
            this.btnAddBadge.Name = "btnAddBadge";
            this.btnAddBadge.Size = new System.Drawing.Size(32, 32);
            this.btnAddBadge.TabIndex = 14;
            this.btnAddBadge.Tag = "14";
            this.btnAddBadge.UseVisualStyleBackColor = true;
            this.btnAddBadge.Click += new System.EventHandler(this.OnBtnAddBadgeClick);
            // 
            // mnuBadgesContext
            // 
            this.mnuBadgesContext.Items.AddRange(new[] { this.tsiRename, this.tsiExpand });
            this.mnuBadgesContext.Name = "mnuRolesContext";
            this.mnuBadgesContext.Size = new System.Drawing.Size(153, 70);
            // 
            // tsiRename
            // 
            this.tsiRename.Name = "tsiRename";
            this.tsiRename.Size = new System.Drawing.Size(117, 22);
            this.tsiRename.Text = "Rename";
            this.tsiRename.Click += this.OnTsiRenameClick;
            // 
            // tsiExpand
            // 
            this.tsiExpand.Name = "tsiExpand";
            this.tsiExpand.Size = new System.Drawing.Size(152, 22);
            this.tsiExpand.Text = "Expand";
            this.tsiExpand.Click += this.OnExpandClick;
            // 
            // BadgeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRemoveReportFromBadge);
            this.Controls.Add(this.btnAddReportToBadge);
            this.Controls.Add(this.treBadgePrinters);
            this.Controls.Add(this.btnRemovePrinterFromBadge);
            this.Controls.Add(this.btnAddPrinterToBadge);
            this.Controls.Add(this.btnRemoveBadge);
            this.Controls.Add(this.btnAddBadge);
            this.Name = "BadgeView";
            this.Size = new System.Drawing.Size(331, 300);
            this.mnuBadgesContext.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Button btnRemoveReportFromBadge;
        private Button btnAddReportToBadge;
        private TreeView treBadgePrinters;
        private Button btnRemovePrinterFromBadge;
        private Button btnAddPrinterToBadge;
        private Button btnRemoveBadge;
        private Button btnAddBadge;
        private ToolTip toolTipProvider;
        private ImageList imgListItems;
        private ContextMenuStrip mnuBadgesContext;
        private ToolStripMenuItem tsiRename;
        private ToolStripMenuItem tsiExpand;
        private TreeNode m_CurrentNode;
    }
}
