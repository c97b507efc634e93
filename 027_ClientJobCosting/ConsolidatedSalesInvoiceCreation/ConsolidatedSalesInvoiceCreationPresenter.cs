namespace CYRETIX.Sequoia.Client.JobCosting.ConsolidatedSalesInvoiceCreation {
  using System;
  using System.Collections.Generic;
  using System.Reflection;
  using CYRETIX.Common;
  using CYRETIX.Common.Logging;
  using CYRETIX.Sequoia.Client.Infrastructure.Events;
  using CYRETIX.Sequoia.Client.Infrastructure.Services;
  using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup;
  using CYRETIX.Sequoia.Client.Interface.Services;
  using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
  using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
  using CYRETIX.Sequoia.Common.Domain.Events;
  using CYRETIX.Sequoia.Common.Domain.Factories;
  using CYRETIX.Sequoia.Common.Validation;
  using Microsoft.Practices.Composite.Events;
  using Microsoft.Practices.Composite.Regions;
  using CYRETIX.Sequoia.Composite.WinForms.Events;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  /// <summary>
  /// Provides the presenter behaviour to the ConsolidatedSalesInvoiceCreationView.
  /// </summary>
  public partial class ConsolidatedSalesInvoiceCreationPresenter : IConsolidatedSalesInvoiceCreationPresenter, IModalDialogPresenter {
    /// <summary>
    /// Logging Service
    /// </summary>
    static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

    /// <summary>
    /// Holds the view that this presenter is dealing with.
    /// </summary>
    private readonly IConsolidatedSalesInvoiceCreationView m_View;

    /// <summary>
    /// Holds the Event Aggregator.
    /// </summary>
    private readonly IEventAggregator m_EventAggregator;

    /// <summary>
    /// Holds the Validation Dialog Service.
    /// </summary>
    private readonly IValidationDialogService m_ValidationDialogService;

    /// <summary>
    /// Holds the client instance of the Domain Entities Provider.
    /// </summary>
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

    /// <summary>
    /// Holds the SequoiaEntityAccountLookupManager.
    /// </summary>
    private readonly SequoiaEntityAccountLookupManager m_AccountLookupManager;

    /// <summary>
    /// Holds the ViewObject to be presented in the view.
    /// </summary>
    private NewConsolidatedSalesInvoiceViewObject m_ViewObject;

    /// <summary>
    /// Gets the View to be presented by this presenter.
    /// </summary>
    public object View {
      get { return m_View; }
    }

    /// <summary>
    /// Gets or sets a value indicating the RegionManager that this presenter will use.
    /// </summary>
    public IRegionManager RegionManager { get; set; }

    /// <summary>
    /// Gets or sets the Accept Command.
    /// </summary>
    public ICommand AcceptCommand { get; set; }

    /// <summary>
    /// Gets or sets the ShowInvoiceeCommand command.
    /// </summary>
    public ICommand ShowInvoiceeCommand { get; private set; }

    /// <summary>
    /// Gets or sets the LookupInvoiceeCommand command.
    /// </summary>
    public ICommand LookupInvoiceeCommand { get; private set; }

    /// <summary>
    /// Gets or sets the AcceptChanges Command.
    /// </summary>
    public ICommand AcceptChangesCommand { get; private set; }

    /// <summary>
    /// Gets or sets the Cancel Command.
    /// </summary>
    public ICommand CancelCommand { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="ConsolidatedSalesInvoiceCreationPresenter"/> class.
    /// </summary> 
    /// <param name="view">
    /// The view.
    /// </param>
    /// <param name="regionManager">
    /// The region Manager.
    /// </param>
    /// <param name="delegateCommandFactory">
    /// The delegate Command Factory.
    /// </param>
    /// <param name="eventAggregator">
    /// The event Aggregator.
    /// </param>
    /// <param name="validationDialogService">
    /// The validation dialog service.
    /// </param>
    /// <param name="domainEntitiesProvider">
    /// The domain entities provider.
    /// </param>
    /// <param name="lookupDialogService">Service to request lookup conditions</param>
    /// <param name="lookupService">Service to lookup Sequoia entities</param>
    /// <param name="messageBoxService">A message box service</param>
    public ConsolidatedSalesInvoiceCreationPresenter(
        IConsolidatedSalesInvoiceCreationView view,
        IRegionManager regionManager, 
        IDelegateCommandFactory delegateCommandFactory,
        IEventAggregator eventAggregator,
        IValidationDialogService validationDialogService,
        IDomainEntitiesProvider domainEntitiesProvider,
        ILookupDialogService lookupDialogService,
        ISequoiaEntityLookupService lookupService,
        IMessageBoxService messageBoxService) {

      RegionManager = regionManager;
      m_View = view;
      m_EventAggregator = eventAggregator;
      m_ValidationDialogService = validationDialogService;
      m_DomainEntitiesProvider = domainEntitiesProvider;

      m_AccountLookupManager = new SequoiaEntityAccountLookupManager(lookupDialogService, lookupService);

      CreateCommands(delegateCommandFactory);
    }

    /// <summary>
    /// Sets up the Presenter.
    /// </summary>
    /// <param name="accountLookup">Initial Account lookup conditions</param>
    public void SetupPresenter(IAccountLookup accountLookup) {
      m_ViewObject = new NewConsolidatedSalesInvoiceViewObject();
      if (accountLookup != null) {
        m_ViewObject.InvoiceeLookup = accountLookup;
      }

      m_ViewObject.SaleDateTo = DateTime.Today;
      m_ViewObject.SaleDateFrom = DateTime.Today.AddDays(-30);

      SetupLookupManagers();

      m_View.SetPresenter(this);
      m_View.SetViewObject(m_ViewObject);
    }

    /// <summary>
    /// Setup Lookup Managers objects for properties on view object
    /// </summary>
    private void SetupLookupManagers() {
      m_AccountLookupManager.Setup(
        m_ViewObject,
        Utilities.GetMemberName<NewConsolidatedSalesInvoiceViewObject>(x => x.InvoiceeLookup),
        Utilities.GetMemberName<NewConsolidatedSalesInvoiceViewObject>(x => x.Invoicee),
        Utilities.GetMemberName<NewConsolidatedSalesInvoiceViewObject>(x => x.InvoiceeId));
    }

    private void CreateCommands(IDelegateCommandFactory delegateCommandFactory) {
      ShowInvoiceeCommand = delegateCommandFactory.CreateDelegateCommand<object>(ShowInvoiceeCommandHandler);
      LookupInvoiceeCommand = delegateCommandFactory.CreateDelegateCommand<object>(m_AccountLookupManager.LookupAccountCommandHandler);
      AcceptChangesCommand = delegateCommandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
    }

    /// <summary>
    /// Handler for the ShowInvoiceObjectCommand.
    /// </summary>
    /// <param name="args">Command method arguments</param>
    private void ShowInvoiceeCommandHandler(object args) {
      if (m_ViewObject.InvoiceeLookup == null) {
        return;
      }

      IEntityIdentifier entityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(m_ViewObject.InvoiceeLookup.Id);
      m_EventAggregator.GetEvent<OpenAccountByIdEvent>().Publish(entityIdentifier);
    }

    /// <summary>
    /// Handler for the AcceptChanges command.
    /// </summary>
    /// <param name="args">Command method arguments</param>
    private void AcceptChangesCommandHandler(object args) {
      if (!m_View.Validate()) {
        return;
      }

      if (!ValidateInput()) {
        return;
      }

      AcceptCommand.Execute(null);
    }

    /// <summary>
    /// Validates the user input.
    /// </summary>
    /// <returns>
    /// True if input is valid, false otherwise
    /// </returns>
    private bool ValidateInput() {
      IList<IFailedValidationResult> validationProblems = new List<IFailedValidationResult>();

      if (m_ViewObject.InvoiceeLookup == null) {
        validationProblems.Add(new FailedValidationResult {
                                                            ErrorMessage = "Invoicee is mandatory."
                                                            , ErrorType = FailedValidationType.Error
                                                          });
      }

      if (m_ViewObject.SaleDateFrom > m_ViewObject.SaleDateTo) {
        validationProblems.Add(new FailedValidationResult {
                                                            ErrorMessage = "Sale date range is invalid."
                                                            , ErrorType = FailedValidationType.Error
                                                          });
      }

      return m_ValidationDialogService.CheckAndNotify(validationProblems);
    }

    /// <summary>
    /// Gets the dialog output.
    /// </summary>
    /// <returns>The dialog results.</returns>
    public Object GetDialogOutput() {
      DateTime dateTo = m_ViewObject.SaleDateTo;
      return new ConsolidatedSalesInvoiceCreationArgs {
                                                        InvoiceeLookup = m_ViewObject.InvoiceeLookup
                                                        , DateFrom = m_ViewObject.SaleDateFrom
                                                        , DateTo = new DateTime(dateTo.Year, dateTo.Month, dateTo.Day, 23, 59, 59)
                                                      };
    }

    /// <summary>
    /// Void the lookup managers subscription
    /// </summary>
    public void HostClosed() {
      if (m_AccountLookupManager != null) {
        m_AccountLookupManager.TearDown();
      }
    }
  }
}
