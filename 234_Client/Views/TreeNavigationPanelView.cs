/*
 * A WinForms control that draws navigation folders in a DevExpress tree list and reports focus
 * changes and right-clicks to its presenter. Each tree node holds its caption and Id in the
 * NodeCaption and NodeId columns, and its folder object in Tag. RefreshNode, AddNode and
 * DeleteNode find nodes by the NodeId value, while SelectedNode and the focus binding read Tag. A
 * busy picture is shown until UpdateNodeList removes it; if loading fails, ShowError reuses that
 * picture for an error image and hides the tree.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.CommandBinders;
using CYRETIX.Sequoia.Client.Interface.Navigation;
using CYRETIX.Sequoia.Client.Interface.Services;
using Microsoft.Practices.Composite;
using CYRETIX.Sequoia.Client.Interface.Views;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using CYRETIX.Sequoia.Client.Navigation.Properties;

namespace CYRETIX.Sequoia.Client.Navigation.Views
{
    public partial class TreeNavigationPanelView : UserControl, ITreeNavigationPanelView, IActiveAware, IViewInfoProvider
    {
        private IResourceService m_ResourceService;
        private bool m_IsActive;
        private ITreeNavigationPanelPresenter m_Presenter;

        /// <summary>
        /// Setting this binds the tree's focus change to the presenter's FolderChangedCommand,
        /// passing FocusedNode.Tag, so the presenter's commands must already exist.
        /// </summary>
        public ITreeNavigationPanelPresenter Presenter
        {
            protected get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                OnPresenterChanged();
            }
        }

        #region INonRootView Implementation
        public bool IsActive
        {
            get { return m_IsActive; }
            // Raises IsActiveChanged on every assignment, even when the value has not changed.
            set
            {
                m_IsActive = value;
                OnIsActiveChanged();
            }
        }

        public event EventHandler IsActiveChanged;

        protected virtual void OnIsActiveChanged()
        {
            if (IsActiveChanged != null)
                IsActiveChanged(this, EventArgs.Empty);
        }
        #endregion

        public INavigationFolderNode SelectedNode
        {
            // Returns null when no node has focus, or when the focused node's Tag is not an
            // INavigationFolderNode.
            get
            {
                if (tlvApplicationNavigation.FocusedNode == null) return null;
                return tlvApplicationNavigation.FocusedNode.Tag as INavigationFolderNode;
            }
        }

        public TreeNavigationPanelView(IResourceService resourceService)
        {
            InitializeComponent();

            TabStop = false; // No tabstop thanks

            m_ResourceService = resourceService;
        }

        #region Methods
        public void SetCaption(string caption)
        {
            Text = caption;
        }

        /// <summary>
        /// Appends to the existing nodes without clearing them, then disposes the busy picture.
        /// Because picBusyImage becomes null, this must run at most once and never before
        /// ShowError.
        /// </summary>
        public void UpdateNodeList(IEnumerable<INavigationFolderNode> navigationNodes)
        {
            AddTreeNodes(navigationNodes);
            RemoveBusyAnimation();
        }

        public void RefreshNode(INavigationFolderNode navigationFolderNode)
        {
            // If the Id is not in the tree, nothing happens, including no command execution.
            TreeListNode treeListNode = tlvApplicationNavigation.FindNodeByFieldValue("NodeId", navigationFolderNode.Id);

            if (treeListNode != null)
            {
                treeListNode.Tag = navigationFolderNode;
                treeListNode.SetValue("NodeCaption", navigationFolderNode.Caption);
                Presenter.FolderChangedCommand.Execute(navigationFolderNode);
            }
        }

        public void AddNode(INavigationFolderNode navigationFolderNode)
        {
            // Adds the node only if its parent is already in the tree; otherwise the call does
            // nothing. No image index is set here, and focusing the new node makes it the selected
            // node.
            TreeListNode parentNode = tlvApplicationNavigation.FindNodeByFieldValue("NodeId", navigationFolderNode.ParentID);
            if (parentNode != null)
            {
                TreeListNode newNode = tlvApplicationNavigation.AppendNode(new object[] { navigationFolderNode.Caption, navigationFolderNode.Id }, parentNode);
                newNode.Tag = navigationFolderNode;
                tlvApplicationNavigation.SetFocusedNode(newNode);
            }
        }

        public void DeleteNode(Guid nodeId)
        {
            TreeListNode treeListNode = tlvApplicationNavigation.FindNodeByFieldValue("NodeId", nodeId);
            if (treeListNode != null)
                tlvApplicationNavigation.DeleteNode(treeListNode);
        }

        private void AddTreeNodes(IEnumerable<INavigationFolderNode> navigationNodes)
        {
            // Top-level nodes keep their input order; only children are ordered by Position. For
            // example, A (top), B (parent A, Position 2) and C (parent A, Position 1) give A with
            // children C, then B.
            IList<INavigationFolderNode> nodesList = navigationNodes.OrderBy(node => node.Position).ToList();

            IEnumerable<INavigationFolderNode> topLevelNodes = navigationNodes.Where(topNode => topNode.ParentID == null);

            foreach (INavigationFolderNode topLevelNode in topLevelNodes)
            {
                var parentNode = tlvApplicationNavigation.AppendNode(new object[] { topLevelNode.Caption, topLevelNode.Id }, null);
                parentNode.Tag = topLevelNode;
                parentNode.ImageIndex = GetImageIndex(topLevelNode.IconUri);
                AddChildNodes(nodesList, parentNode);
            }

            tlvApplicationNavigation.ExpandAll();
        }

        private void AddChildNodes(IList<INavigationFolderNode> nodesList, TreeListNode parentNode)
        {
            // The first level of children comes from the full list, filtered by the parent's Id.
            // Deeper levels come from GetSubFolders and pass through the same Id filter and
            // Position sort.
            foreach (INavigationFolderNode childNode in nodesList.Where(childNode => childNode.ParentID == ((INavigationFolderNode)parentNode.Tag).Id).OrderBy(childNode => childNode.Position).ToList())
            {
                var newChildNode = tlvApplicationNavigation.AppendNode(new object[] { childNode.Caption, childNode.Id }, parentNode);
                newChildNode.ImageIndex = GetImageIndex(childNode.IconUri);
                newChildNode.Tag = childNode;

                IEnumerable<INavigationFolderNode> grandkids = childNode.GetSubFolders();

                if (grandkids.Count() > 0)
                {
                    AddChildNodes(grandkids.ToList(), newChildNode);
                }
            }
        }

        private void RemoveBusyAnimation()
        {
            picBusyImage.Hide();
            Controls.Remove(picBusyImage);
            picBusyImage.Dispose();
            picBusyImage = null;
        }

        /// <summary>
        /// Images are cached in imageList under their URI, so each icon is loaded only once. A null
        /// URI or a missing image gives -1.
        /// </summary>
        private int GetImageIndex(string iconUri)
        {
            if (iconUri == null)
                return -1;

            if (imageList.Images.ContainsKey(iconUri))
                return imageList.Images.IndexOfKey(iconUri);

            Image image = m_ResourceService.GetImage(iconUri);
            if (image == null)
                return -1;

            // The first image fixes ImageSize for the whole list. A 24x24 first icon, for example,
            // makes every later icon display at 24x24.
            if (imageList.Images.Count == 0)
                imageList.ImageSize = image.Size;

            imageList.Images.Add(iconUri, image);
            return imageList.Images.IndexOfKey(iconUri);
        }

        public void ShowError(Exception error)
        {
            // Needs picBusyImage, so this works only while UpdateNodeList has not yet removed it.
            picBusyImage.Image = m_ResourceService.GetImage("res://Error64x64");

            SuspendLayout();
            tlvApplicationNavigation.Visible = false;

            var lblErrTitle = new Label();
            var lblErrMessage = new Label();
            var lblClickable = new LinkLabel();


            lblErrTitle.Left = 0;
            lblErrTitle.Width = Width;
            lblErrTitle.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblErrTitle.Height = 50;
            lblErrTitle.Text = "Unable display this panel.";
            lblErrTitle.TextAlign = ContentAlignment.TopCenter;
            lblErrTitle.Font = new Font("Trebuchet MS", 12.0f);
            lblErrTitle.ForeColor = Color.FromArgb(68, 101, 162);
            // Labels are stacked below the picture. With the picture at Top 64 and Height 64, the
            // title sits at 138 and the message at 138 + 50 + 10 = 198.
            lblErrTitle.Top = picBusyImage.Top + picBusyImage.Height + 10;

            lblErrMessage.Left = 0;
            lblErrMessage.Width = Width;
            lblErrMessage.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblErrMessage.Text = error.Message;
            lblErrMessage.Top = lblErrTitle.Top + lblErrTitle.Height + 10;
            lblErrMessage.TextAlign = ContentAlignment.TopCenter;
            lblErrMessage.ForeColor = Color.FromArgb(126, 126, 126);

            lblClickable.Left = 0;
            lblClickable.Width = Width;
            lblClickable.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblClickable.Top = lblErrMessage.Top + lblErrMessage.Height + 15;
            lblClickable.TextAlign = ContentAlignment.TopCenter;
            lblClickable.Text = "Reload";

            Controls.AddRange(new Label[] { lblErrTitle, lblErrMessage, lblClickable });
            ResumeLayout();

        }

        #region Events
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            var tree = sender as TreeList;
            if (tree != null)
                if ((e.Button == System.Windows.Forms.MouseButtons.Right) && (Control.ModifierKeys == System.Windows.Forms.Keys.None) && (tree.State == TreeListState.Regular))
                {
                    // MousePosition is in screen coordinates, so it is converted to client
                    // coordinates for the hit test.
                    Point p = tree.PointToClient(MousePosition);
                    TreeListHitInfo info = tree.CalcHitInfo(p);
                    if (info.HitInfoType == HitInfoType.Cell)
                    {
                        // Focus moves to the clicked node before the menu opens, so the menu acts
                        // on that node. The popup receives screen coordinates.
                        tree.FocusedNode = info.Node;
                        Presenter.ShowContextMenuCommand.Execute(Control.MousePosition);
                    }
                }
        }
        #endregion

        #region IViewInfoProvider
        public IViewInfo GetViewInfo()
        {
            IViewInfo viewInfo = new ViewInfo();
            viewInfo.Add("info://caption", Text);
            return viewInfo;
        }
        #endregion
        #endregion

        #region Presenter Event Handlers
        void OnPresenterChanged()
        {
            // Passes the focused node's Tag as the command argument each time the focused node
            // changes.
            XtraTreeViewFocusedNodeChangedCommandBinder.Bind<object>(Presenter.FolderChangedCommand, tlvApplicationNavigation, (t => t.FocusedNode.Tag));
        }
        #endregion
    }
}
