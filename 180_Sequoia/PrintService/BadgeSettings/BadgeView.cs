// Badge printer view of the print service configuration, taken over from the installer's copy (145_UI, same view in
// namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrintConfigurationTask.BadgeSettings): this part's copy is not in the source.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using CYRETIX.Sequoia.Common.Configuration.Properties;

namespace CYRETIX.Sequoia.Common.Configuration.PrintService.BadgeSettings
{
    public partial class BadgeView : IBadgeView
    {
        /// <summary>
        /// Must be set before any action button or the rename item is used, since each handler
        /// calls it without a null check.
        /// </summary>
        public IBadgeViewPresenter Presenter { get; set; }

        public BadgeView()
        {
            // SetTooltipText refers to the buttons, so it has to run after InitializeComponent has
            // created them.
            this.InitializeComponent();
            this.SetTooltipText();
        }

        /// <summary>
        /// Binds a resource string as hover text to each of the six action buttons.
        /// </summary>
        private void SetTooltipText()
        {
            toolTipProvider.SetToolTip(btnAddBadge, Resources.AddBadgeConfigurationTooltip);
            toolTipProvider.SetToolTip(btnRemoveBadge, Resources.RemoveBadgeConfigurationTooltip);
            toolTipProvider.SetToolTip(btnAddPrinterToBadge, Resources.AddDefaultPrinterToBadgeTooltip);
            toolTipProvider.SetToolTip(btnRemovePrinterFromBadge, Resources.RemoveDefaultPrinterFromBadgeTooltip);
            toolTipProvider.SetToolTip(btnAddReportToBadge, Resources.AddReportSpecificConfigurationToBadgeTooltip);
            toolTipProvider.SetToolTip(btnRemoveReportFromBadge, Resources.RemoveReportSpecificConfigurationFromBadgeTooltip);
        }

        /// <summary>
        /// Rebuilds the tree from scratch: one root per badge, keyed "badge" plus the code and
        /// labelled with the code, holding a default-printer header and a reports header. Defaults
        /// and report settings are then hung under those headers by looking the headers up with
        /// each setting's BadgeCode, and the dictionary keys are not used. Every BadgeCode in
        /// either dictionary, other than "$default$", must also be in badgeCodes, or the key lookup
        /// yields null and throws.
        /// </summary>
        public void DisplayBadgeBasedPrinterSettings(List<string> badgeCodes, Dictionary<string, PrinterSetting> badgeDefaultPrinters, Dictionary<string, PrinterSetting> reportBadgeSpecificPrinters)
        {
            {
                    //Populate tree of badges and printers
                    this.treBadgePrinters.Nodes.Clear();

                    // Deferred query, enumerated again by Count, foreach and First; for {"B2",
                    // "$default$", "A1"} it yields "A1", "B2".
                    var orderedBadgeCodes = badgeCodes.Where(x => x != "$default$").OrderBy(x => x);
                    if (orderedBadgeCodes.Count() == 0)
                    {
                        // With no real badges the tree is left empty and no node is selected.
                        return;
                    }

                    //Create placeholders for badges
                    foreach (var c in orderedBadgeCodes)
                    {
                        // RefreshBadgeTree and the handlers tell node kinds apart by these name
                        // prefixes, and the rename handler strips the five characters of "badge"
                        // to get the code back.
                        var badgeNode = this.treBadgePrinters.Nodes.Add("badge" + c, c);
                        // Image indices into the tree's image list: 1 for badges, 2 for report
                        // entries, 3 for printer lines.
                        badgeNode.ImageIndex = 1;
                        badgeNode.SelectedImageIndex = 1;

                        badgeNode.Nodes.Add("defaultPrinterHeader" + c, Resources.PrintServiceConfigurationViewDefaultPrinterNodeName);
                        badgeNode.Nodes.Add("specificReportPrinterHeader" + c, Resources.PrintServiceConfigurationViewReportsNodeName);
                    }

                    //Add default printers configuration
                    var badgeDefaultPrintersKvps = badgeDefaultPrinters.Where(x => x.Value.BadgeCode != "$default$");
                    foreach (var kvp in badgeDefaultPrintersKvps)
                    {
                        // The printer line goes under the badge's default header, and
                        // RefreshBadgeTree counts that header's children to decide whether a
                        // default is assigned.
                        var defaultPrinterNode = this.treBadgePrinters.Nodes["badge" + kvp.Value.BadgeCode].Nodes["defaultPrinterHeader" + kvp.Value.BadgeCode].Nodes.Add("defaultPrinter" + kvp.Value.BadgeCode,
                                                                                                                                                                           string.Format(Resources.PrintServiceConfigurationViewPrinterDescription, kvp.Value.PrinterName, kvp.Value.Copies));
                        defaultPrinterNode.ImageIndex = 3;
                        defaultPrinterNode.SelectedImageIndex = 3;
                    }

                    //Add badge-specific-report configuration
                    var badgeSpecificReportPrinters = reportBadgeSpecificPrinters.Where(x => x.Value.BadgeCode != "$default$");
                    foreach (var kvp in badgeSpecificReportPrinters)
                    {
                        // The report entry is keyed by badge code and report name, and labelled
                        // with the report name.
                        var reportPrinterNode = this.treBadgePrinters.Nodes["badge" + kvp.Value.BadgeCode].Nodes["specificReportPrinterHeader" + kvp.Value.BadgeCode].Nodes.Add("reportSpecificEntry" + kvp.Value.BadgeCode + kvp.Value.ReportName,
                                                                                                                                                                               kvp.Value.ReportName);
                        reportPrinterNode.ImageIndex = 2;
                        reportPrinterNode.SelectedImageIndex = 2;
                        // The remove-report handler reads the setting back from this Tag.
                        reportPrinterNode.Tag = kvp.Value;
                        // One child line shows the printer name and copies for that report.
                        var printerNode = reportPrinterNode.Nodes.Add("reportSpecificPrinter" + kvp.Value.BadgeCode + kvp.Value.ReportName + kvp.Value.PrinterName,
                                                                      string.Format(Resources.PrintServiceConfigurationViewPrinterDescription, kvp.Value.PrinterName, kvp.Value.Copies));
                        printerNode.ImageIndex = 3;
                        printerNode.SelectedImageIndex = 3;
                    }

                    // Selecting the first badge in sorted order makes the tree raise AfterSelect,
                    // which updates the buttons.
                    var selectNode = this.treBadgePrinters.Nodes["badge" + orderedBadgeCodes.First()];
                    this.treBadgePrinters.SelectedNode = selectNode;
                }
        }

