/*
 * Shows one account's CDS declaration item favourites in a grid and lets the user add, edit and
 * delete them through a modal dialog. Changes are not sent at once: each one is recorded as a
 * pending save context, and `Save` sends them all to the CRM service in a single call, then
 * reloads the list. The grid rows (`m_BindingList`), the pending contexts and `IsDirty` are shared
 * by all the command handlers and must stay consistent with each other. `SetAccount` must be
 * called before anything is fetched; until then `Save` and `CanSave` do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using ICommand = CYRETIX.Sequoia.Composite.WinForms.Events.ICommand;
using LoggerFactory = CYRETIX.Common.Logging.LoggerFactory;
using Microsoft.Practices.Unity;
using SequoiaEntityGridBuilder = CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ItemFavourites
{
    public class ItemFavouritesPresenter : IItemFavouritesPresenter
    {
        /// <summary>
        /// The logger is keyed by the declaring type, which is found by reflection when the static
        /// field is initialised.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IItemFavouritesView m_View;
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly SequoiaEntityGridBuilder.IToolbarGridPresenter<ICdsDeclarationItemFavourite> m_ListPresenter;
        private readonly IModalDialogService m_ModalDialogService;
        private readonly IUnityContainer m_Container;
        private readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// Assigned once by `SetAccount`; while it is null, `Save` returns true and `CanSave`
        /// yields no results.
        /// </summary>
        private BusinessObjectModel.Account m_Account;
        private readonly ICrmServiceClient m_CrmServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Grid data source holding the rows on screen: loaded rows, plus unsaved new ones, minus
        /// rows deleted since the last save.
        /// </summary>
        private readonly BindingList<ICdsDeclarationItemFavourite> m_BindingList = new BindingList<ICdsDeclarationItemFavourite>();
        /// <summary>
        /// Pending changes, at most one per favourite object as the handlers keep it, each marked
        /// Create, Update or Delete; `Save` sends the list and clears it only after the call
        /// succeeds.
        /// </summary>
        private IList<SaveCdsDeclarationItemFavouriteContext> m_SaveCdsDeclarationItemFavouriteContexts;
        private readonly IValidationDialogService m_ValidationDialogService;

        public IPersistenceController PersistenceController { get; set; }

        public int Position
        {
            get { return 2100; }
        }

        public int GroupOrder
        {
            get { return 200; }
        }

        public string GroupName
        {
            get { return Properties.Resources.CdsMenuGroupName; }
        }

        public string Name
        {
            get { return Properties.Resources.AccountSpecificItemFavouritesListPresenterNodeName; }
        }

        public Control View
        {
            get { return (Control)m_View; }
        }

        public bool IsDirty { get; private set; }

        /// <summary>
        /// Stays null until a fetch fails; `HandleError` then assigns it.
        /// </summary>
        public ICommand RetryCommand { get; private set; }

        public ICommand NewItemCommand { get; private set; }

        public ICommand OpenItemCommand { get; private set; }

        public ICommand DeleteItemCommand { get; private set; }

        public ItemFavouritesPresenter(
            IItemFavouritesView view, 
            IDelegateCommandFactory commandFactory, 
            SequoiaEntityGridBuilder.IToolbarGridPresenter<ICdsDeclarationItemFavourite> listPresenter, 
            IModalDialogService modalDialogService, 
            IUnityContainer container,
            IMessageBoxService messageBoxService,
            IValidationDialogService validationDialogService,
            IServiceClientFactory serviceClientFactory, 
            ISequoiaEntityLookupService lookupService,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_View = view;
            m_CommandFactory = commandFactory;
            m_ListPresenter = listPresenter;
            m_ModalDialogService = modalDialogService;
            m_LookupService = lookupService;
            m_Container = container;
            m_MessageBoxService = messageBoxService;
            m_ValidationDialogService = validationDialogService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_SaveCdsDeclarationItemFavouriteContexts = new List<SaveCdsDeclarationItemFavouriteContext>();

            // Must run before `LoadListControl`, which hands these command instances to the
            // toolbar and context menu; reversing the two calls would register null commands.
            CreateCommands();
            m_View.SetPresenter(this);
            LoadListControl();

            m_CrmServiceClient = serviceClientFactory.GetServiceClient<ICrmServiceClient>();
        }

        private void LoadListControl()
        {
            m_ListPresenter.BuildGrid("grid://cdsDeclarationItemFavouritesGridBuilder");
            // The toolbar and context menu entries share the same three command objects, so each
            // action has one handler whichever way it is invoked; the integers order the entries
            // within each menu.
            m_ListPresenter.AddToolbarItemOnly(Properties.Resources.NewButtonCaption, Resources.add1, 1, NewItemCommand);
            m_ListPresenter.AddToolbarItemOnly(Properties.Resources.OpenButtonCaption, Resources.CdsCrmApplication_Edit, 2, OpenItemCommand);
            m_ListPresenter.AddToolbarItemOnly(Properties.Resources.DeleteButtonCaption, Resources.bullet_cross, 3, DeleteItemCommand);
            m_ListPresenter.AddContextMenuOnly(Properties.Resources.NewButtonCaption, Resources.add1, 10, NewItemCommand, true);
            m_ListPresenter.AddContextMenuOnly(Properties.Resources.OpenButtonCaption, Resources.CdsCrmApplication_Edit, 20, OpenItemCommand, true);
            m_ListPresenter.AddContextMenuOnly(Properties.Resources.DeleteButtonCaption, Resources.bullet_cross, 30, DeleteItemCommand, true);
            // Double-clicking a row behaves the same as Open.
            m_ListPresenter.DoubleClickCommand = OpenItemCommand;
            m_View.SetListView(m_ListPresenter.View);
        }

        private void CreateCommands()
        {
            NewItemCommand = m_CommandFactory.CreateDelegateCommand<object>(NewItemCommandHandler);
            OpenItemCommand = m_CommandFactory.CreateDelegateCommand<object>(OpenItemCommandHandler);
            DeleteItemCommand = m_CommandFactory.CreateDelegateCommand<object>(DeleteItemCommandHandler);
        }

        private void DeleteItemCommandHandler(object obj)
        {
            // The confirmation comes before the selection check, so the user is asked even when
            // the selection will then be rejected.
            if (m_MessageBoxService.PromptDelete(Properties.Resources.DeleteItemFavouriteMessage) != PromptDeleteResult.Yes) return;
     
            var selectedRows = m_ListPresenter.SelectedRows;
            // Exactly one row must be selected; `AlertUser` words the message by whether zero or
            // several rows were chosen.
            if (m_ListPresenter.SelectedRows.Count != 1)
            {
                AlertUser(selectedRows, "deleted");
                return;
            }

            // A favourite that already has a pending context is reconciled rather than given a
            // second one. A pending Update becomes a Delete. A pending Create is simply dropped,
            // because that row never reached the server: for example, adding a row and then
            // deleting it leaves nothing to send.
            if (m_SaveCdsDeclarationItemFavouriteContexts.Any(x => x.ItemFavourite == selectedRows[0]))
            {
                var saveContext = m_SaveCdsDeclarationItemFavouriteContexts.First(x => x.ItemFavourite == selectedRows[0]);
                if (saveContext.SaveContext == SaveContextEnum.Update)
                {
                    saveContext.SaveContext = SaveContextEnum.Delete;
                    IsDirty = true;
                }
                else if (saveContext.SaveContext == SaveContextEnum.Create)
                {
                    // `IsDirty` is left as it was here; `Save` clears it when it finds no pending
                    // contexts.
                    m_SaveCdsDeclarationItemFavouriteContexts.Remove(saveContext);
                }
            }
            else
            {
                // A row loaded from the server with no pending change gets a new Delete context.
                var itemFavourite = selectedRows[0];
                m_SaveCdsDeclarationItemFavouriteContexts.Add(new SaveCdsDeclarationItemFavouriteContext
                {
                    ItemFavourite = itemFavourite,
                    SaveContext = SaveContextEnum.Delete
                });

                IsDirty = true;
            }

            // Every path that reaches this line removes the row from the grid, whatever happened
            // to its context.
            m_BindingList.Remove(selectedRows[0]);
        }

        private void OpenItemCommandHandler(object obj)
        {
            // The dialog presenter is resolved before the selection is checked.
            var presenter = m_Container.Resolve<IItemFavouritesDialogPresenter>();
            var selectedRows = m_ListPresenter.SelectedRows;
            if (selectedRows.Count != 1)
            {
                AlertUser(selectedRows, "edited");
                return;
            }

            presenter.Open(selectedRows[0]);
            object argsOut;
            if (m_ModalDialogService.ShowDialog(presenter, out argsOut) ==
                MessageDialogResult.Cancel) return;

            var outputArgs = (CdsDeclarationItemFavouriteDialogOutputArgs)argsOut;
            // A dialog that made no changes records nothing.
            if (outputArgs.IsDirty == false) return;
            // Contexts compare favourites by reference. If the edited object already has a context
            // (Create or Update), that context already points at the same object, so the edit goes
            // out with it.
            if (m_SaveCdsDeclarationItemFavouriteContexts.Any(x => x.ItemFavourite == outputArgs.CdsDeclarationItemFavourite)) return;

            m_SaveCdsDeclarationItemFavouriteContexts.Add(new SaveCdsDeclarationItemFavouriteContext
            {
                ItemFavourite = outputArgs.CdsDeclarationItemFavourite,
                SaveContext = SaveContextEnum.Update
            });
            IsDirty = true;
            // The row object itself is not replaced, so the grid is told to re-read its values.
            m_BindingList.ResetBindings();
        }

        private void NewItemCommandHandler(object obj)
        {
            var presenter = m_Container.Resolve<IItemFavouritesDialogPresenter>();
            presenter.Create();

            object argsOut;
            if (m_ModalDialogService.ShowDialog(presenter, out argsOut) == MessageDialogResult.Cancel) return;

            var outputArgs = (CdsDeclarationItemFavouriteDialogOutputArgs)argsOut;

            // The new favourite appears in the grid at once, and a Create context is queued for
            // the next save.
            m_BindingList.Add(outputArgs.CdsDeclarationItemFavourite);
            m_SaveCdsDeclarationItemFavouriteContexts.Add(new SaveCdsDeclarationItemFavouriteContext
            {
                ItemFavourite = outputArgs.CdsDeclarationItemFavourite,
                SaveContext = SaveContextEnum.Create
            });
            // An already-dirty presenter stays dirty; otherwise the flag follows what the dialog
            // reported.
            IsDirty = IsDirty || outputArgs.IsDirty;
        }

        public void SetAccount(Account accountRecordToDisplay)
        {

            if (m_Account != null) return; // We reuse the presenter and don't want it to re-initialise and clear the grid
            m_Account = accountRecordToDisplay;
            FetchItemFavouriteAsync();
        }

        private void FetchItemFavouriteAsync()
        {
            var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                {

                    // Runs on the background worker and fetches the favourites for the current
                    // account's identifier.
                    e.Result = m_CrmServiceClient.GetCdsDeclarationItemFavourites(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(m_Account.AccountID));

                },
                (obj, e) =>
                {
                    // Completion callback. Failures in the fetch itself or in filling the list
                    // both go to `HandleError`, which shows the error view instead of the list.
                    try
                    {
                        if (e.Error != null)
                        {
                            HandleError(e.Error);
                        }
                        else
                        {
                            var itemFavourites = (IList<ICdsDeclarationItemFavourite>)e.Result;
                            // Clearing first keeps rows from being duplicated when the list is
                            // reloaded after a save or a retry.
                            m_BindingList.Clear();
                            foreach (ICdsDeclarationItemFavourite itemFavourite in itemFavourites)
                            {
                                m_BindingList.Add(itemFavourite);
                            }
                            m_ListPresenter.DataSource = m_BindingList;
                            m_View.IsBusy = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        HandleError(ex);
                    }
                });

            // The view is marked busy before the worker starts; only the success path resets it.
            m_View.IsBusy = true;
            worker.RunWorkerAsync();
        }

        private void HandleError(Exception exception)
        {
            Logger.Error(x => x.Message("An unexpected exception occured when fetching up the CDS DeclarationItem Favourite Details").Exception(exception));

            // A Retry command is created on each failure and simply runs the fetch again.
            RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            m_View.ShowError("810015", "Fetching CDS Item Favourite Details", "An unexpected error occured when fetching CDS Item Favourite Details. If this problem persists, please contact the CYRETIX Helpdesk", "Retry");
        }

        private void RetryCommandHandler(object obj)
        {
            FetchItemFavouriteAsync();
        }

        public bool Save()
        {
            // Guards in order: no account, nothing changed, or no pending contexts. Each returns
            // success without calling the service. The third guard covers the add-then-delete
            // case, where `IsDirty` is true but the list is empty.
            if (m_Account == null) return true;
            if (!IsDirty) return true;
            if (!m_SaveCdsDeclarationItemFavouriteContexts.Any())
            {
                IsDirty = false;
                return true;
            }

            try
            {
                var accountIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(m_Account.AccountID);
                foreach (var saveItemFavouriteContext in m_SaveCdsDeclarationItemFavouriteContexts)
                {
                    // Every pending favourite is stamped with the current account's identifier
                    // before it is sent.
                    saveItemFavouriteContext.ItemFavourite.AccountIdentifier = accountIdentifier;
                }
                m_CrmServiceClient.SaveCdsDeclarationItemsFavourites(accountIdentifier, m_SaveCdsDeclarationItemFavouriteContexts);
                // Cleared only after the service call returns. If it throws, the contexts stay
                // queued, so a later `Save` sends them again.
                m_SaveCdsDeclarationItemFavouriteContexts.Clear();

                IsDirty = false;
                // Reloading replaces the grid contents with the server's view of the saved data.
                FetchItemFavouriteAsync();

                return true;
            }
            catch (FaultException<CdsItemFavouriteValidationFault> faultException)
            {
                // Each server validation message becomes a Reject result with an empty rule name.
                // False is returned and the pending contexts are kept.
                m_ValidationDialogService.CheckAndNotify(faultException.Detail.ValidationErrors.Select(x => new FailedValidationResult {RuleName = string.Empty, ErrorMessage = x, ErrorType = FailedValidationType.Reject}));
                return false;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred on saving Crm Item favourites").Exception(ex));
                m_MessageBoxService.Alert(Properties.Resources.SaveCdsItemFavouritesFailedCaption, Properties.Resources.SaveCdsItemFavouriteFailedInstruction, Properties.Resources.SaveCdsItemFavouriteFailedExplanation);
                return false;
            }
        }

        public IEnumerable<IFailedValidationResult> CanSave()
        {
            if (m_Account == null) yield break;

            // Duplicates are found among the rows currently in the grid by grouping their
            // `GenerateHash` values. For example, two rows with equal hashes produce one Reject
            // result, however many duplicate groups there are. Rows deleted but not yet saved are
            // not counted.
            if (
                m_BindingList.ToList()
                    .Select(x => x.GenerateHash())
                    .ToList()
                    .GroupBy(x => x)
                    .Any(g => g.Count() > 1))
            {
                yield return new FailedValidationResult()
                {
                    ErrorMessage = Properties.Resources.SaveCdsItemFavouritesDuplicateErrorMessage,
                    ErrorType = FailedValidationType.Reject,
                    RuleName =  "DuplicateItemFavourites"
                };
            }
        }

        public void HostClosed()
        {
            // Passes the host-closed notification on to the grid presenter.
            m_ListPresenter.HostClosed();
        }

        private void AlertUser(IList<ICdsDeclarationItemFavourite> selectedRows, string alertType)
        {
            // More than one selected row gives the "only 1" message; zero rows gives the "at least
            // 1" message. `alertType`, such as "deleted" or "edited", is inserted into the first
            // of these.
            var showHowManySelected = selectedRows.Count > 1;
            m_MessageBoxService.Alert(
                "Item Favourites",
                $"{(showHowManySelected ? "Please select only 1 row." : "Please select at least 1 row.")}",
                $"{(showHowManySelected ? $"Only 1 Item Favourite record can be {alertType} at a time" : "At least 1 Item Favourite record row must be selected")}");
        }
    }
}
