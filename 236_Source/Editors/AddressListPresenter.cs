/*
 * Shows an account's addresses in a grid page and lets the user add, open, delete or mark as
 * primary a single address through context menu commands. The constructor creates the commands
 * first, then attaches the view, then builds the grid, because the menu items and the double click
 * are bound to those command objects. SetAccount stores the account once and starts a background
 * fetch of its addresses by account ID. When the fetch completes, the grid is bound to the
 * account's Addresses collection; on failure an error with a retry is shown instead. Editing runs
 * in a modal AccountAddressEditorPresenter inside a persistence checkpoint, so that OK keeps the
 * changes and any other result rolls them back. PersistenceController is assigned from outside and
 * must be set before SetAccount or any edit command runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Unity;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Common.EntityModel;

namespace CYRETIX.Sequoia.Client.Crm.Editors
{
  public class AddressListPresenter : IAccountPagePresenter, IAddressesListPresenter, IBaseAsynchronousDataViewPresenter
  {
    /// <summary>
    /// One logger shared by all instances, named after the declaring type found by reflection.
    /// </summary>
    static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    readonly IDelegateCommandFactory m_CommandFactory;
    readonly IAddressesListView m_View;

    #region Properties

    /// <summary>
    /// Access to the persistence controller.
    /// </summary>
    public IPersistenceController PersistenceController { get; set; }

    /// <summary>
    /// Gets the position of the account node.
    /// </summary>
    public int Position { get { return 10; } }

    /// <summary>
    /// Fixed placement values: the page always reports group order 0 under the account group name
    /// resource.
    /// </summary>
    public int GroupOrder { get { return 0; } }

    public string GroupName { get { return Resources.AccountGroupName; } }

    /// <summary>
    /// Gets the name of the account node.
    /// </summary>
    public string Name { get { return Resources.AddressNodeName; } }

    /// <summary>
    /// Get the view being presenter by this presenter.
    /// </summary>
    public Control View { get { return (Control)m_View; } }

    /// <summary>
    /// Resolved in LoadListControl during construction; HostClosed still checks it for null before
    /// use.
    /// </summary>
    protected IToolbarGridPresenter<AccountAddress> ListPresenter { get; private set; }
    public IUnityContainer Container { get; private set; }

    #endregion
    #region Commands

    /// <summary>
    /// Gets the double click command.
    /// </summary>
    public ICommand DoubleClickCommand { get; private set; }

    public ICommand OpenAddressCommand { get; private set; }

    public ICommand NewAddressCommand { get; private set; }

    public ICommand DeleteAddressCommand { get; private set; }

    public ICommand PrintAddressCommand { get; private set; }

    public ICommand SetAddressAsPrimaryCommand { get; private set; }

    #endregion

    public ICommand RetryCommand { get; private set; }

    protected IModalDialogService ModalDialogService { get; set; }

    /// <summary>
    /// Set only by the first SetAccount call and never cleared, so it also serves as the "already
    /// initialised" flag.
    /// </summary>
    public Account AccountToManage { get; private set; }

    protected IMessageBoxService MessageBoxService { get; private set; }

    #region Constructor

    public AddressListPresenter(IUnityContainer container,
                                IModalDialogService modalDialogService,
                                IMessageBoxService messageBoxService,
                                IAddressesListView view,
                                IDelegateCommandFactory commandFactory)
    {
      Container = container;
      ModalDialogService = modalDialogService;
      MessageBoxService = messageBoxService;
      m_CommandFactory = commandFactory;

      // Must run before LoadListControl, which passes these command references to the grid's menu
      // items; built later, the items would receive null commands.
      SetupCommands();

      // setup the view
      m_View = view;
      // The view is given its presenter before the grid view is placed into it by LoadListControl.
      m_View.SetPresenter(this);

      LoadListControl(GridBuilderNames.AccountAddressGridBuilderName);
    }

    private void SetupCommands()
    {
      // The double click and Open commands share the view action string; New, Delete and Set As
      // Primary share the create/amend string; Print is created without one.
      DoubleClickCommand = m_CommandFactory.CreateDelegateCommand<IList<AccountAddress>>(DoubleClickCommandHandler, "action://crm/accountEditor/viewAddress");
      OpenAddressCommand = m_CommandFactory.CreateDelegateCommand<IList<object>>(OpenAddressCommandHandler, "action://crm/accountEditor/viewAddress");
      NewAddressCommand = m_CommandFactory.CreateDelegateCommand<object>(NewAddressCommandHandler, "action://crm/accountEditor/createAmendRecord");
      DeleteAddressCommand = m_CommandFactory.CreateDelegateCommand<IList<object>>(DeleteAddressCommandHandler, "action://crm/accountEditor/createAmendRecord");
      PrintAddressCommand = m_CommandFactory.CreateDelegateCommand<IList<object>>(PrintAddressCommandHandler);
      SetAddressAsPrimaryCommand = m_CommandFactory.CreateDelegateCommand<IList<object>>(SetAddressAsPrimaryCommandHandler, "action://crm/accountEditor/createAmendRecord");
    }

    private void PrintAddressCommandHandler(IList<object> objectList)
    {
      MessageBoxService.AlertNotImplemented();
    }

    /// <summary>
    /// Acts only when exactly one row is selected and it is a non-null AccountAddress. An address
    /// that is already primary gets an alert and nothing changes; otherwise the user must answer
    /// Yes before the account makes it primary.
    /// </summary>
    private void SetAddressAsPrimaryCommandHandler(IList<object> objectList)
    {
      if (objectList == null || objectList.Count != 1) return;
      AccountAddress addressToCheck = objectList[0] as AccountAddress;
      if (BusinessObjectFunctions.IsBusinessObjectNull(addressToCheck)) return;
      if (addressToCheck.IsPrimaryAddress)
      {
        // already flagged as primary
        MessageBoxService.Alert(Resources.AccountAddressSetAsPrimaryCaption, Resources.AccountAddressAlreadyPrimaryMessage, null);
        return;
      }

      if (MessageBoxService.PromptQuestion(Resources.AccountAddressSetAsPrimaryCaption,
                                           Resources.AccountAddressPromptSetAsPrimary, null) != PromptQuestionResult.Yes)
        return;

      AccountToManage.SetPrimaryAccountAddress(addressToCheck);
    }

    /// <summary>
    /// Needs exactly one selected AccountAddress. Only a DontDelete answer stops it; any other
    /// prompt result deletes the address.
    /// </summary>
    private void DeleteAddressCommandHandler(IList<object> objectList)
    {
      if (objectList == null || objectList.Count != 1) return;
      AccountAddress addressToDelete = objectList[0] as AccountAddress;
      if (BusinessObjectFunctions.IsBusinessObjectNull(addressToDelete)) return;

      if (MessageBoxService.PromptDelete(Resources.AccountAddressDeletePrompt) == PromptDeleteResult.DontDelete)
        return;


      addressToDelete.Delete();
    }

    /// <summary>
    /// The checkpoint starts before AddAddress, so the new address itself is among the changes that
    /// RollbackCheckpoint undoes when the dialog is not confirmed.
    /// </summary>
    private void NewAddressCommandHandler(object obj)
    {
      PersistenceController.BeginCheckpoint();

      var newAddress = AccountToManage.AddAddress();

      var editorPresenter = Container.Resolve<AccountAddressEditorPresenter>();
      editorPresenter.SetBindingSource(newAddress, PersistenceController);
      object outcome;
      // Only an Ok result keeps the new address and its edits, by clearing the checkpoints; Cancel
      // or any other result falls through to the rollback.
      if (ModalDialogService.ShowDialog(editorPresenter, out outcome) == MessageDialogResult.Ok)
      {
          PersistenceController.ClearCheckpoints();
          return;
        }

      PersistenceController.RollbackCheckpoint();
    }

    /// <summary>
    /// The selection is cast with "as", so a non-address item becomes null and OpenAddress ignores
    /// it; selections of zero or several rows do nothing.
    /// </summary>
    private void OpenAddressCommandHandler(IList<object> objectList)
    {
      if (objectList == null || objectList.Count != 1) return;

      OpenAddress(objectList[0] as AccountAddress);
    }

    /// <summary>
    /// Same single-row rule as the Open command, but the grid already supplies typed addresses.
    /// </summary>
    private void DoubleClickCommandHandler(IList<AccountAddress> accountAddresses)
    {
      if (accountAddresses == null || accountAddresses.Count != 1) return;

      OpenAddress(accountAddresses[0]);
    }

    /// <summary>
    /// Opens the selected account address for viewing/amendment.
    /// </summary>
    /// <param name="accountAddress"></param>
    private void OpenAddress(AccountAddress accountAddress)
    {
      // The checkpoint begins after binding but before the dialog, so every edit made in the
      // dialog is undone if the result is not Ok.
      if (BusinessObjectFunctions.IsBusinessObjectNull(accountAddress))
        return;

      var editorPresenter = Container.Resolve<AccountAddressEditorPresenter>();
      editorPresenter.SetBindingSource(accountAddress, PersistenceController);

      PersistenceController.BeginCheckpoint();
      object outcome;
      if (ModalDialogService.ShowDialog(editorPresenter, out outcome) == MessageDialogResult.Ok)
      {
          PersistenceController.ClearCheckpoints();
          return;
        }
      
      PersistenceController.RollbackCheckpoint();
    }
    #endregion

    #region Misc

    private void LoadListControl(string gridBuilderName)
    {
      // A new grid presenter is resolved from the container and built from the named grid layout
      // before any menu items are added.
      ListPresenter = Container.Resolve<IToolbarGridPresenter<AccountAddress>>();

      ListPresenter.BuildGrid(gridBuilderName);

      // The numbers 10 to 50 are the order values of the menu items, giving New, Open, Delete,
      // Print, Set As Primary.
      ListPresenter.AddContextMenuItem(Resources.AddressListNewContextMenuCaption, Resources.crmAddImage, 10f, NewAddressCommand, true);
      ListPresenter.AddContextMenuItem(Resources.AddressListOpenContextMenuCaption, Resources.crmEditImage, 20f, OpenAddressCommand, true);
      ListPresenter.AddContextMenuItem(Resources.AddressListDeleteContextMenuCaption, Resources.crmDeleteImage, 30f, DeleteAddressCommand, true);
      ListPresenter.AddContextMenuItem(Resources.AddressListPrintContextMenuCaption, Resources.crmPrintImage, 40f, PrintAddressCommand, true);
      ListPresenter.AddContextMenuItem(Resources.AddressListSetAsPrimaryContextMenuCaption, Resources.crmSetAsPrimaryImage, 50f, SetAddressAsPrimaryCommand, true);
      ListPresenter.DoubleClickCommand = DoubleClickCommand;

      m_View.SetView(ListPresenter.View);
    }

    #endregion

    #region IBaseAsynchronousDataViewPresenter implementation

    /// <summary>
    /// Only the first call takes effect; later calls return early while an account is already held,
    /// even if they pass a different account.
    /// </summary>
    public void SetAccount(Account accountRecordToDisplay)
    {
      if (AccountToManage != null)
        return;

      AccountToManage = accountRecordToDisplay;

      SetAccountAsync();
    }

    /// <summary>
    /// The worker loads into the persistence cache every AccountAddress whose AccountID equals the
    /// managed account's ID. The completion handler then binds the grid to
    /// AccountToManage.Addresses, not to a query result. Retry calls this method again and repeats
    /// the whole fetch.
    /// </summary>
    private void SetAccountAsync()
    {
      // list view is populated...
      var bgWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(

        // ... in a background worker...
          (obj, e) =>
            {
              // ... from a remote query
            PersistenceController.FetchEntities<AccountAddress>(new RdbQuery(typeof(AccountAddress),
                                                                              EntityPropertyDescriptors.AccountAddress.AccountID.Name,
                                                                              EntityQueryOp.EQ,
                                                                              AccountToManage.AccountID));


            } , (obj, e) =>
              {
                // The try block also covers the binding itself, so an exception thrown while
                // creating the data source is reported the same way as a fetch error.
                try
                {
                  // A non-null Error means the fetch delegate threw on the worker thread; the grid
                  // is then left unbound.
                  if (e.Error != null)
                  {
                    HandleErrors(e.Error);
                    return;
                  }

                  // An empty data member binds the BindingSource to the Addresses list itself.
                  ListPresenter.DataSource = new System.Windows.Forms.BindingSource(AccountToManage.Addresses, String.Empty);
                  m_View.IsBusy = false;
                }
                catch (Exception ex)
                {
                  HandleErrors(ex);
                }
              });

      // show the wait cursor
      m_View.IsBusy = true;

      // kick off the background thread
      bgWorker.RunWorkerAsync();
    }

    /// <summary>
    /// Logs the failure with the account's short code, creates a new RetryCommand that restarts the
    /// fetch, and shows the error panel in the view with a "Retry" label.
    /// </summary>
    private void HandleErrors(Exception exception)
    {
      Logger.Error(x => x.Message(String.Format("An unexpected exception occured when setting up account account notes {0}", AccountToManage.ShortCode)).Exception(exception));

      RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);


      m_View.ShowError("08791",
              Resources.FetchAccountAddress,
              Resources.UnexpectedErrorFetchingAccountAddresses,
              "Retry");
    }

    private void RetryCommandHandler(object obj)
    {
      SetAccountAsync();
    }

    /// <summary>
    /// Skipped when no account was ever set; otherwise the grid presenter is told that its host has
    /// closed.
    /// </summary>
    public void HostClosed()
    {
      // if the account was not set nothing really to do. 
      // this will occur if two attempts to edit the account are made
      if (AccountToManage == null)
        return;


      if (ListPresenter != null)
        ListPresenter.HostClosed();
    }

    #endregion

    #region IValidatableHost Members

    /// <summary>
    /// The page reports no unsaved changes and no validation failures of its own, and Save always
    /// returns true.
    /// </summary>
    public bool IsDirty { get { return false; } }

    public IEnumerable<IFailedValidationResult> CanSave()
    {
      yield break;
    }

    public bool Save()
    {
      var accountToSave = AccountToManage;

      return true;
    }

    #endregion
  }
}
