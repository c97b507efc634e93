/*
 * Shows the available creation infos as a tree of group, optional sub-group and declaration nodes,
 * and narrows the tree to the prefix typed in the search box. Every search edit rebuilds the tree
 * from m_AvailableDeclarations, so SetAvailableDeclarations must run first. Only declaration nodes
 * carry their info in Tag; header nodes have none, which is how IsNodeSelected and
 * CreateBlankDeclaration tell them apart. Enter in the search box or tree, or a double-click that
 * passes the hit test, sends the focused declaration's info to
 * Presenter.CreateNewBlankTestDeclarationCommand.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal.Contracts;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal
{
    public partial class CdsDeclarationTraderDressRehearsalDeclarationTypeView :
        UserControl, ICdsDeclarationTraderDressRehearsalDeclarationTypeView
    {
        private IList<ICdsDeclarationTraderDressRehearsalCreationInfo> m_AvailableDeclarations;
        
        public ICdsDeclarationTraderDressRehearsalDeclarationTypePresenter Presenter { get; set; }

        /// <summary>
        /// This resource caption also becomes the host dialog's tab caption, because the host names
        /// each tab from the page control's Text.
        /// </summary>
        public override string Text
        {
            get
            {
                return Resources.CdsDeclarationTraderDressRehearsalDeclarationTypeViewTabName;
            }
        }

        /// <summary>
        /// Declaration (leaf) nodes in insertion order; the first one receives focus after each
        /// rebuild.
        /// </summary>
        readonly List<TreeListNode> m_ActionNodes = new List<TreeListNode>();

        /// <summary>
        /// Header nodes from the current build, keyed by group name, so each group gets one node
        /// however many declarations share it.
        /// </summary>
        readonly Dictionary<string, TreeListNode> m_GroupHeaderNodes = new Dictionary<string, TreeListNode>();
        /// <summary>
        /// Keyed by the parent group node's Id joined with the sub-group name, so the same
        /// sub-group name under two groups gets two nodes; e.g. Id 0 and "Export" give the key
        /// "0Export".
        /// </summary>
        readonly Dictionary<string, TreeListNode> m_SubGroupHeaderNodes = new Dictionary<string, TreeListNode>();

        public CdsDeclarationTraderDressRehearsalDeclarationTypeView()
        {
            InitializeComponent();
        }

        public void SetAvailableDeclarations(IList<ICdsDeclarationTraderDressRehearsalCreationInfo> availableDeclarations)
        {
            m_AvailableDeclarations = availableDeclarations;
            RebuildTreeList();
            // Focus moves to the search box so typing starts filtering at once.
            txtTreeViewSearch.Select();
        }

        private void OnTreeViewSearchTextChanged(object sender, EventArgs e)
        {
            RebuildTreeList();
        }

        private void OnNewBlankDeclarationControlKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled) return;

            // Each rebuild focuses the first matching declaration, so typing a prefix and then
            // pressing Enter creates the first match.
            if (e.KeyCode == Keys.Return)
            {
                CreateBlankDeclaration();
            }
        }

        private void OnTreeViewMouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (treDeclarationTypes.CalcHitInfo(new Point(e.X, e.Y)).HitInfoType == (HitInfoType)12)
            {
                CreateBlankDeclaration();
            }
        }

        private void CreateBlankDeclaration()
        {
            var focusedNode = treDeclarationTypes.FocusedNode;
            if (focusedNode == null)
            {
                return;
            }

            // Header nodes have no Tag, so the cast yields null and nothing is created.
            var focusedData = focusedNode.Tag as ICdsDeclarationTraderDressRehearsalCreationInfo;
            if (focusedData == null)
            {
                return;
            }

            Presenter.CreateNewBlankTestDeclarationCommand.Execute(focusedNode.Tag);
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

        private void RebuildTreeList()
        {
            treDeclarationTypes.BeginUnboundLoad();
            // The header dictionaries are emptied before ClearNodes. If they were kept, they would
            // return nodes no longer in the tree, and new declarations would be appended under
            // those nodes.
            ClearNodeLists();

            treDeclarationTypes.ClearNodes();
            PopulateTreeList();

            if (m_ActionNodes.Count > 0)
            {
                treDeclarationTypes.FocusedNode = m_ActionNodes[0];
            }
            treDeclarationTypes.ExpandAll();
            treDeclarationTypes.EndUnboundLoad();
        }

        private void ClearNodeLists()
        {
            m_GroupHeaderNodes.Clear();
            m_SubGroupHeaderNodes.Clear();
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
            foreach (var declaration in m_AvailableDeclarations)
            {
                // Case-insensitive prefix match against the trimmed search text; e.g. " c2"
                // becomes "C2" and matches "C21 (Customs Clearance Request)". Headers are created
                // only for matching declarations, so groups with no match do not appear.
                if (!declaration.DisplayText.ToUpper().StartsWith(txtTreeViewSearch.Text.ToUpper().Trim()))
                {
                    continue;
                }

                var parentNode = GetParentNode(declaration);
                AddChildNode(declaration, parentNode);
            }
        }

        private void PopulateTreeListNoFilter()
        {
            foreach (var declaration in m_AvailableDeclarations)
            {
                var parentNode = GetParentNode(declaration);
                AddChildNode(declaration, parentNode);
            }
        }
        
        private void AddChildNode(ICdsDeclarationTraderDressRehearsalCreationInfo info, TreeListNode parentNode)
        {
            var declarationNode = treDeclarationTypes.AppendNode(new object[] { info.DisplayText, info }, parentNode);
            declarationNode.Tag = info;
            m_ActionNodes.Add(declarationNode);
        }

        private TreeListNode GetParentNode(ICdsDeclarationTraderDressRehearsalCreationInfo info)
        {
            var groupHeaderNode = GetGroupNode(info);
            // A declaration with a null or empty SubGroupName is placed directly under its group
            // node.
            if (!string.IsNullOrEmpty(info.SubGroupName))
            {
                groupHeaderNode = GetSubGroupNode(groupHeaderNode, info);
            }
            return groupHeaderNode;
        }

        private TreeListNode GetSubGroupNode(TreeListNode groupHeaderNode, ICdsDeclarationTraderDressRehearsalCreationInfo info)
        {
            TreeListNode subGroupNode;
            var subGroupNodeKey = groupHeaderNode.Id + info.SubGroupName;

            if (!m_SubGroupHeaderNodes.TryGetValue(subGroupNodeKey, out subGroupNode))
            {
                subGroupNode = treDeclarationTypes.AppendNode(new object[] { info.SubGroupName, string.Empty}, groupHeaderNode);
                m_SubGroupHeaderNodes.Add(subGroupNodeKey, subGroupNode);
            }

            return subGroupNode;
        }

        private TreeListNode GetGroupNode(ICdsDeclarationTraderDressRehearsalCreationInfo info)
        {
            if (!m_GroupHeaderNodes.ContainsKey(info.GroupName))
            {
                // Group nodes are roots created on first use, so groups appear in the order their
                // first declaration occurs in the list.
                m_GroupHeaderNodes.Add(info.GroupName, treDeclarationTypes.AppendNode(new object[] { info.GroupName, info.GroupName }, null));
            }

            return m_GroupHeaderNodes[info.GroupName];
        }
    }
}
