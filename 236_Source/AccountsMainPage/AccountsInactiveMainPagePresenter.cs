/*
 * Specialises the accounts main page presenter for the inactive-accounts list. It adds an activate
 * command and a context menu that offers it alongside open. The base constructor receives every
 * dependency unchanged. The CreateCommands override extends the base commands, and the handler
 * reactivates the account of the single selected row through the inherited PersistenceController.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Crm.AccountsMainPage
{
    internal class AccountsInactiveMainPagePresenter : AccountsMainPagePresenter, IAccountsInactiveMainPagePresenter
    {
        public ICommand ActivateAccountCommand { get; private set; }

        /// <summary>
        /// Passes every dependency to the base presenter unchanged and adds no state of its own.
        /// </summary>
        public AccountsInactiveMainPagePresenter(
            ISplitViewControl<IAccountsMainPagePresenter> view,
            IAccountsSummaryPresenter summaryPresenter,
            IGridPresenter<CrmListViewObject> listPresenter,
            IPersistenceControllerService persistenceControllerService,
            IEventAggregator eventAggregator,
            IUnityContainer container,
            IMessageBoxService messageBoxService,
            IXmlSerialization xmlSerialization,
            IBindingSourceManagerFactory
                bindingSourceManagerFactory,
            ILiveListBindingSourceManagerBehaviour
                <ICrmListItem, CrmListViewObject>
                liveListBindingManagerBehaviour)
            : base(
                view,
                summaryPresenter,
                listPresenter,
                persistenceControllerService,
                eventAggregator,
                container,
                messageBoxService,
                xmlSerialization,
                bindingSourceManagerFactory,
                liveListBindingManagerBehaviour)
        {
        }

        protected override void CreateCommands()
        {
            // Calls the base version first so its commands, such as OpenAccountCommand, are
            // created as well.
            base.CreateCommands();

            var delegateCommandFactory = Container.Resolve<IDelegateCommandFactory>();

            ActivateAccountCommand = delegateCommandFactory.CreateDelegateCommand<object>(
                ActivateAccountCommandHandler,
                "action://crm/accountEditor/activateAccount");
        }

        private void ActivateAccountCommandHandler(object obj)
        {
            // Acts only on a selection of exactly one item; no selection, several items or a
            // non-enumerable argument do nothing.
            if (!(obj is IEnumerable<object>) || (obj as IEnumerable<object>).Count() != 1)
            {
                return;
            }

            // The item is taken to be a CrmListViewObject whose AccountId gives the key; index 0
            // assumes the account is found.
            var listViewItem = (obj as IEnumerable<object>).FirstOrDefault() as CrmListViewObject;
            var account = PersistenceController.FetchEntities<Account>(
                new PrimaryKeyList(new PrimaryKey(typeof (Account), listViewItem.AccountId)))[0];

            // Pending changes in the shared controller are discarded first, so SaveChanges writes
            // only the activation. Unlike AccountActivationController, no confirmation is asked.
            PersistenceController.RejectChanges();
            account.SetActive(true);
            PersistenceController.SaveChanges();
        }

        /// <summary>
        /// Does not call the base version and adds only the open and activate entries, each bound
        /// to its command.
        /// </summary>
        protected override void AddContextMenuItemsToList()
        {
            ListPresenter.AddContextMenuItem(Resources.MainListOpenMenuCaption, Resources.crmEditImage, 10.0f,
                OpenAccountCommand);
            ListPresenter.AddContextMenuItem(Resources.MainListActivateMenuCaption, Resources.crmActivateImage, 20.0f,
                ActivateAccountCommand);
        }
    }
}
