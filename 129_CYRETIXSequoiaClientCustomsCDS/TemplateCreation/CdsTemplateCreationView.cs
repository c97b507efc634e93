/*
 * Lists the CDS template options as a tree of group, sub-group and template nodes, narrows the
 * list by a prefix typed in the search box, and passes the chosen option to the presenter's
 * create-blank-template command. SetAvailableTemplates stores the option list. Each change of
 * search text rebuilds the tree from that list through RebuildTreeList. The three node collections
 * are filled during a rebuild and cleared at the start of the next, so they only point at nodes in
 * the current tree. The Create button, Enter in the search box or tree, and a double-click on a
 * cell all end in CreateBlankTemplate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Interface.Template;
using CYRETIX.Sequoia.Client.Interface.Views;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateCreation
{
    public partial class CdsTemplateCreationView : UserControl, IViewInfoProvider, ICdsTemplateCreationView
    {
        /// <summary>
        /// Template nodes in the order they were added. The first one gets focus after a rebuild,
        /// so Enter in the search box creates the top match.
        /// </summary>
        private readonly List<TreeListNode> m_ActionNodes = new List<TreeListNode>();
        /// <summary>
        /// Root header nodes keyed by group name, so templates that share a group share one node.
        /// </summary>
        private readonly Dictionary<String, TreeListNode> m_GroupHeaderNodes = new Dictionary<String, TreeListNode>();
        /// <summary>
        /// Sub-group header nodes keyed by the parent node's Id joined with the sub-group name, so
        /// the same sub-group name under two groups yields two nodes.
        /// </summary>
        private readonly Dictionary<String, TreeListNode> m_SubGroupHeaderNodes = new Dictionary<String, TreeListNode>();
        private IList<ICdsTemplateCreationInfo> m_AvailableTemplates;

        public CdsTemplateCreationView()
        {
            InitializeComponent();
        }

        #region ICdsTemplateCreationView Members

        /// <summary>
        /// Must be assigned before the user confirms a choice, because CreateBlankTemplate calls
        /// its command directly.
        /// </summary>
        public ICdsTemplateCreationPresenter Presenter { get; set; }

        #endregion

        #region ICdsTemplateCreationView Members

        /// <summary>
        /// Keeps the list that was passed in, and later rebuilds triggered by the search text read
        /// this same list.
        /// </summary>
        public void SetAvailableTemplates(IList<ICdsTemplateCreationInfo> availableTemplates)
        {
            m_AvailableTemplates = availableTemplates;

            RebuildTreeList();
        }

        #endregion

        #region Private Helper Methods

        private void RebuildTreeList()
        {
            // Unbound load batches all node changes until EndUnboundLoad at the end of the method.
            treTemplateTypes.BeginUnboundLoad();

            // The header maps are cleared along with the tree. A stale entry would make new
            // templates attach to nodes that have been removed.
            ClearNodeLists();

            treTemplateTypes.ClearNodes();

            PopulateTreeList();

            // When nothing matches there is no template node to focus, and Create then does
            // nothing.
            if (m_ActionNodes.Count > 0)
            {
                treTemplateTypes.FocusedNode = m_ActionNodes[0];
            }

            treTemplateTypes.ExpandAll();

            treTemplateTypes.EndUnboundLoad();
        }

        #endregion

        #region Private Helper Methods

        private void PopulateTreeList()
        {
            // Text made only of spaces still takes the filter path, where trimming turns it into
            // an empty prefix that matches every template.
            if (String.IsNullOrEmpty(txtTreeViewSearch.Text))
            {
                PopulateTreeListNoFilter();

                return;
            }

            PopulateTreeListAndFilter();
        }

        #endregion

        #region Private Helper Methods

        private void PopulateTreeListAndFilter()
        {
            // Ordering by a Boolean puts sub-group names that do not start with "E" first. OrderBy
            // is stable, so each half keeps the list order. Example: sub-groups "I", "E", "I" are
            // visited as both "I" entries, then "E".
            foreach (ICdsTemplateCreationInfo info in m_AvailableTemplates.OrderBy(x => x.SubGroupName.StartsWith("E")))
            {
                // This is a case-insensitive prefix match on the display text only. Headers are
                // created only for templates that pass, so groups with no match do not appear.
                if (!info.DisplayText.ToUpper().StartsWith(txtTreeViewSearch.Text.ToUpper().Trim()))
                {
                    continue;
                }

                AddChildNode(info, GetParentNode(info));
            }
        }

        #endregion

        #region Private Helper Methods

        private TreeListNode GetParentNode(ICdsTemplateCreationInfo info)
        {
            TreeListNode parentNode = GetGroupNode(info);

            // A template without a sub-group hangs directly under its group node.
            if (!String.IsNullOrEmpty(info.SubGroupName))
            {
                parentNode = GetSubGroupNode(parentNode, info);
            }

            return parentNode;
        }

        #endregion

        #region Private Helper Methods

        private TreeListNode GetSubGroupNode(TreeListNode groupHeaderNode, ICdsTemplateCreationInfo info)
        {
            // Example: a group node with Id 0 and sub-group "S" give the key "0S".
            String subGroupId = String.Concat(groupHeaderNode.Id, info.SubGroupName);

            TreeListNode subGroupHeaderNode;
            if (!m_SubGroupHeaderNodes.TryGetValue(subGroupId, out subGroupHeaderNode))
            {
                subGroupHeaderNode = treTemplateTypes.AppendNode(new object[] { info.SubGroupName, String.Empty }, groupHeaderNode);

                m_SubGroupHeaderNodes.Add(subGroupId, subGroupHeaderNode);
            }

            return subGroupHeaderNode;
        }

        #endregion

        #region Private Helper Methods

        private TreeListNode GetGroupNode(ICdsTemplateCreationInfo info)
        {
            if (!m_GroupHeaderNodes.ContainsKey(info.GroupName))
            {
                // Group nodes are roots (null parent) and are created on first use, so group order
                // follows the first template seen in each group.
                m_GroupHeaderNodes.Add(info.GroupName,
                                       treTemplateTypes.AppendNode(new object[] { info.GroupName, info.GroupName }, null));
            }

            return m_GroupHeaderNodes[info.GroupName];
        }

        #endregion

        #region Private Helper Methods

        private void AddChildNode(ICdsTemplateCreationInfo info, TreeListNode parentNode)
        {
            // CreateBlankTemplate reads the Tag back, not the column value.
            var node = treTemplateTypes.AppendNode(new object[] { info.DisplayText, info }, parentNode);
            node.Tag = info;

            m_ActionNodes.Add(node);
        }

        #endregion

        #region Private Helper Methods

        private void PopulateTreeListNoFilter()
        {
            foreach (ICdsTemplateCreationInfo info in m_AvailableTemplates.OrderBy(x => x.SubGroupName.StartsWith("E")))
            {
                AddChildNode(info, GetParentNode(info));
            }
        }

        #endregion

        #region Private Helper Methods

        private void ClearNodeLists()
        {
            m_GroupHeaderNodes.Clear();
            m_SubGroupHeaderNodes.Clear();
            m_ActionNodes.Clear();
        }

        #endregion

        #region IViewInfoProvider Members

        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();

            // These key/value hints tell the hosting window its caption, a requested size of 435
            // by 505, and that it shows no maximise or minimise box.
            viewInfo.Add("info://caption", Properties.Resources.TemplateCreationViewCaption);

            viewInfo.Add("info://requestedSize", new Size(435, 505));

            viewInfo.Add("info://showMaximiseBox", false);
            viewInfo.Add("info://showMinimiseBox", false);

            return viewInfo;
        }

        #endregion

        #region Operations

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            DialogTitleBar.Title = Resources.TemplateCreationViewTitleBarTitle;
            DialogTitleBar.Description = Resources.TemplateCreationViewTitleBarDescription;

            // Puts focus in the search box so typing filters the tree at once.
            txtTreeViewSearch.Select();
        }

        private void OnCreateClick(object sender, EventArgs e)
        {
            CreateBlankTemplate();
        }

        private void CreateBlankTemplate()
        {
            TreeListNode activeNode = treTemplateTypes.FocusedNode;

            if (activeNode == null)
            {
                return;
            }

            // Header nodes carry no Tag, so when one is focused this cast yields null and nothing
            // is created.
            var templateInfo = activeNode.Tag as ICdsTemplateCreationInfo;

            if (templateInfo == null)
            {
                return;
            }

            Presenter.CreateNewBlankTemplateCommand.Execute(templateInfo);
        }

        #endregion

        #region Event Handlers

        private void OnNewBlankTemplateControlKeyDown(object sender, KeyEventArgs e)
        {
            // Keys the control has already handled are not acted on again.
            if (e.Handled)
            {
                return;
            }

            if (e.KeyCode != Keys.Return)
            {
                return;
            }

            CreateBlankTemplate();
        }

        #endregion

        private void OnTreeViewMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a double-click on a cell creates a template, so expand buttons and empty space
            // are ignored. The designer also turns off expand-on-double-click.
            var hitInfo = treTemplateTypes.CalcHitInfo(new Point(e.X, e.Y));

            if (hitInfo.HitInfoType == HitInfoType.Cell)
            {
                CreateBlankTemplate();
            }
        }

        private void OnTreeViewSearchTextChanged(object sender, EventArgs e)
        {
            // Rebuilds on every keystroke, which also moves focus to the first matching template.
            RebuildTreeList();
        }
    }
}
