// Written for the build: the account editor window CrmModule registers for IAccountEditorHostView; no file of the commit
// declares it. The account's pages (IAccountPagePresenter) are listed by group on the left and shown on the right; the buttons
// run the host presenter's commands.
namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
    using CYRETIX.Sequoia.Composite.WinForms.Views;
    using DevExpress.XtraEditors;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// Account editor window: a tree of pages grouped on the left, the selected page's view on the
    /// right, and buttons wired to the presenter's commands when Presenter is assigned. Closing
    /// notifications are forwarded to that presenter.
    /// </summary>
    public class AccountEditorHostView : BaseAsynchronousDataView, IAccountEditorHostView, INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider
    {
        private readonly TreeView tvPages;
        private readonly Panel pnlPage;
        private readonly Label lblAccountName;
        private readonly SimpleButton btnNew;
        private readonly SimpleButton btnSave;
        private readonly SimpleButton btnDelete;
        private readonly SimpleButton btnDeactivate;
        private readonly SimpleButton btnActivate;
        private readonly SimpleButton btnPrint;
        private IAccountEditorHostPresenter m_Presenter;

        public AccountEditorHostView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            // HideSelection is off so the current page stays highlighted when the tree loses
            // focus.
            tvPages = new TreeView { Dock = DockStyle.Left, Width = 200, HideSelection = false, Name = "tvPages" };
            pnlPage = new Panel { Dock = DockStyle.Fill, Name = "pnlPage" };
            lblAccountName = new Label { Dock = DockStyle.Top, Height = 24, Font = new Font(Font, FontStyle.Bold), Name = "lblAccountName" };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32, Name = "pnlButtons" };
            btnNew = AddButton(buttons, "New");
            btnSave = AddButton(buttons, "Save");
            btnDelete = AddButton(buttons, "Delete");
            btnDeactivate = AddButton(buttons, "Deactivate");
            btnActivate = AddButton(buttons, "Activate");
            btnPrint = AddButton(buttons, "Print");
            // Docking follows reverse add order: the button strip, added last, takes the top edge,
            // the name label sits under it, the tree takes the left and pnlPage, added first,
            // fills the rest.
            Controls.Add(pnlPage);
            Controls.Add(tvPages);
            Controls.Add(lblAccountName);
            Controls.Add(buttons);
            Size = new Size(900, 600);
            Name = "AccountEditorHostView";
            // Group nodes carry no Tag, so selecting one gives null and ShowPage leaves the
            // current page shown.
            tvPages.AfterSelect += (sender, e) => ShowPage(e.Node.Tag as IAccountPagePresenter);
        }

        public IAccountEditorHostPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                // BaseHostPresenter is null when the presenter is not an
                // IBaseAsynchronousDataViewPresenter; each assignment binds all six commands to
                // their buttons.
                BaseHostPresenter = value as IBaseAsynchronousDataViewPresenter;
                SimpleButtonClickCommandBinder.Bind(value.NewCommand, btnNew);
                SimpleButtonClickCommandBinder.Bind(value.SaveCommand, btnSave);
                SimpleButtonClickCommandBinder.Bind(value.DeleteCommand, btnDelete);
                SimpleButtonClickCommandBinder.Bind(value.DeactivateCommand, btnDeactivate);
                SimpleButtonClickCommandBinder.Bind(value.ActivateCommand, btnActivate);
                SimpleButtonClickCommandBinder.Bind(value.PrintCommand, btnPrint);
            }
        }

        public bool ShowInDialog { get; set; }

        public void SetBindingSource(BindingSource bindingSource)
        {
            // Clearing first stops repeated calls from adding a second Text binding, which
            // DataBindings rejects.
            lblAccountName.DataBindings.Clear();
            lblAccountName.DataBindings.Add("Text", bindingSource, "Name", true);
        }

        /// <summary>
        /// Hides the inherited Validate and reports whether every child control validated.
        /// </summary>
        public new bool Validate()
        {
            return ValidateChildren();
        }

        public void SetActivationButtonState(bool isActive)
        {
            // Only one of the two buttons is ever visible.
            btnDeactivate.Visible = isActive;
            btnActivate.Visible = !isActive;
        }

        public void NavigateToNode(string nodeName)
        {
            // Searches only page nodes under the groups, matching the Name that AddNodes set to
            // page.Name; no match leaves the selection as it was.
            var node = tvPages.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).FirstOrDefault(n => n.Name == nodeName);
            if (node != null)
                tvPages.SelectedNode = node;
        }

        public void AddNodes(IAccountPagePresenter[] pages)
        {
            tvPages.Nodes.Clear();
            // Groups are ordered by their smallest GroupOrder: group A with orders 3 and 1 (min 1)
            // comes before group B with 2; a null GroupName shows as empty text.
            foreach (var group in pages.GroupBy(p => p.GroupName).OrderBy(g => g.Min(p => p.GroupOrder)))
            {
                var groupNode = tvPages.Nodes.Add(group.Key ?? string.Empty);
                foreach (var page in group)
                {
                    var node = groupNode.Nodes.Add(page.Name, page.Name);
                    node.Tag = page;
                }
                groupNode.Expand();
            }
            // Shows the first page in the array, which need not be the first in tree order,
            // without selecting its node.
            if (pages.Length > 0)
                ShowPage(pages[0]);
        }

        public void HostClosing(ref bool cancel)
        {
            m_Presenter.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            m_Presenter.HostClosed();
        }

        public IViewInfo GetViewInfo()
        {
            IViewInfo viewInfo = new ViewInfo();
            // The caption falls back to Account while the bound name is empty.
            viewInfo.Add("info://caption", string.IsNullOrEmpty(lblAccountName.Text) ? "Account" : lblAccountName.Text);
            viewInfo.Add("info://requestedSize", new Size(900, 600));
            return viewInfo;
        }

        private void ShowPage(IAccountPagePresenter page)
        {
            if (page == null)
                return;
            // Removing the previous view first keeps only one page in the panel.
            pnlPage.Controls.Clear();
            page.View.Dock = DockStyle.Fill;
            pnlPage.Controls.Add(page.View);
        }

        private static SimpleButton AddButton(FlowLayoutPanel buttons, string caption)
        {
            var button = new SimpleButton { Text = caption, Width = 90 };
            buttons.Controls.Add(button);
            return button;
        }
    }
}
