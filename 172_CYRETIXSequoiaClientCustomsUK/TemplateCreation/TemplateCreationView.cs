/*
 * Shows the available template-creation entries in a tree, grouped under a group header and an
 * optional subgroup header, and passes the focused entry to the presenter's create command.
 * SetAvailableTemplates stores the list, and each change to the search text rebuilds the whole
 * tree from it, filtered by a prefix of the display text. Enter in the search box or the tree, the
 * Create button, or a double-click on a tree cell all go through CreateBlankTemplate. The three
 * node caches are shared by one rebuild and are cleared at the start of the next.
 * SetAvailableTemplates must run before the search text changes, because the rebuild iterates the
 * stored list, and Presenter must be set before any create action.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace CYRETIX.Sequoia.Client.Customs.UK.TemplateCreation
{
    public partial class TemplateCreationView : UserControl, IViewInfoProvider, ITemplateCreationView
    {
        #region Fields
        /// <summary>
        /// Holds one leaf node per shown template, in append order. The first one becomes the
        /// focused node after a rebuild.
        /// </summary>
        private List<TreeListNode> m_ActionNodes = new List<TreeListNode>();

        /// <summary>
        /// Maps each group name to its top-level header, so templates that share a group share one
        /// header within a rebuild.
        /// </summary>
        private Dictionary<string, TreeListNode> m_groupHeaderNodes = new Dictionary<string, TreeListNode>();
        /// <summary>
        /// The key is the parent header's node Id followed by the subgroup name. For example,
        /// header Id 3 and subgroup "Air" give "3Air", so the same subgroup name under two groups
        /// gets two headers.
        /// </summary>
        private Dictionary<string, TreeListNode> m_subGroupHeaderNodes = new Dictionary<string, TreeListNode>();
        private IList<ITemplateCreationInfo> m_AvailableTemplates;
        #endregion

        #region Properties
        public ITemplateCreationPresenter Presenter { get; set; }
        #endregion

        #region Construction
        public TemplateCreationView()
        {
            InitializeComponent();
        }
        #endregion

        #region Public methods
        public void SetAvailableTemplates(IList<ITemplateCreationInfo> availableTemplates)
        {
            m_AvailableTemplates = availableTemplates;
            RebuildTreeList();
        }

        public IViewInfo GetViewInfo()
        {
            ViewInfo info = new ViewInfo();
            info.Add("info://caption", Resources.TemplateCreationViewCaption);
            info.Add("info://requestedSize", new Size(435, 505));
            info.Add("info://showMaximiseBox", false);
            info.Add("info://showMinimiseBox", false);
            return info;
        }
        #endregion

        #region Events
        /// <summary>
        /// Replaces the placeholder title texts with resource strings. It then focuses the search
        /// box, so typing filters straight away.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            DialogTitleBar.Title = Resources.TemplateCreationViewTitleBarTitle;
            DialogTitleBar.Description = Resources.TemplateCreationViewTitleBarDescription;
            txtTreeViewSearch.Select();
        }
        #endregion

        #region Events implementation
        private void OnTreeViewSearchTextChanged(object sender, EventArgs e)
        {
            RebuildTreeList();
        }

        /// <summary>
        /// The search box and the tree share this handler, so Enter in either one creates from the
        /// focused tree node. Keys that another handler has already handled are ignored.
        /// </summary>
        private void OnNewBlankTemplateControlKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled)
                return;

            if (e.KeyCode == Keys.Enter)
            {
                CreateBlankTemplate();
            }
        }

        private void OnCreateClick(object sender, EventArgs e)
        {
            CreateBlankTemplate();
        }

        /// <summary>
        /// Only a double-click that lands on a cell creates a template. Every other hit area does
        /// nothing.
        /// </summary>
        private void OnTreeViewMouseDoubleClick(object sender, MouseEventArgs e)
        {
            var hInfo = treTemplateTypes.CalcHitInfo(new Point(e.X, e.Y));
            if (hInfo.HitInfoType == HitInfoType.Cell)
            {
                CreateBlankTemplate();
            }
        }
        #endregion

        #region Private methodes

        /// <summary>
        /// Header nodes carry no Tag, so this does nothing when a group or subgroup header is
        /// focused.
        /// </summary>
        private void CreateBlankTemplate()
        {
            var focusedNode = treTemplateTypes.FocusedNode;
            if (focusedNode == null)
                return;

            var info = focusedNode.Tag as ITemplateCreationInfo;
            if (info == null)
                return;

            Presenter.CreateNewBlankTemplateCommand.Execute(info);
        }

        /// <summary>
        /// The node caches are cleared together with the nodes because they point at nodes that are
        /// about to be removed. Focusing the first leaf lets Enter pressed right after typing pick
        /// the first match.
        /// </summary>
        private void RebuildTreeList()
        {
            treTemplateTypes.BeginUnboundLoad();
            ClearNodeLists();
            treTemplateTypes.ClearNodes();
            PopulateTreeList();
            if (m_ActionNodes.Count > 0)
                treTemplateTypes.FocusedNode = m_ActionNodes[0];
            treTemplateTypes.ExpandAll();
            treTemplateTypes.EndUnboundLoad();

        }

        private void ClearNodeLists()
        {
            m_groupHeaderNodes.Clear();
            m_subGroupHeaderNodes.Clear();
            m_ActionNodes.Clear();
        }

        private void PopulateTreeList()
        {
            // Text made only of spaces takes the filter path, where trimming gives "", and
            // StartsWith("") matches every template.
            if (string.IsNullOrEmpty(txtTreeViewSearch.Text))
            {
                PopulateTreeListNoFilter();
                return;
            }
            PopulateTreeListAndFilter();
        }


        /// <summary>
        /// Does a case-insensitive prefix match, for example " air" becomes "AIR", which matches
        /// "Air freight" but not "Fair". Headers are created only for groups that have a match.
        /// </summary>
        private void PopulateTreeListAndFilter()
        {
            foreach (ITemplateCreationInfo info in m_AvailableTemplates)
            {
                if (info.DisplayText.ToUpper().StartsWith(txtTreeViewSearch.Text.ToUpper().Trim()))
                {
                    AddChildNode(info, GetParentNode(info));
                }
            }
        }

        private void PopulateTreeListNoFilter()
        {
            foreach (ITemplateCreationInfo info in m_AvailableTemplates)
            {
                AddChildNode(info, GetParentNode(info));
            }
        }

        private void AddChildNode(ITemplateCreationInfo info, TreeListNode parentNode)
        {
            // The Tag carries the info that CreateBlankTemplate reads back.
            var node = treTemplateTypes.AppendNode(new object[] { info.DisplayText, info }, parentNode);
            node.Tag = info;
            m_ActionNodes.Add(node);
        }

        private TreeListNode GetParentNode(ITemplateCreationInfo info)
        {
            TreeListNode retVal = GetGroupNode(info);

            // A template with no subgroup hangs directly under its group header.
            if (!string.IsNullOrEmpty(info.SubGroupName))
            {
                retVal = GetSubGroupNode(retVal, info);
            }

            return retVal;
        }

        private TreeListNode GetSubGroupNode(TreeListNode groupHeaderNode, ITemplateCreationInfo info)
        {
            TreeListNode retVal;
            string key = groupHeaderNode.Id + info.SubGroupName;
            if (!m_subGroupHeaderNodes.TryGetValue(key, out retVal))
            {
                retVal = treTemplateTypes.AppendNode(new object[] { info.SubGroupName, string.Empty }, groupHeaderNode);
                m_subGroupHeaderNodes.Add(key, retVal);
            }

            return retVal;
        }

        private TreeListNode GetGroupNode(ITemplateCreationInfo info)
        {
            // A null GroupName throws here, because a Dictionary rejects null keys.
            if (!m_groupHeaderNodes.ContainsKey(info.GroupName))
            {
                m_groupHeaderNodes.Add(info.GroupName,
                                       treTemplateTypes.AppendNode(new object[] { info.GroupName, info.GroupName }, null));
            }

            return m_groupHeaderNodes[info.GroupName];
        }
        #endregion

    }
}
