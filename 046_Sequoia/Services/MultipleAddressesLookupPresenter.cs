namespace CYRETIX.Sequoia.Client.Core.Services
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;
  using System.Windows.Forms;

  using CYRETIX.Common;
  using CYRETIX.Common.Winforms;
  using CYRETIX.Sequoia.Client.Core.Constants;
  using CYRETIX.Sequoia.Client.Infrastructure.CustomObjects;
  using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
  using CYRETIX.Sequoia.Client.Infrastructure.ViewObjects;
  using CYRETIX.Sequoia.Client.Interface.Services;
  using CYRETIX.Sequoia.Client.Interface.Views;
  using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
  using CYRETIX.Sequoia.Common.Domain.Entities.Query;
  using CYRETIX.Sequoia.Common.Domain.Events;
  using CYRETIX.Sequoia.Common.Domain.Factories;
  using CYRETIX.Sequoia.Common.Query;
  using CYRETIX.Sequoia.Composite.WinForms.Events;
  using CYRETIX.Sequoia.Controls.WinForms;
  using CYRETIX.Sequoia.Server.Client.CrmService;

  using Microsoft.Practices.Composite.Regions;

  /// <summary>
  /// Defines the members needed to implement the behavior of the Multiple Addresses Lookup Component.
  /// </summary>
  /// <remarks>
  /// This presenter has many dependencies. An argument could be made to extract a higher-level class to group
  /// 'the rest' of these dependencies, thus reducing the apparent number of dependencies.
  /// However this presenter isn't really doing _that_ much. 
  /// I resisted adding another layer of indirection here, and hence the constructor warning, justification follows...
  /// </remarks>
  /// <seealso cref="ISequoiaEntityGridPresenter{TEntity}"/>s
  public class MultipleAddressesLookupPresenter : ILookupMultipleAddressesPresenter
  {
    #region Member Fields

    /// <summary>
    /// Defines the View.
    /// </summary>
    private readonly ILookupMultipleAddressesView m_LookupView;

    /// <summary>
    /// Defines the <see cref="IModalDialogService"/>.
    /// </summary>
    private readonly IModalDialogService m_ModalDialogService;

    /// <summary>
    /// Defines the account list presenter.
    /// </summary>
    private ISequoiaEntityGridPresenter<IAccount> m_AccountListPresenter;

    /// <summary>
    /// Defines the accountAddresses list presenter.
    /// </summary>
    private ISequoiaEntityGridPresenter<AccountAddressViewObject> m_AddressListPresenter;

    /// <summary>
    /// Defines the CRM service client.
    /// </summary>
    private readonly ICrmServiceClient m_CrmServiceClient;

    /// <summary>
    /// Defines the domain entities provider.
    /// </summary>
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

    /// <summary>
    /// Defines the message box service.
    /// </summary>
    private readonly IMessageBoxService m_MessageBoxService;

    /// <summary>
    /// Defines the timer factory.
    /// </summary>
    private readonly ITimerFactory m_TimerFactory;

    /// <summary>
    /// Defines the extracted filter from the named parameters to apply on first load.
    /// </summary>
    private string m_InitialFilter;

    /// <summary>
    /// Defines the query used to retrieve accounts.
    /// </summary>
    private string m_SequoiaQuery = string.Empty;

    /// <summary>
    /// Defines the query used to retrieve account addresses.
    /// </summary>
    private string m_SecondarySequoiaQuery = string.Empty;

    /// <summary>
    /// Defines the title of the find addresses window caption.
    /// </summary>
    private string m_ViewTitleCaption = "Select Address";

    /// <summary>
    /// Defines the title of the find addresses window title.
    /// </summary>
    private string m_ViewWindowCaption = "Address Search";

    /// <summary>
    /// Defines the title of the find addresses window title description.
    /// </summary>
    private string m_ViewTitleDescription = "Address Search";

    /// <summary>
    /// Defines the list of accounts.
    /// </summary>
    private IList<IAccount> m_AccountList;

    /// <summary>
    /// Defines the list of accountAddresses.
    /// </summary>
    private IList<AccountAddressViewObject> m_AddressList;

    /// <summary>
    /// Defines the bindable list of Accounts.
    /// </summary>
    private BindingSource m_AccountBindingList;

    /// <summary>
    /// Defines the bindable list of accountAddresses.
    /// </summary>
    private BindingSource m_AddressBindingList;

    /// <summary>
    /// Defines the last query used to locate accounts.
    /// </summary>
    private ISequoiaQuery m_LastAccountQuery;

    /// <summary>
    /// Defines the entity identifier of the account whose addresses are retrieved.
    /// </summary>
    private IEntityIdentifier m_AccountIdentifier;

    /// <summary>
    /// Defines the account whose addresses were last requested.
    /// </summary>
    private IAccount m_AddressSearchAccount;

    /// <summary>
    /// Defines the account whose addresses are currently shown.
    /// </summary>
    private IAccount m_AddressesAccount;

    /// <summary>
    /// Defines the sequence number of the latest address search.
    /// </summary>
    private int m_AddressSearchVersion;

    /// <summary>
    /// Defines the timer to prevent the currently selected account from cycling through too quickly.
    /// </summary>
    private IWrappedTimer m_CurrentAccountChangedTimer;

    /// <summary>
    /// Defines the account custom object that will be output by the DialogService.
    /// </summary>
    private IAccountCustomObject m_SelectedAccountCustomObject;

    /// <summary>
    /// Defines the error message raised at an failed attempt to do a Lookup.
    /// </summary>
    /// <example>
    /// You would typically use this to communicate invalid parameters to the user.
    /// </example>
    private string m_ErrorMessage = string.Empty;

    #endregion Member Fields

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="MultipleAddressesLookupPresenter"/> class.
    /// </summary>
    /// <param name="lookupView">The lookup view.</param>
    /// <param name="modalDialogService">The modal dialog service.</param>
    /// <param name="accountListPresenter">The account list presenter.</param>
    /// <param name="addressListPresenter">The account address list presenter.</param>
    /// <param name="crmServiceClient">crmServiceClient.</param>
    /// <param name="delegateCommandFactory">The delegate Command Factory.</param>
    /// <param name="domainEntitiesProvider">domain Entities Provider.</param>
    /// <param name="messageBoxService">message Box Service.</param>
    /// <param name="timerFactory">timer Factory.</param>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Review.")]
    public MultipleAddressesLookupPresenter(
      ILookupMultipleAddressesView lookupView,
      IModalDialogService modalDialogService,
      ISequoiaEntityGridPresenter<IAccount> accountListPresenter,
      ISequoiaEntityGridPresenter<AccountAddressViewObject> addressListPresenter,
      ICrmServiceClient crmServiceClient,
      IDelegateCommandFactory delegateCommandFactory,
      IDomainEntitiesProvider domainEntitiesProvider,
      IMessageBoxService messageBoxService,
      ITimerFactory timerFactory)
    {
      m_LookupView = lookupView;
      m_ModalDialogService = modalDialogService;
      m_AccountListPresenter = accountListPresenter;
      m_AddressListPresenter = addressListPresenter;
      m_CrmServiceClient = crmServiceClient;
      m_DomainEntitiesProvider = domainEntitiesProvider;
      m_MessageBoxService = messageBoxService;
      m_TimerFactory = timerFactory;

      this.CreateCommands(delegateCommandFactory);
    }

    #endregion Constructors

    #region Properties Overwrite Interface

    #region ISaveablePresenter Members

    /// <summary>
    /// Gets the view.
    /// </summary>
    /// <value>The view.</value>
    public object View
    {
      get
      {
        return m_LookupView;
      }
    }

    #endregion ISaveablePresenter Members
    
    #region IModalDialogPresenter Members
    
    /// <summary>
    /// Gets or sets the named parameters.
    /// </summary>
    /// <value>The named parameters.</value>
    public Dictionary<string, object> NamedParameters { get; set; }

    #endregion IModalDialogPresenter Members

    #region IWorkItemController Members
    
    /// <summary>
    /// Gets or sets the Composite Application <see cref="IRegionManager"/>.
    /// </summary>
    /// <value>The region manager.</value>
    public IRegionManager RegionManager { get; set; }

    #endregion IWorkItemController Members

    #region ICommandHolder Members
    
    /// <summary>
    /// Gets or sets the accept command handler.
    /// </summary>
    /// <value>The accept command handler.</value>
    public ICommand AcceptCommand { get; set; }

    /// <summary>
    /// Gets or sets the cancel command handler.
    /// </summary>
    /// <value>The cancel command handler.</value>
    public ICommand CancelCommand { get; set; }

    #endregion ICommandHolder Members

    #region IAccountSearchPresenter Members

    #region IBaseAsynchronousDataViewPresenter Members

    /// <summary>
    /// Gets the search command handler.
    /// </summary>
    /// <value>The search command handler.</value>
    public ICommand SearchCommand { get; private set; }

    /// <summary>
    /// Gets the retry command handler.
    /// </summary>
    /// <value>The retry command handler.</value>
    public ICommand RetryCommand { get; private set; }

    #endregion IBaseAsynchronousDataViewPresenter Members

    #endregion IAccountSearchPresenter Members

    #region IAccountGridPresenter Members
    
    /// <summary>
    /// Gets the dialog confirmed command handler.
    /// </summary>
    /// <value>The dialog confirmed command handler.</value>
    public ICommand DialogConfirmedCommand { get; private set; }

    #endregion IAccountGridPresenter Members

    #region IModalDialogPresenter Members

    /// <summary>
    /// Gets the dialog output.
    /// </summary>
    /// <returns>Returns the dialog output.</returns>
    public object GetDialogOutput()
    {
      return m_SelectedAccountCustomObject;
    }

    #endregion IModalDialogPresenter Members

    #endregion Properties Overwrite Interface

    #region IDisposable implementation

    /// <summary>
    /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
    /// </summary>
    public void Dispose()
    {
      if (m_AccountListPresenter != null)
      {
        m_AccountListPresenter.HostClosed();
        m_AccountListPresenter = null;
      }

      if (m_AddressListPresenter != null)
      {
        m_AddressListPresenter.HostClosed();
        m_AddressListPresenter = null;
      }

      if (m_CurrentAccountChangedTimer != null)
      {
        m_CurrentAccountChangedTimer.Stop();
        m_CurrentAccountChangedTimer = null;
      }
    }

    #endregion IDisposable implementation

    #region Methods implement Interface

    #region ILookupPresenter implementation

    /// <summary>
    /// Initializes the service.
    /// </summary>
    public void Initialize()
    {
      if (this.ParseParameters() && this.SetupGrids())
      {
        this.SetupView();
      }
      else
      {
        m_LookupView.ErrorCode = ErrorCodes.MultipleAddressesLookupPresenterInitializeError;
        m_LookupView.ActivityName = "Lookup Addresses";
        m_LookupView.ErrorMessage = m_ErrorMessage;
        m_LookupView.RetryText = "Retry";
        m_LookupView.IsError = true;
      }
    }

    /// <summary>
    /// Launches the specified lookup.
    /// </summary>
    /// <returns>The object initialized as a result of the lookup.</returns>
    public object DoLookup()
    {
      object output;
      var result = m_ModalDialogService.ShowDialog(this, out output);
      if (result != MessageDialogResult.OK)
      {
        return null;
      }

      return output;
    }

    #endregion ILookupPresenter implementation

    #endregion Methods implement Interface

    #region Methods

    #region Create Commands

    /// <summary>
    /// Creates the commands.
    /// </summary>
    /// <param name="commandFactory">The command factory.</param>
    private void CreateCommands(IDelegateCommandFactory commandFactory)
    {
      this.RetryCommand = commandFactory.CreateDelegateCommand<object>(this.RetryCommandHandler);
      this.SearchCommand = commandFactory.CreateDelegateCommand<string>(this.SearchCommandHandler);
      this.DialogConfirmedCommand = commandFactory.CreateDelegateCommand<object>(this.DialogConfirmedCommandHandler);
    }

    /// <summary>
    /// Dialogs the confirmed command handler.
    /// </summary>
    /// <param name="obj">An object.</param>
    private void DialogConfirmedCommandHandler(object obj)
    {
      var currentAddressViewObject = m_AddressListPresenter.SelectedRows;

      if (currentAddressViewObject == null || currentAddressViewObject.Count != 1)
      {
        m_MessageBoxService.Alert("Address", "Please select an address", "Please select an address to use");
        return;
      }

      m_SelectedAccountCustomObject = new AccountCustomObject
      {
        Account = m_AddressesAccount,
        AccountAddressViewObject = currentAddressViewObject[0]
      };

      this.AcceptCommand.Execute(null);
    }

    /// <summary>
    /// Retries the command handler.
    /// </summary>
    /// <param name="obj">The object.</param>
    private void RetryCommandHandler(object obj)
    {
      if (m_AccountIdentifier != null)
      {
        this.DoSearchAddressesAsync();
        return;
      }

      if (m_LastAccountQuery == null)
      {
        this.ConstructAccountQuery(string.Empty);
      }

      this.DoSearchAccountsAsync();
    }

    /// <summary>
    /// Search command handler.
    /// </summary>
    /// <param name="filter">The filter as input by the user.</param>
    private void SearchCommandHandler(string filter)
    {
      this.ConstructAccountQuery(filter ?? string.Empty);
      m_AccountIdentifier = null;
      this.DoSearchAccountsAsync();
    }

    /// <summary>
    /// Gets the Sequoia Query.
    /// </summary>
    /// <param name="accountEntityIdentifier">The account entity identifier.</param>
    /// <returns>The SequoiaQuery actually used.</returns>
    private ISequoiaQuery GetSecondarySequoiaQuery(IEntityIdentifier accountEntityIdentifier)
    {
      return new SequoiaQuery(
        string.Format(
          " AccountID = '{0}' AND {1}",
          accountEntityIdentifier.Id,
          m_SecondarySequoiaQuery));
    }

    /// <summary>
    /// Performs an asynchronous retrieval of accountAddresses.
    /// </summary>
    private void DoSearchAddressesAsync()
    {
      m_LookupView.SetResultsBusy = true;
      var accountIdentifier = m_AccountIdentifier;
      var searchAccount = m_AddressSearchAccount;
      var searchVersion = ++m_AddressSearchVersion;

      var backgroundWorker = new WrappedBackgroundWorkerProvider()
        .GetBackgroundWorker(
          (sender, args) =>
          {
            args.Result = m_CrmServiceClient.GetAccountAddresses(GetSecondarySequoiaQuery(accountIdentifier));
          },
          (sender, args) =>
          {
            if (searchVersion != m_AddressSearchVersion)
            {
              return;
            }

            try
            {
              m_AddressList.Clear();
              foreach (var accountAddress in (IEnumerable<IAccountAddress>)args.Result)
              {
                m_AddressList.Add(new AccountAddressViewObject(accountAddress));
              }

              m_AddressBindingList.ResetBindings(false);
              m_AddressesAccount = searchAccount;

              m_AccountIdentifier = null;

              m_LookupView.IsError = false;
              m_LookupView.SetResultsBusy = false;
            }
            catch (Exception ex)
            {
              m_LookupView.ErrorCode = ErrorCodes.MultipleAddressesLookupPresenterFetchDataError;
              m_LookupView.ActivityName = "Lookup Addresses";
              m_LookupView.ErrorMessage = ex.Message;
              m_LookupView.RetryText = "Retry";
              m_LookupView.IsError = true;
              m_LookupView.SetResultsBusy = false;
            }
          });

      backgroundWorker.RunWorkerAsync();
    }

    /// <summary>
    /// Sets the view up.
    /// </summary>
    private void SetupView()
    {
      m_LookupView.Presenter = this;
      m_LookupView.SetTitle(m_ViewTitleCaption);
      m_LookupView.SetWindowCaption(m_ViewWindowCaption);
      m_LookupView.SetTitleDescription(m_ViewTitleDescription);
      m_LookupView.SetSearchResultsControl(m_AccountListPresenter.View);
      m_LookupView.SetAddressResultsControl(m_AddressListPresenter.View);
      m_LookupView.SetInitialFilter(m_InitialFilter);

      if (!string.IsNullOrEmpty(m_InitialFilter))
      {
        this.ConstructAccountQuery(m_InitialFilter);
        this.DoSearchAccountsAsync();
      }
    }

    /// <summary>
    /// Performs an asynchronous retrieval of accounts.
    /// </summary>
    private void DoSearchAccountsAsync()
    {
      m_LookupView.IsBusy = true;

      var backgroundWorker = new WrappedBackgroundWorkerProvider()
        .GetBackgroundWorker(
          (sender, args) => { args.Result = m_CrmServiceClient.GetAccounts(m_LastAccountQuery); },
          (sender, args) =>
          {
            try
            {
              m_AccountBindingList.CurrentChanged -= OnCurrentAddressChanged;
              m_AccountList.Clear();
              foreach (var account in (IEnumerable<IAccount>)args.Result)
              {
                m_AccountList.Add(account);
              }

              m_AddressList.Clear();

              m_AccountBindingList.ResetBindings(false);
              m_AddressBindingList.ResetBindings(false);

              m_AccountListPresenter.MoveFirst();
              m_AccountBindingList.CurrentChanged += OnCurrentAddressChanged;

              m_LookupView.IsError = false;
              m_LookupView.IsBusy = false;

              var results = m_AccountListPresenter.SelectedRows;
              if (results != null && results.Count == 1)
              {
                DoRetrieveAddress(results[0]);
              }
            }
            catch (Exception ex)
            {
              m_LookupView.ErrorCode = ErrorCodes.MultipleAddressesLookupPresenterFetchDataError;
              m_LookupView.ActivityName = "Lookup Addresses";
              m_LookupView.ErrorMessage = ex.Message;
              m_LookupView.RetryText = "Retry";
              m_LookupView.IsError = true;
              m_LookupView.IsBusy = false;
            }
          });

      backgroundWorker.RunWorkerAsync();
    }

    /// <summary>
    /// Called when the current account on the account grid changes.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="eventArgs">The event args.</param>
    /// <remarks>This needs timer functionality because the current account can change too quickly when users are arrowing up and down.</remarks>
    private void OnCurrentAddressChanged(object sender, EventArgs eventArgs)
    {
      if (m_CurrentAccountChangedTimer == null)
      {
        m_CurrentAccountChangedTimer = m_TimerFactory.GetTimer();
      }

      m_CurrentAccountChangedTimer.Stop();
      m_CurrentAccountChangedTimer.Start(CurrentAddressSummaryChanged, new object(), TimeSpan.FromMilliseconds(500), TimeSpan.FromMilliseconds(500));
    }

    /// <summary>
    /// Action called when the current timer expires.
    /// </summary>
    /// <param name="state">The state of the wrapper timer.</param>
    private void CurrentAddressSummaryChanged(object state)
    {
      m_CurrentAccountChangedTimer.Stop();
      m_LookupView.SafeInvokeAsync(
        x =>
        {
          var results = m_AccountListPresenter.SelectedRows;
          if (results == null || results.Count != 1)
          {
            return;
          }

          this.DoRetrieveAddress(results[0]);
        });
    }

    /// <summary>
    /// Performs am asynchronous retrieving of the specified Address.
    /// </summary>
    /// <param name="account">The account to use when obtaining the address.</param>
    private void DoRetrieveAddress(IAccount account)
    {
      m_AddressSearchAccount = account;
      m_AccountIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccountAddress>(account.Id);

      this.DoSearchAddressesAsync();
    }
    
    /// <summary>
    /// Constructs the account query.
    /// </summary>
    /// <param name="filter">The filter as input by the user.</param>
    private void ConstructAccountQuery(string filter)
    {
      m_LastAccountQuery = new SequoiaQuery(string.Format(m_SequoiaQuery, (filter ?? string.Empty).Replace("'", "''")));
    }
    
    /// <summary>
    /// Sets the grid up.
    /// </summary>
    /// <returns>True if all worked out OK otherwise false.</returns>
    private bool SetupGrids()
    {
      m_AccountList = new BindingList<IAccount>();
      m_AccountBindingList = new BindingSourceFactory().MakeUpdatableBindingSource((IBindingList)m_AccountList);
      m_AccountListPresenter.BuildGrid("grid://MultipleAddressesAccountLookupGrid");
      m_AccountListPresenter.DataSource = m_AccountBindingList;

      m_AddressList = new BindingList<AccountAddressViewObject>();
      m_AddressBindingList = new BindingSourceFactory().MakeUpdatableBindingSource((IBindingList)m_AddressList);
      m_AddressListPresenter.BuildGrid("grid://MultipleAddressesAddressLookupGrid");
      m_AddressListPresenter.DataSource = m_AddressBindingList;

      m_AddressListPresenter.DoubleClickCommand = this.DialogConfirmedCommand;  // an (closed generic) ICommand
      
      return true;
    }

    /// <summary>
    /// Parses the named parameters for specified named parameters.
    /// </summary>
    /// <returns>True if everything's present and correct, false otherwise.</returns>
    private bool ParseParameters()
    {
      if (!this.ParseAddressType())
      {
        return false;
      }

      this.ParseInitialFilter();
      return true;
    }

    /// <summary>
    /// Parses the address type as specified in the named parameters.
    /// </summary>
    /// <returns>True if the address types is present and correct, false otherwise.</returns>
    private bool ParseAddressType()
    {
      object titleCaptionInput;
      if (NamedParameters.TryGetValue("ViewTitleCaption", out titleCaptionInput))
      {
        var titleCaption = titleCaptionInput as string;
        if (!String.IsNullOrEmpty(titleCaption))
        {
          m_ViewTitleCaption = titleCaption;
        }
      }

      object windowCaptionInput;
      if (NamedParameters.TryGetValue("ViewWindowCaption", out windowCaptionInput))
      {
        var windowCaption = windowCaptionInput as string;
        if (!String.IsNullOrEmpty(windowCaption))
        {
          m_ViewWindowCaption = windowCaption;
        }
      }

      object titleDescriptionInput;
      if (NamedParameters.TryGetValue("ViewTitleDescription", out titleDescriptionInput))
      {
        var titleDescription = titleDescriptionInput as string;
        if (!String.IsNullOrEmpty(titleDescription))
        {
          m_ViewTitleDescription = titleDescription;
        }
      }

      // SequoiaQuery must be passed, else Error.
      object sequoiaQueryInput;
      if (NamedParameters.TryGetValue("SequoiaQuery", out sequoiaQueryInput))
      {
        var sequoiaQuery = sequoiaQueryInput as string;
        if (!string.IsNullOrEmpty(sequoiaQuery))
        {
          m_SequoiaQuery = sequoiaQuery;
        }
        else
        {
          m_ErrorMessage = "SequoiaQuery not passed to the DefaultLookupDialogParameterNames";
          return false;
        }
      }
      else
      {
        m_ErrorMessage = "SequoiaQuery not passed to the DefaultLookupDialogParameterNames";
        return false;
      }

      // SecondarySequoiaQuery must be passed, else Error.
      object secondarySequoiaQueryInput;
      if (NamedParameters.TryGetValue("SecondarySequoiaQuery", out secondarySequoiaQueryInput))
      {
        var secondarySequoiaQuery = secondarySequoiaQueryInput as string;
        if (!string.IsNullOrEmpty(secondarySequoiaQuery))
        {
          m_SecondarySequoiaQuery = secondarySequoiaQuery;
        }
        else
        {
          m_ErrorMessage = "SecondarySequoiaQuery not passed to the DefaultLookupDialogParameterNames";
          return false;
        }
      }
      else
      {
        m_ErrorMessage = "SecondarySequoiaQuery not passed to the DefaultLookupDialogParameterNames";
        return false;
      }

      return true;
    }

    /// <summary>
    /// Parses out a initial filter.
    /// </summary>
    private void ParseInitialFilter()
    {
      object inputFilter;
      if (!NamedParameters.TryGetValue("LookupText", out inputFilter))
      {
        return;
      }

      var filter = inputFilter as string;
      if (filter != null)
      {
        m_InitialFilter = filter;
      }
    }

    #endregion Create Commands

    #endregion Methods
  }
}