        /// <summary>
        /// An unknown code gives a null node, which clears the selection; Focus keeps the highlight
        /// visible.
        /// </summary>
        public void SelectBadge(string badgeCode)
        {
            var badgeNode = this.treBadgePrinters.Nodes["badge" + badgeCode];
            this.treBadgePrinters.SelectedNode = badgeNode;
            this.treBadgePrinters.Focus();
        }
        #region Event Handling
        /// <summary>
        /// Every selection change recomputes which buttons are enabled.
        /// </summary>
        private void OnTreBadgePrintersAfterSelect(object sender, TreeViewEventArgs e)
        {
            this.RefreshBadgeTree();
        }

        /// <summary>
        /// Starts with everything off and enables buttons by the selected node's name prefix. A
        /// badge node enables remove-badge, a default header enables add when it has no child and
        /// remove when it has exactly one, a reports header enables add-report, and a report entry
        /// enables remove-report. Printer lines, or no selection, leave all five disabled. The
        /// add-badge button is never changed here.
        /// </summary>
        public void RefreshBadgeTree()
        {
            bool enableRemoveBadge = false;
            bool enableAddPrinter = false;
            bool enableRemovePrinter = false;
            bool enableAddReport = false;
            bool enableRemoveReport = false;

            if (this.treBadgePrinters.SelectedNode != null)
            {
                var selectedNode = this.treBadgePrinters.SelectedNode;

                if (selectedNode.Name.StartsWith("defaultPrinterHeader"))
                {
                    // Example: a header holding one printer line has Count 1, so add is disabled
                    // and remove is enabled.
                    var hasDefaultPrinterAssigned = selectedNode.Nodes.Count == 1;
                    enableAddPrinter = !hasDefaultPrinterAssigned;
                    enableRemovePrinter = hasDefaultPrinterAssigned;
                }

                if (selectedNode.Name.StartsWith("badge"))
                {
                    enableRemoveBadge = true;
                }

                if (selectedNode.Name.StartsWith("specificReportPrinterHeader"))
                {
                    enableAddReport = true;
                }

                if (selectedNode.Name.StartsWith("reportSpecificEntry"))
                {
                    enableRemoveReport = true;
                }
            }

            this.btnAddPrinterToBadge.Enabled = enableAddPrinter;
            this.btnRemovePrinterFromBadge.Enabled = enableRemovePrinter;
            this.btnAddReportToBadge.Enabled = enableAddReport;
            this.btnRemoveReportFromBadge.Enabled = enableRemoveReport;
            this.btnRemoveBadge.Enabled = enableRemoveBadge;
        }
        private void OnBtnAddBadgeClick(object sender, System.EventArgs e)
        {
            // Needs no selection, so it also works on an empty tree.
            this.Presenter.AddNewBadge();
        }
        private void OnBtnRemoveBadgeClick(object sender, System.EventArgs e)
        {
            if (this.treBadgePrinters.SelectedNode == null)
            {
                return;
            }

            // The remove button is enabled only on badge nodes, whose text is the badge code.
            this.Presenter.RemoveBadge(this.treBadgePrinters.SelectedNode.Text);
        }
        private void OnBtnAddPrinterToBadgeClick(object sender, System.EventArgs e)
        {
            if (this.treBadgePrinters.SelectedNode == null)
            {
                return;
            }

            // Example: "defaultPrinterHeaderA1" yields "A1"; this holds because the button is
            // enabled only on default headers.
            var badgeCode = this.treBadgePrinters.SelectedNode.Name.Substring("defaultPrinterHeader".Length);
            this.Presenter.AddBadgeDefaultPrinter(badgeCode);
        }
        private void OnBtnRemovePrinterFromBadgeClick(object sender, System.EventArgs e)
        {
            if (this.treBadgePrinters.SelectedNode == null)
            {
                return;
            }

            // The selected default header's parent is its badge node, whose text is the code.
            this.Presenter.RemoveBadgeDefaultPrinter(this.treBadgePrinters.SelectedNode.Parent.Text);
        }
        private void OnBtnAddReportToBadgeClick(object sender, System.EventArgs e)
        {
            if (this.treBadgePrinters.SelectedNode == null)
            {
                return;
            }

            // Same parent lookup, starting from the reports header.
            this.Presenter.AddReportSpecificPrinterToBadge(this.treBadgePrinters.SelectedNode.Parent.Text);
        }
        private void OnBtnRemoveReportFromBadgeClick(object sender, System.EventArgs e)
        {
            if (this.treBadgePrinters.SelectedNode == null)
            {
                return;
            }

            // The selected report entry carries its PrinterSetting in Tag.
            this.Presenter.RemoveReportSpecificPrinterFromBadge((PrinterSetting)this.treBadgePrinters.SelectedNode.Tag);
        }
        private void OnTreRolesMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right-click also selects the node under the cursor, or no node at all.
                // btnRemoveBadge.Enabled, which RefreshBadgeTree sets only for badge nodes, then
                // serves below as the test for a badge.
                this.treBadgePrinters.SelectedNode = this.treBadgePrinters.GetNodeAt(e.X, e.Y);
                if (this.treBadgePrinters.SelectedNode != null)
                {
                    // Kept for the menu items, which act on this node rather than on any later
                    // selection.
                    this.m_CurrentNode = this.treBadgePrinters.SelectedNode;
                    // Only show the context menu for badge nodes
                    if (this.btnRemoveBadge.Enabled)
                    {
                        this.mnuBadgesContext.Show(this.treBadgePrinters, e.Location);
                    }
                }
            } 
        }
        /// <summary>
        /// Nothing happens before a node has been right-clicked, or when the selection is not a
        /// badge.
        /// </summary>
        private void OnTsiRenameClick(object sender, System.EventArgs e)
        {
            if (this.m_CurrentNode == null)
            {
                return;
            }

            if (this.btnRemoveBadge.Enabled)
            {
                // Example: a node named "badgeA1" passes "A1".
                this.Presenter.RenameBadge(this.m_CurrentNode.Name.Substring(5)); //5 is the characters we take from the node name for it to become its real badge code
            }
        }

        /// <summary>
        /// Toggles the node last right-clicked and relabels the item with the action its next click
        /// will do.
        /// </summary>
        private void OnExpandClick(object sender, System.EventArgs e)
        {
            if (this.m_CurrentNode.IsExpanded)
            {
                this.m_CurrentNode.Collapse();
                this.tsiExpand.Text = Resources.ExpandText;
            }
            else
            {
                this.m_CurrentNode.Expand();
                this.tsiExpand.Text = Resources.CollapseText;
            }
        }

        #endregion
    }
}
