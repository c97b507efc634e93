/*
 * Shows the errors reported for one declaration. It displays the MRN in a read-only box with a
 * copy button, a list bound to the errors binding source, and a second tree that groups the
 * additional information of the currently selected error under one header per identifier.
 * SetBindingSource must run before the tree can be built, since building reads m_ViewObject.
 * SetPresenter must run before any button or label click, since those handlers call m_Presenter.
 * Whenever the binding source's current error changes, the tree is rebuilt from scratch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.DeclarationErrorEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using DevExpress.XtraTreeList.Nodes;

namespace CYRETIX.Sequoia.Client.Customs.CDS.DeclarationErrorEditor
{
    public partial class DeclarationErrorView : UserControl, IDeclarationErrorView, INotifyWindowClosed
    {
        /// <summary>
        /// Maps each additional-info identifier to its top-level header node, so groups that share
        /// an identifier go under one header. It is cleared on every rebuild.
        /// </summary>
        private readonly Dictionary<string, TreeListNode> m_GroupHeaderNodes = new Dictionary<string, TreeListNode>();
        private IDeclarationErrorPresenter m_Presenter;
        private DeclarationErrorsParentViewObject m_ViewObject;
        private const string HyperLink = "https://help.vendor.example/en/user-guides/declarations/cds-errors/";

        public DeclarationErrorView()
        {
            InitializeComponent();
        }

        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo
            {
                { "info://viewTypeName", "view://cdsDeclarationErrorView" },
                { "info://caption", Resources.CdsDeclarationErrorsViewCaption },
                { "info://requestedSize", new Size(777, 658) },
                { "info://minimumSize", new Size(777, 658) },
                { "info://showMaximiseBox", true },
                { "info://showMinimiseBox", true },
                { "info://showInTaskBar", true }
            };

            return viewInfo;
        }

        // Set all the view object references held by the view here.
        public void SetBindingSource(DeclarationErrorsParentViewObject viewObject)
        {
            m_ViewObject = viewObject;

            // This is the Movement Reference Number (MRN) at the top of the grid.
            txtMrn.Text = m_ViewObject.MovementReferenceNumber;

            var errorBindingSource = viewObject.ErrorsBindingSource;

            treErrorMessages.DataSource = errorBindingSource;

            // Removing before adding keeps a single subscription if SetBindingSource is called
            // again with the same source, so one change of current item rebuilds the tree once.
            errorBindingSource.CurrentChanged -= GridAndTreeViewBindingChangedHandler;
            errorBindingSource.CurrentChanged += GridAndTreeViewBindingChangedHandler;

            // Builds the tree at once for the error that is current at bind time; later rebuilds
            // come only from CurrentChanged.
            BuildTreeListView();
        }

        public void SetPresenter(IDeclarationErrorPresenter presenter)
        {
            m_Presenter = presenter;
        }

        private void GridAndTreeViewBindingChangedHandler(object sender, EventArgs e)
        {
            BuildTreeListView();
        }

        private void BuildTreeListView()
        {
            // Locking defers node reloads until UnlockReloadNodes, so clearing and repopulating
            // show as one update.
            treAdditionInfoGroups.LockReloadNodes();

            // Must be cleared together with ClearNodes; otherwise GetAdditionalInfoGroupNode would
            // return header nodes that are no longer in the tree.
            ClearNodeListsDictionary();
            treAdditionInfoGroups.ClearNodes();

            PopulateAdditionalInfoTreeList();
            treAdditionInfoGroups.ExpandAll();
            treAdditionInfoGroups.UnlockReloadNodes();
        }

        private void PopulateAdditionalInfoTreeList()
        {
            var errorBindingSource = m_ViewObject.ErrorsBindingSource;
            // Assumes every item in the errors source is a DeclarationErrorViewObject.
            var currentErrorViewObject = (DeclarationErrorViewObject)errorBindingSource.Current;

            foreach (var additionalInfoGroup in currentErrorViewObject.AdditionalInformation)
            {
                // For groups with identifiers A, B, A there are two headers, and the texts of both
                // A groups sit under the first header in order.
                AddChildNode(additionalInfoGroup.AdditionalInformation, GetParentNode(additionalInfoGroup));
            }
        }

        private void AddChildNode(IList<string> additionalInformationTextToDisplay, TreeListNode parentNode)
        {
            // Add nodes on to the parent node.
            foreach (var infoText in additionalInformationTextToDisplay)
            {
                // The one-value array fills the first column, colActions; the tag keeps the raw
                // text on the node.
                var node = treAdditionInfoGroups.AppendNode(new object[] { infoText }, parentNode);
                node.Tag = infoText;
            }
        }

        private TreeListNode GetParentNode(CdsErrorAddInformationViewObject additionalInfoGroup)
        {
            return GetAdditionalInfoGroupNode(additionalInfoGroup);
        }

        private TreeListNode GetAdditionalInfoGroupNode(CdsErrorAddInformationViewObject additionalInfoGroup)
        {
            if (!m_GroupHeaderNodes.ContainsKey(additionalInfoGroup.AdditionalInfoIdentifier))
            {
                // Headers are appended at the root (null parent) in the order their identifiers
                // are first met.
                m_GroupHeaderNodes.Add(additionalInfoGroup.AdditionalInfoIdentifier, treAdditionInfoGroups.AppendNode(new object[] { additionalInfoGroup.AdditionalInfoIdentifier }, null));
            }
            
            return m_GroupHeaderNodes[additionalInfoGroup.AdditionalInfoIdentifier];
        }

        private void ClearNodeListsDictionary()
        {
            m_GroupHeaderNodes.Clear();
        }

        private void BtnClick(object sender, EventArgs e)
        {
            m_Presenter.CloseViewCommand.Execute(null);
            // Unsubscribes after asking the presenter to close, so a later change of current item
            // does not rebuild this view's tree.
            m_ViewObject.ErrorsBindingSource.CurrentChanged -= GridAndTreeViewBindingChangedHandler;
        }

        public void HostClosed()
        {
            m_Presenter.HostClosed();
        }

        private void BtnCopyClick(object sender, EventArgs e)
        {
            Clipboard.SetText(txtMrn.Text);    
        }

        private void OnBtnErrorGuidanceClick(object sender, EventArgs e)
        {
            // The icon and the more-information label run the same presenter command.
            m_Presenter.ShowErrorGuidanceInformationCommand.Execute(null);
        }

        private void OnMoreInformationLabelClick(object sender, EventArgs e)
        {
            m_Presenter.ShowErrorGuidanceInformationCommand.Execute(null);
        }

        private void OnErrorGuidanceClick(object sender, EventArgs e)
        {
            // Opens the fixed guidance address with the system's default handler, without going
            // through the presenter.
            System.Diagnostics.Process.Start(HyperLink);
        }
    }
}
