// Written for the build: the "Client Relationships" page of the account editor that CrmModule registers (IAccountPagePresenter,
// IAccountRelationshipListPresenter); no file of the commit declares it. Written as the other pages are (AccountNotesListPresenter):
// the account's relationships in a toolbar grid, with new / open / delete through the relationship editor.
namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Client.Crm.AccountParty;
    using CYRETIX.Sequoia.Client.Crm.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using FensaFen.Persistence;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// Lists one account's relationships in a toolbar grid and opens the relationship editor to add
    /// or change them, or deletes them after a prompt. It keeps no pending changes of its own:
    /// IsDirty is false, Save returns true and CanSave yields no failures.
    /// </summary>
    public class AccountRelationshipListPresenter : IAccountRelationshipListPresenter, IBaseAsynchronousDataViewPresenter
    {
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly IAccountRelationshipListView m_View;

        /// <summary>
        /// The view is given this presenter first. The grid is then resolved, built with the
        /// relationship grid builder and given its menu items and double click. It is handed to the
        /// view last, so it is fully wired before it is shown.
        /// </summary>
        public AccountRelationshipListPresenter(IUnityContainer container, IMessageBoxService messageBoxService, IDelegateCommandFactory commandFactory,
            IAccountRelationshipListView view)
        {
            Container = container;
            MessageBoxService = messageBoxService;
            m_CommandFactory = commandFactory;
            m_View = view;
            m_View.SetPresenter(this);
            // Each command is created from its handler and an action URI. The handlers ignore the
            // object argument they receive.
            NewRelationshipCommand = m_CommandFactory.CreateDelegateCommand<object>(NewRelationshipCommandHandler, "action://crm/accountEditor/relationship/create");
            OpenRelationshipCommand = m_CommandFactory.CreateDelegateCommand<object>(OpenRelationshipCommandHandler, "action://crm/accountEditor/relationship/open");
            DeleteRelationshipCommand = m_CommandFactory.CreateDelegateCommand<object>(DeleteRelationshipCommandHandler, "action://crm/accountEditor/relationship/delete");

            ListPresenter = Container.Resolve<IToolbarGridPresenter<AccountRelationship>>();
            ListPresenter.BuildGrid(GridBuilderNames.RelationshipGridBuilderName);
            ListPresenter.AddContextMenuItem(Resources.AccountRelationshipListNewContextMenuCaption, Resources.crmAddImage, 0, NewRelationshipCommand);
            ListPresenter.AddContextMenuItem(Resources.AccountRelationshipListOpenContextMenuCaption, Resources.crmEditImage, 10, OpenRelationshipCommand);
            ListPresenter.AddContextMenuItem(Resources.AccountRelationshipListDeleteContextMenuCaption, Resources.crmDeleteImage, 20, DeleteRelationshipCommand);
            // A double click runs the same handler as Open, so it also does nothing unless exactly
            // one row is selected.
            ListPresenter.DoubleClickCommand = OpenRelationshipCommand;
            m_View.SetView(ListPresenter.View);
        }

        /// <summary>
        /// This must be set before SetAccount, because Refresh fetches through it. It is also
        /// passed to every relationship editor the page creates.
        /// </summary>
        public IPersistenceController PersistenceController { get; set; }
        public int Position { get { return 500; } }
        public int GroupOrder { get { return 0; } }
        public string GroupName { get { return Resources.AccountGroupName; } }
        public string Name { get { return Resources.AccountRelationshipNodeName; } }
        /// <summary>
        /// The cast goes through object so that the view interface can be returned as a Control. It
        /// throws InvalidCastException if the view is not a Control.
        /// </summary>
        public Control View { get { return (Control)(object)m_View; } }
        public bool IsDirty { get { return false; } }
        public Account AccountToManage { get; private set; }
        public ICommand NewRelationshipCommand { get; private set; }
        public ICommand DeleteRelationshipCommand { get; private set; }
        public ICommand OpenRelationshipCommand { get; private set; }
        public ICommand RetryCommand { get; private set; }
        public IToolbarGridPresenter<AccountRelationship> ListPresenter { get; private set; }
        protected IUnityContainer Container { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }

        /// <summary>
        /// Only the first non-null account is kept. Any later call is ignored, even with a
        /// different account, so the grid stays on the first account.
        /// </summary>
        public void SetAccount(Account accountRecordToDisplay)
        {
            if (AccountToManage != null)
                return;
            AccountToManage = accountRecordToDisplay;
            Refresh();
        }

        public void HostClosed()
        {
            // The grid is told about the close only once an account has been set.
            if (AccountToManage != null)
                ListPresenter.HostClosed();
        }

        public bool Save()
        {
            return true;
        }

        public IEnumerable<IFailedValidationResult> CanSave()
        {
            yield break;
        }

        /// <summary>
        /// This rereads every relationship of the account through the persistence controller and
        /// replaces the grid's data source with a new BindingSource. The empty data member binds
        /// the fetched list itself.
        /// </summary>
        private void Refresh()
        {
            var relationships = PersistenceController.FetchEntities<AccountRelationship>(AccountQueries.GetAccountRelationshipsQuery(AccountToManage));
            ListPresenter.DataSource = new BindingSource(relationships, string.Empty);
        }

        /// <summary>
        /// Each editor shares this page's persistence controller. It also refreshes the grid when
        /// it reports an added relationship.
        /// </summary>
        private IAccountRelationshipEditorPresenter CreateEditor()
        {
            var editor = Container.Resolve<IAccountRelationshipEditorPresenter>();
            editor.PersistenceController = PersistenceController;
            editor.AccountRelationshipAdded += (sender, e) => Refresh();
            return editor;
        }

        private void NewRelationshipCommandHandler(object obj)
        {
            // Refresh runs after the dialog returns, whatever the dialog's result. So the grid
            // also shows changes that raised no AccountRelationshipAdded event, and an added
            // relationship can cause two refreshes.
            CreateEditor().ShowNewAccountRelationshipDialog(AccountToManage);
            Refresh();
        }

        private void OpenRelationshipCommandHandler(object obj)
        {
            var selected = ListPresenter.SelectedRows;
            // With no rows or several rows selected, no editor opens.
            if (selected.Count != 1)
                return;
            CreateEditor().ShowExistingAccountRelationshipDialog(AccountToManage, selected[0]);
            Refresh();
        }

        private void DeleteRelationshipCommandHandler(object obj)
        {
            var selected = ListPresenter.SelectedRows;
            // All selected rows are deleted after a single prompt.
            if (selected.Count == 0)
                return;
            if (MessageBoxService.PromptDelete(Resources.AccountRelationshipDeletePrompt) != PromptDeleteResult.Delete)
                return;
            // Both lists are copied from the selection before any Delete call. The loop and the
            // save then work from fixed lists even if deleting changes what SelectedRows holds.
            IList<Entity> entitiesToDelete = selected.Cast<Entity>().ToList();
            foreach (var relationship in selected.ToList())
                relationship.Delete();
            // Delete only marks each relationship. The deletions are stored when the same entities
            // are passed to SaveChanges, and the grid is then reloaded.
            PersistenceController.SaveChanges(entitiesToDelete);
            Refresh();
        }
    }
}
