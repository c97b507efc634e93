/*
 * Shows role-based printer settings as a tree and passes user actions on to a presenter. The
 * presenter pushes data in through DisplayRoleBasedPrinterSettings and SelectRole. Each change of
 * selection runs RefreshRoleTree, which enables the buttons according to the key prefix of the
 * selected node's Name. The button and menu handlers get the role name or PrinterSetting back from
 * the selected node, by stripping a key prefix, reading the parent's Text or reading the Tag, and
 * hand it to Presenter. The "$default$" role is never shown.
 */
namespace CYRETIX.Sequoia.Common.Configuration.PrintService.RoleSettings
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    using CYRETIX.Sequoia.Common.Configuration.Properties;

    public partial class RoleView : UserControl, IRoleView
    {
        #region Fields

        /// <summary>
        /// Node last right-clicked; OnTreRolesMouseUp sets it before the context menu opens, and
        /// the rename and expand items read it.
        /// </summary>
        private TreeNode m_CurrentNode;

        #endregion

        #region Properties

        /// <summary>
        /// Handlers call this without a null check, so it must be assigned before any button or
        /// menu item is used.
        /// </summary>
        public IRoleViewPresenter Presenter { get; set; }

        #endregion

        #region Constructors

        public RoleView()
        {
            this.InitializeComponent();
            // Must run after InitializeComponent, because the buttons and toolTipProvider it uses
            // are created there.
            this.SetTooltipText();
        }

        #endregion

        #region Methods

        private void SetTooltipText()
        {
            this.toolTipProvider.SetToolTip(this.btnAddRole, Resources.AddRoleConfigurationTooltip);
            this.toolTipProvider.SetToolTip(this.btnRemoveRole, Resources.RemoveRoleConfigurationTooltip);

            this.toolTipProvider.SetToolTip(this.btnAddPrinterToRole, Resources.AddDefaultPrinterToRoleTooltip);
            this.toolTipProvider.SetToolTip(this.btnRemovePrinterFromRole, Resources.RemoveDefaultPrinterFromRoleTooltip);

            this.toolTipProvider.SetToolTip(this.btnAddReportToRole, Resources.AddReportSpecificConfigurationToRoleTooltip);
            this.toolTipProvider.SetToolTip(this.btnRemoveReportFromRole, Resources.RemoveReportSpecificConfigurationFromRoleTooltip);
        }

        /// <summary>
        /// Rebuilds the whole tree, with role nodes at the top level and two header nodes under
        /// each role. Node keys join a prefix and the role name; role "Sales" gives "roleSales",
        /// "defaultPrinterHeaderSales" and "specificReportPrinterHeaderSales". The handlers later
        /// parse these keys.
        /// </summary>
        public void DisplayRoleBasedPrinterSettings(List<string> roles, Dictionary<string, PrinterSetting> roleDefaultPrinters, Dictionary<string, PrinterSetting> reportRoleSpecificPrinters)
        {
            this.treRoles.Nodes.Clear();

            // A deferred query: Count() and First() below each evaluate it again over roles.
            var sortedRoles = roles.Where(x => x != "$default$").OrderBy(x => x);
            // With no roles left, the tree stays empty, no printers are added and nothing is
            // selected.
            if (sortedRoles.Count() == 0)
            {
                return;
            }

            foreach (var role in sortedRoles)
            {
                var roleNode = this.treRoles.Nodes.Add("role" + role, role);
                // Image indices point into imgListItems: 0 is the group picture, 2 the report and
                // 3 the printer.
                roleNode.ImageIndex = 0;
                roleNode.SelectedImageIndex = 0;
                roleNode.Nodes.Add("defaultPrinterHeader" + role, Resources.PrintServiceConfigurationViewDefaultPrinterNodeName);
                roleNode.Nodes.Add("specificReportPrinterHeader" + role, Resources.PrintServiceConfigurationViewReportsNodeName);
            }

            foreach (var defaultPrinter in roleDefaultPrinters.Where(x => x.Value.RoleName != "$default$"))
            {
                // Looks up nodes by key, so every RoleName in roleDefaultPrinters must also be in
                // roles, or the indexer returns null before Add. The text comes from a format
                // resource with printer name and copies as arguments.
                var node = this.treRoles.Nodes["role" + defaultPrinter.Value.RoleName].Nodes["defaultPrinterHeader" + defaultPrinter.Value.RoleName].Nodes.Add("defaultPrinter" + defaultPrinter.Value.RoleName, string.Format(Resources.PrintServiceConfigurationViewPrinterDescription, defaultPrinter.Value.PrinterName, defaultPrinter.Value.Copies));
                node.ImageIndex = 3;
                node.SelectedImageIndex = 3;
            }

            foreach (var reportPrinter in reportRoleSpecificPrinters.Where(x => x.Value.RoleName != "$default$"))
            {
                // The entry key joins role and report name, which keeps entries unique per role.
                // Its child printer key also appends the printer name.
                var reportNode = this.treRoles.Nodes["role" + reportPrinter.Value.RoleName].Nodes["specificReportPrinterHeader" + reportPrinter.Value.RoleName].Nodes.Add("reportSpecificEntry" + reportPrinter.Value.RoleName + reportPrinter.Value.ReportName, reportPrinter.Value.ReportName);
                reportNode.ImageIndex = 2;
                reportNode.SelectedImageIndex = 2;
                // OnBtnRemoveReportFromRoleClick casts this Tag back to send the setting to the
                // presenter.
                reportNode.Tag = reportPrinter.Value;
                var printerNode = reportNode.Nodes.Add("reportSpecificPrinter" + reportPrinter.Value.RoleName + reportPrinter.Value.ReportName + reportPrinter.Value.PrinterName, string.Format(Resources.PrintServiceConfigurationViewPrinterDescription, reportPrinter.Value.PrinterName, reportPrinter.Value.Copies));
                printerNode.ImageIndex = 3;
                printerNode.SelectedImageIndex = 3;
            }
            // Selecting the first role alphabetically raises AfterSelect, which runs
            // RefreshRoleTree and sets the buttons.
            var firstNode = this.treRoles.Nodes["role" + sortedRoles.First()];
            this.treRoles.SelectedNode = firstNode;
        }

        public void SelectRole(string newRoleName)
        {
            // An unknown name yields a null node, which clears the selection.
            var newRoleNode = this.treRoles.Nodes["role" + newRoleName];
            this.treRoles.SelectedNode = newRoleNode;
            this.treRoles.Focus();
        }

        public void RefreshRoleTree()
        {
            // evaluate button activations
            var isRoleButtonEnabled = false;
            var isAddPrinterButtonEnabled = false;
            var isRemovePrinterButtonEnabled = false;
            var isAddReportButtonEnabled = false;
            var isRemReportButtonEnabled = false;

            if (this.treRoles.SelectedNode != null)
            {
                var node = this.treRoles.SelectedNode;
                // Later checks run too, but the prefixes don't overlap. Printer leaf nodes
                // ("defaultPrinter…", "reportSpecificPrinter…") match none, so they leave all
                // buttons disabled.
                if (node.Name.StartsWith("defaultPrinterHeader"))
                {
                    // there is only one default printer
                    var isRemoveEnabled = node.Nodes.Count == 1;
                    // Count is 1 when the printer child exists, which enables remove and disables
                    // add. With no child, only add is enabled.
                    isAddPrinterButtonEnabled = !isRemoveEnabled;
                    isRemovePrinterButtonEnabled = isRemoveEnabled;
                }
                // Report nodes start with "report", not "role", so only role nodes turn this on.
                // btnRemoveRole.Enabled then also gates the context menu and rename.
                if (node.Name.StartsWith("role"))
                {
                    isRoleButtonEnabled = true;
                }
                if (node.Name.StartsWith("specificReportPrinterHeader"))
                {
                    isAddReportButtonEnabled = true;
                }
                if (node.Name.StartsWith("reportSpecificEntry"))
                {
                    isRemReportButtonEnabled = true;
                }
            }

            this.btnAddPrinterToRole.Enabled = isAddPrinterButtonEnabled;
            this.btnRemovePrinterFromRole.Enabled = isRemovePrinterButtonEnabled;
            this.btnAddReportToRole.Enabled = isAddReportButtonEnabled;
            this.btnRemoveReportFromRole.Enabled = isRemReportButtonEnabled;

            this.btnRemoveRole.Enabled = isRoleButtonEnabled;
        }
        #endregion

        #region Event Handlers

        private void OnTreRolesAfterSelect(object sender, TreeViewEventArgs e)
        {
            this.RefreshRoleTree();
        }

        private void OnBtnAddRoleClick(object sender, EventArgs e)
        {
            this.Presenter.AddNewRole();
        }

        private void OnBtnRemoveRoleClick(object sender, EventArgs e)
        {
            if (this.treRoles.SelectedNode == null)
            {
                return;
            }

            this.Presenter.RemoveRole(this.treRoles.SelectedNode.Text);
        }

        private void OnBtnAddPrinterToRoleClick(object sender, EventArgs e)
        {
            if (this.treRoles.SelectedNode == null)
            {
                return;
            }

            // The button is enabled only on a default printer header, so stripping that prefix
            // from "defaultPrinterHeaderSales" leaves "Sales".
            var roleName = this.treRoles.SelectedNode.Name.Substring("defaultPrinterHeader".Length);
            this.Presenter.AddRoleDefaultPrinter(roleName);
        }

        private void OnBtnRemovePrinterFromRoleClick(object sender, EventArgs e)
        {
            if (this.treRoles.SelectedNode == null)
            {
                return;
            }

            // Enabled only when a default printer header is selected; its parent is the role node,
            // whose Text is the role name.
            var roleName = this.treRoles.SelectedNode.Parent.Text;
            this.Presenter.RemoveRoleDefaultPrinter(roleName);
        }

        private void OnBtnAddReportToRoleClick(object sender, EventArgs e)
        {
            if (this.treRoles.SelectedNode == null)
            {
                return;
            }

            // Enabled only on a report header, whose parent is the role node.
            var roleName = this.treRoles.SelectedNode.Parent.Text;
            this.Presenter.AddReportSpecificPrinterToRole(roleName);
        }

        private void OnBtnRemoveReportFromRoleClick(object sender, EventArgs e)
        {
            if (this.treRoles.SelectedNode == null)
            {
                return;
            }

            // Enabled only on a reportSpecificEntry node, whose Tag holds the PrinterSetting set
            // when the tree was built.
            this.Presenter.RemoveReportSpecificPrinterFromRole((PrinterSetting)this.treRoles.SelectedNode.Tag);
        }

        private void OnTreRolesMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Setting SelectedNode raises AfterSelect synchronously, so btnRemoveRole.Enabled
                // already reflects the clicked node at the check below. The menu opens only for
                // role nodes.
                this.treRoles.SelectedNode = this.treRoles.GetNodeAt(e.X, e.Y);
                if (this.treRoles.SelectedNode != null)
                {
                    this.m_CurrentNode = this.treRoles.SelectedNode;
                    if (this.btnRemoveRole.Enabled)
                    {
                        this.mnuRolesContext.Show(this.treRoles, e.Location);
                    }
                }
            }
        }

        private void OnTsiRenameClick(object sender, EventArgs e)
        {
            if (this.m_CurrentNode == null)
            {
                return;
            }
            if (this.btnRemoveRole.Enabled)
            {
                // Strips the four-character "role" prefix, so "roleSales" gives "Sales".
                this.Presenter.RenameRole(this.m_CurrentNode.Name.Substring(4));
            }
        }

        private void OnExpandClick(object sender, EventArgs e)
        {
            // m_CurrentNode is set by the right-click that opened the menu. The item text is
            // flipped to offer the opposite action next time.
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
