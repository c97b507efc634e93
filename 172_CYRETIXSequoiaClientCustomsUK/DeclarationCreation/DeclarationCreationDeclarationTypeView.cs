/*
 * Shows the available declaration types as a tree, with rows grouped by group name and then by
 * optional subgroup name, above a search box. Each rebuild clears the tree and its node lookup
 * tables, then re-adds the nodes. A rebuild runs when the presenter supplies a list and whenever
 * the search text changes. Only leaf nodes carry an IDeclarationCreationInfo Tag, and header nodes
 * have none, so selection and creation act only on leaves. Pressing Enter in the search box or
 * tree, or double-clicking a tree cell, sends the focused leaf's Tag to the presenter's create
 * command.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Interface.Declaration;
using CYRETIX.Sequoia.Common;
using DevExpress.XtraTreeList.Nodes;

#endregion

// ReSharper disable InconsistentNaming

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationCreation
{
    public partial class
        DeclarationCreationDeclarationTypeView : UserControl, IDeclarationCreationDeclarationTypeView
    {
        public IDeclarationCreationDeclarationTypePresenter Presenter { get; set; }

        /// <summary>
        /// Returns a fixed caption from the resources, used as the tab caption.
        /// </summary>
        public override string Text
        {
            get
            {
                return Resources.DeclarationCreationDeclarationTypeViewTabCaption;
            }
        }

        /// <summary>
        /// Holds the leaf nodes from the latest rebuild in the order they were added; the first one
        /// receives focus.
        /// </summary>
        private readonly List<TreeListNode> m_ActionNodes =
            new List<TreeListNode>();

        /// <summary>
        /// Maps a group name to its top-level header node.
        /// </summary>
        private readonly Dictionary<string, TreeListNode> m_groupHeaderNodes =
            new Dictionary<string, TreeListNode>();

        /// <summary>
        /// Keys are the group node's Id followed by the subgroup name, for example Id 0 with
        /// "Export" gives "0Export".
        /// </summary>
        private readonly Dictionary<string, TreeListNode> m_subGroupHeaderNodes =
            new Dictionary<string, TreeListNode>();

        private IList<IDeclarationCreationInfo> m_AvailableDeclarations;

        public DeclarationCreationDeclarationTypeView()
        {
            InitializeComponent();
        }

        public void SetAvailableDeclarations(IList<IDeclarationCreationInfo> availableDeclarations)
        {
            m_AvailableDeclarations = availableDeclarations;

            RebuildTreeList();

            // Focuses the search box so the user can type straight away.
            txtTreeViewSearch.Select();
        }

        #region DeclarationCreationDeclarationTypeView Members

        private void OnTreeViewSearchTextChanged(object sender, EventArgs e)
        {
            RebuildTreeList();
        }

        private void OnNewBlankDeclarationControlKeyDown(object sender, KeyEventArgs e)
        {
            // Enter creates from the focused node. After a rebuild, that is the first matching
            // leaf, so typing a search and pressing Enter picks the top match.
            if (e.Handled) return;

            if (e.KeyCode == Keys.Enter)
            {
                CreateBlankDeclaration();
            }
        }

        private void OnTreeViewMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a hit on a cell counts, so double-clicks on empty space or expand buttons do
            // nothing; the designer also turns off expand-on-double-click.
            var info = treDeclarationTypes.CalcHitInfo(new Point(e.X, e.Y));

            if (info.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell)
            {
                CreateBlankDeclaration();
            }
        }

        private void CreateBlankDeclaration()
        {
            TreeListNode focusedNode = treDeclarationTypes.FocusedNode;

            if (focusedNode == null) return;

            // Header nodes have no Tag and are ignored here.
            if (!(focusedNode.Tag is IDeclarationCreationInfo)) return;

            Presenter.CreateNewBlankDeclarationCommand.Execute(focusedNode.Tag);
        }

        public bool IsNodeSelected()
        {
            if (treDeclarationTypes.FocusedNode == null)
            {
                return false;
            }

            return treDeclarationTypes.FocusedNode.Tag != null;
        }

        public object GetSelectedNodeData()
        {
            if (IsNodeSelected())
            {
                return treDeclarationTypes.FocusedNode.Tag;
            }

            return null;
        }

        #endregion

        private void RebuildTreeList()
        {
            // Batches all node changes between BeginUnboundLoad and EndUnboundLoad.
            treDeclarationTypes.BeginUnboundLoad();

            // The lookup tables are cleared together with the nodes so that no header lookup
            // returns a node from a previous tree.
            ClearNodeLists();

            treDeclarationTypes.ClearNodes();

            PopulateTreeList();

            if (m_ActionNodes.Count > 0)
            {
                treDeclarationTypes.FocusedNode = m_ActionNodes[0];
            }

            // Expands every group, then collapses the "UK CHIEF" group and its Export and Import
            // subgroups. The keys are built the same way GetSubGroupNode builds them.
            treDeclarationTypes.ExpandAll();

            if (m_groupHeaderNodes.ContainsKey("UK CHIEF"))
            {
                TreeListNode node = m_groupHeaderNodes["UK CHIEF"];
                node.Expanded = false;
                if (m_subGroupHeaderNodes.ContainsKey(node.Id + "Export"))
                {
                    m_subGroupHeaderNodes[node.Id + "Export"].Expanded = false;
                }
                if (m_subGroupHeaderNodes.ContainsKey(node.Id + "Import"))
                {
                    m_subGroupHeaderNodes[node.Id + "Import"].Expanded = false;
                }
            }

            treDeclarationTypes.EndUnboundLoad();
        }

        private void ClearNodeLists()
        {
            m_groupHeaderNodes.Clear();
            m_subGroupHeaderNodes.Clear();
            m_ActionNodes.Clear();
        }

        private void PopulateTreeList()
        {
            if (string.IsNullOrEmpty(txtTreeViewSearch.Text))
            {
                PopulateTreeListNoFilter();
                return;
            }

            PopulateTreeListAndFilter();
        }

        private void PopulateTreeListAndFilter()
        {
            foreach (IDeclarationCreationInfo info in m_AvailableDeclarations)
            {
                // Case-insensitive prefix match; only the search text is trimmed. For example, "
                // imp" matches "Import entry", but it does not match a DisplayText that begins
                // with a space.
                if (info.DisplayText.ToUpper().StartsWith(txtTreeViewSearch.Text.ToUpper().Trim()))
                {
                    AddChildNode(info, GetParentNode(info));
                }
            }
        }

        private void PopulateTreeListNoFilter()
        {
            // Moves the "Safety and Security" items, compared without case, to the end of the
            // stored list in SubGroupOrder. The list is reordered in place, so that group's header
            // is created last and the tree shows it last.
            foreach (IDeclarationCreationInfo item in m_AvailableDeclarations.Where(x=>x.GroupName.Equals("Safety and Security",StringComparison.OrdinalIgnoreCase)).OrderBy(x => x.SubGroupOrder).ToList())
            {
                m_AvailableDeclarations.Remove(item);
                m_AvailableDeclarations.Add(item);
            }
            foreach (IDeclarationCreationInfo info in m_AvailableDeclarations)
            {
                AddChildNode(info, GetParentNode(info));
            }
        }

        private void AddChildNode(IDeclarationCreationInfo info, TreeListNode parentNode)
        {
            // The info is placed in both the row data and the Tag; the Tag is what selection and
            // creation read.
            TreeListNode actionNode = treDeclarationTypes.AppendNode(
                new object[] {info.DisplayText, info},
                parentNode);

            actionNode.Tag = info;

            m_ActionNodes.Add(actionNode);
        }

        private TreeListNode GetParentNode(IDeclarationCreationInfo info)
        {
            TreeListNode groupNode = GetGroupNode(info);

            // Items with no subgroup name sit directly under their group header.
            if (!string.IsNullOrEmpty(info.SubGroupName))
            {
                groupNode = GetSubGroupNode(groupNode, info);
            }

            return groupNode;
        }

        private TreeListNode GetSubGroupNode(TreeListNode groupHeaderNode, IDeclarationCreationInfo info)
        {
            TreeListNode parentNode;

            string key = groupHeaderNode.Id + info.SubGroupName;
            if (!m_subGroupHeaderNodes.TryGetValue(key, out parentNode))
            {
                parentNode = treDeclarationTypes.AppendNode(
                    new object[] {info.SubGroupName, string.Empty},
                    groupHeaderNode);

                m_subGroupHeaderNodes.Add(key, parentNode);
            }

            return parentNode;
        }

        private TreeListNode GetGroupNode(IDeclarationCreationInfo info)
        {
            if (!m_groupHeaderNodes.ContainsKey(info.GroupName))
            {
                // A header is created the first time its group name appears, so the tree's group
                // order follows the list order. Header nodes show the group name and get no Tag.
                m_groupHeaderNodes.Add(info.GroupName, treDeclarationTypes.AppendNode(
                    new object[] {info.GroupName, info.GroupName}, null));
            }

            return m_groupHeaderNodes[info.GroupName];
        }
    }
}
