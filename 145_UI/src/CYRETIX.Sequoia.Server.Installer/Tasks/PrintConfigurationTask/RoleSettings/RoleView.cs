/*
 * Shows roles in a tree and forwards button and context-menu actions to a presenter. Under each
 * role the tree has a default-printer header and a report header. DisplayRoleBasedPrinterSettings
 * rebuilds the tree and selects the first role. Each selection runs RefreshRoleTree, which enables
 * buttons according to the name prefix of the selected node. Node keys join a fixed prefix with
 * role, report and printer names, and click handlers get the role back by stripping that prefix or
 * by reading the parent node's Text. A right-click stores the clicked node in m_CurrentNode for
 * the Rename and Expand menu handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using CYRETIX.Common.Winforms;

using CYRETIX.Sequoia.Server.Installer.Properties;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrintConfigurationTask.RoleSettings
{
    public partial class RoleView : UserControl, IRoleView
    {
        /// <summary>
        /// Every click handler calls this without a null check, so it must be assigned before the
        /// user can press a button or use the menu.
        /// </summary>
        public IRoleViewPresenter Presenter { get; set; }

        /// <summary>
        /// Holds the node last picked by a right-click; it is assigned only in OnTreRolesMouseUp
        /// and read by the Rename and Expand menu handlers.
        /// </summary>
        private TreeNode m_CurrentNode;

        public RoleView()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because toolTipProvider and the buttons are
            // created there.
            SetTooltipText();
        }

        private void SetTooltipText()
        {
            toolTipProvider.SetToolTip(btnAddRole, Resources.AddRoleConfigurationTooltip);
            toolTipProvider.SetToolTip(btnRemoveRole, Resources.RemoveRoleConfigurationTooltip);
            toolTipProvider.SetToolTip(btnAddPrinterToRole, Resources.AddDefaultPrinterToRoleTooltip);
            toolTipProvider.SetToolTip(btnRemovePrinterFromRole, Resources.RemoveDefaultPrinterFromRoleTooltip);
            toolTipProvider.SetToolTip(btnAddReportToRole, Resources.AddReportSpecificConfigurationToRoleTooltip);
            toolTipProvider.SetToolTip(btnRemoveReportFromRole, Resources.RemoveReportSpecificConfigurationFromRoleTooltip);
        }

        public void DisplayRoleBasedPrinterSettings(List<string> roles, Dictionary<string, PrinterSetting> roleDefaultPrinters, Dictionary<string, PrinterSetting> reportRoleSpecificPrinters)
        {
            this.SafeInvokeAsync(() =>
                                 {
                                     treRoles.Nodes.Clear();


                                     // Drops the "$default$" entry and sorts the rest; the lazy
                                     // query is enumerated again by Count, the loop and First.
                                     var sortedRoles = roles.Where(x => x != "$default$").OrderBy(x => x);

                                     // With no roles left, the tree stays empty and nothing is
                                     // selected.
                                     if (sortedRoles.Count() == 0)
                                     {
                                         return;
                                     }

                                     foreach (var role in sortedRoles)
                                     {
                                         // Keys follow a fixed scheme: role "Sales" gets
                                         // "roleSales", with child headers
                                         // "defaultPrinterHeaderSales" and
                                         // "specificReportPrinterHeaderSales". The later loops,
                                         // RefreshRoleTree and the click handlers all depend on
                                         // these prefixes.
                                         var node = treRoles.Nodes.Add("role" + role, role);
                                         // Index 0 is the "role" image in imgListItems; 2 is
                                         // "report" and 3 is the printer image.
                                         node.ImageIndex = 0;
                                         node.SelectedImageIndex = 0;

                                         node.Nodes.Add("defaultPrinterHeader" + role, Resources.PrintServiceConfigurationViewDefaultPrinterNodeName);
                                         node.Nodes.Add("specificReportPrinterHeader" + role, Resources.PrintServiceConfigurationViewReportsNodeName);
                                     }

                                     foreach (var defaultPrinterSetting in roleDefaultPrinters.Where(x => x.Value.RoleName != "$default$"))
                                     {
                                         // Looks nodes up by key, so each setting's RoleName must
                                         // be one of the listed roles for both lookups to find a
                                         // node.
                                         var printerNode = treRoles.Nodes["role" + defaultPrinterSetting.Value.RoleName].Nodes["defaultPrinterHeader" + defaultPrinterSetting.Value.RoleName].Nodes.Add(
                                                 "defaultPrinter" + defaultPrinterSetting.Value.RoleName, 
                                                 string.Format(Resources.PrintServiceConfigurationViewPrinterDescription, defaultPrinterSetting.Value.PrinterName, defaultPrinterSetting.Value.Copies));

                                         printerNode.ImageIndex = 3;
                                         printerNode.SelectedImageIndex = 3;
                                     }

                                     foreach (var reportRoleSpecificPrinter in reportRoleSpecificPrinters.Where(x => x.Value.RoleName != "$default$"))
                                     {
                                         var reportNode = treRoles.Nodes["role" + reportRoleSpecificPrinter.Value.RoleName].Nodes["specificReportPrinterHeader" + reportRoleSpecificPrinter.Value.RoleName].Nodes.Add(
                                            "reportSpecificEntry" + reportRoleSpecificPrinter.Value.RoleName + reportRoleSpecificPrinter.Value.ReportName, reportRoleSpecificPrinter.Value.ReportName);

                                         reportNode.ImageIndex = 2;
                                         reportNode.SelectedImageIndex = 2;
                                         // The report node keeps its PrinterSetting so that
                                         // OnBtnRemoveReportFromRoleClick can pass it back to the
                                         // presenter.
                                         reportNode.Tag = reportRoleSpecificPrinter.Value;


                                         var printerNode = reportNode.Nodes.Add(
                                                    "reportSpecificPrinter" + reportRoleSpecificPrinter.Value.RoleName + reportRoleSpecificPrinter.Value.ReportName + reportRoleSpecificPrinter.Value.PrinterName, 
                                                    string.Format(Resources.PrintServiceConfigurationViewPrinterDescription, reportRoleSpecificPrinter.Value.PrinterName, reportRoleSpecificPrinter.Value.Copies));

                                         printerNode.ImageIndex = 3;
                                         printerNode.SelectedImageIndex = 3;
                                     }

                                     // Setting SelectedNode raises AfterSelect, which runs
                                     // RefreshRoleTree and sets the button states for the first
                                     // role.
                                     var selectedNode = treRoles.Nodes["role" + sortedRoles.First()];

                                     treRoles.SelectedNode = selectedNode;
                                 });
        }

        public void SelectRole(string newRoleName)
        {
            this.SafeInvokeAsync(() =>
                                 {
                                     // Finds the role by its "role"-prefixed key; the indexer
                                     // yields null for an unknown name, which leaves no node
                                     // selected.
                                     var pendingSelectedNode = treRoles.Nodes["role" + newRoleName];
                                     treRoles.SelectedNode = pendingSelectedNode;
                                     treRoles.Focus();
                                 });
        }

        public void RefreshRoleTree()
        {
            // Maps the kind of selected node to button states: a role node enables remove-role, a
            // report header enables add-report and a report entry enables remove-report. Printer
            // leaf nodes and an empty selection leave these buttons disabled. btnAddRole is never
            // changed here.
            this.SafeInvokeAsync(() =>
                                 {
                                     var complementNode = false;
                                     var complementPrinterNodes = false;
                                     var noRoleSelected = false;
                                     var complementReportNodes = false;
                                     var complementReportPrinterNodes = false;


                                     if (treRoles.SelectedNode != null)
                                     {
                                         var selectedNode = treRoles.SelectedNode;
                                         if (selectedNode.Name.StartsWith("defaultPrinterHeader"))
                                         {
                                             // A default-printer header holds at most one printer
                                             // node. One child enables remove-printer and disables
                                             // add-printer; no child does the reverse.
                                             var areNodesFilled = selectedNode.Nodes.Count == 1;
                                             complementPrinterNodes = !areNodesFilled;
                                             noRoleSelected = areNodesFilled;
                                         }

                                         if (selectedNode.Name.StartsWith("role"))
                                         {
                                             complementNode = true;
                                         }

                                         if (selectedNode.Name.StartsWith("specificReportPrinterHeader"))
                                         {
                                             complementReportNodes = true;
                                         }

                                         if (selectedNode.Name.StartsWith("reportSpecificEntry"))
                                         {
                                             complementReportPrinterNodes = true;
                                         }
                                     }

                                     btnAddPrinterToRole.Enabled = complementPrinterNodes;
                                     btnRemovePrinterFromRole.Enabled = noRoleSelected;
                                     btnAddReportToRole.Enabled = complementReportNodes;
                                     btnRemoveReportFromRole.Enabled = complementReportPrinterNodes;

                                     btnRemoveRole.Enabled = complementNode;
                                 });
        }

        private void OnTreRolesAfterSelect(object sender, TreeViewEventArgs e)
        {
            RefreshRoleTree();
        }

        private void OnBtnAddRoleClick(object sender, EventArgs e)
        {
            Presenter.AddNewRole();
        }

        private void OnBtnRemoveRoleClick(object sender, EventArgs e)
        {
            if (treRoles.SelectedNode == null)
            {
                return;
            }

            // Remove-role is enabled only for role nodes, whose Text is the bare role name.
            Presenter.RemoveRole(treRoles.SelectedNode.Text);
        }

        private void OnBtnAddPrinterToRoleClick(object sender, EventArgs e)
        {
            if (treRoles.SelectedNode == null)
            {
                return;
            }

            // Removes the header prefix, so "defaultPrinterHeaderSales" gives "Sales".
            var roleName = treRoles.SelectedNode.Name.Substring("defaultPrinterHeader".Length);

            Presenter.AddRoleDefaultPrinter(roleName);
        }

        private void OnBtnRemovePrinterFromRoleClick(object sender, EventArgs e)
        {
            if (treRoles.SelectedNode == null)
            {
                return;
            }

            // The selected node is a default-printer header, and its parent is the role node,
            // whose Text is the role name.
            Presenter.RemoveRoleDefaultPrinter(treRoles.SelectedNode.Parent.Text);
        }

        private void OnBtnAddReportToRoleClick(object sender, EventArgs e)
        {
            if (treRoles.SelectedNode == null)
            {
                return;
            }

            // The selected node is the report header, so its parent's Text is the role name.
            Presenter.AddReportSpecificPrinterToRole(treRoles.SelectedNode.Parent.Text);
        }

        private void OnBtnRemoveReportFromRoleClick(object sender, EventArgs e)
        {
            if (treRoles.SelectedNode == null)
            {
                return;
            }

            // The Tag was set to the entry's PrinterSetting when the tree was built; remove-report
            // is enabled only for these entry nodes.
            Presenter.RemoveReportSpecificPrinterFromRole((PrinterSetting)treRoles.SelectedNode.Tag);
        }

        private void OnTreRolesMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The node under the cursor is selected before the menu opens, so the menu and the
                // buttons act on the same node; GetNodeAt returns null over empty space.
                treRoles.SelectedNode = treRoles.GetNodeAt(e.X, e.Y);
                if (treRoles.SelectedNode != null)
                {
                    this.m_CurrentNode = treRoles.SelectedNode;
                    // The menu opens only when remove-role is enabled, that is, when the selection
                    // last seen by RefreshRoleTree was a role node.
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
                // Removes the four-character "role" prefix from the key, so "roleSales" gives
                // "Sales".
                Presenter.RenameRole(m_CurrentNode.Name.Substring(4));
            }
        }

        private void OnExpandClick(object sender, EventArgs e)
        {
            // m_CurrentNode is set before the menu can open, since the menu is shown only from the
            // right-click handler after that assignment. The menu text is then changed to offer
            // the opposite action next time.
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
    }
}
