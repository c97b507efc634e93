namespace CYRETIX.Sequoia.Client.Customs.UK.CrmCpcDefaults
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Customs.UK.DataModel;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.DeclarationService;
    using Microsoft.Practices.Unity;
    using Omu.ValueInjecter;
    using ICommand = CYRETIX.Sequoia.Composite.WinForms.Events.ICommand;

    /// <summary>
    /// Presenter for the CRM CPC default by account list dialog - i.e. a collection of CRM CPC defaults relevant to the account whose contacts are being managed.
    /// </summary>
    public class AccountSpecificCrmCpcDefaultListPresenter : IAccountPagePresenter, IBaseAsynchronousDataViewPresenter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IAccountSpecificCrmCpcDefaultListHostView m_HostView;
        private readonly IUnityContainer m_Container;
        private readonly IModalDialogService m_ModalDialogService;
        private readonly IMessageBoxService m_MessageBoxService;
        private IDeclarationServiceClient m_DeclarationServiceClient;
        private Account m_AccountToManage;
        private IEntityIdentifier m_AccountIdentifier;
        private IToolbarGridPresenter<CrmCpcDefaultViewObject> m_ListPresenter;
        private BindingSource m_ListBindingSource;
        private List<CrmCpcDefaultViewObject> m_ListDataSource;
        private IList<ICrmCpcDefault> m_CrmCpcDefaults;
        private readonly IDelegateCommandFactory m_CommandFactory;

        /// <summary>
        /// The command to create a new CRM CPC default.
        /// </summary>
        public ICommand NewCrmCpcDefaultCommand;

        /// <summary>
        /// The command to open the selected CRM CPC default.
        /// </summary>
        public ICommand OpenCrmCpcDefaultCommand;

        /// <summary>
        /// The command to delete the selected CRM CPC default.
        /// </summary>
        public ICommand DeleteCrmCpcDefaultCommand;

        /// <summary>
        /// The command to open the CRM CPC default which was double clicked.
        /// </summary>
        public ICommand OpenCrmDocumentDoubleClickCommand;

        /// <summary>
        /// Gets or sets the persistence controller - used to save changes.
        /// </summary>
        /// <value>The persistence controller - used to save the sub-entities we are managing on account entities.</value>
        public IPersistenceController PersistenceController { get; set; }
         
        /// <summary>
        /// Gets the tab position (where to place this pane in the navigation list).
        /// </summary>
        /// <value>The tab position.</value>
        public int Position
        {
            get { return 800; }
        }

        /// <summary>
        /// Gets the group order (where to place this in the group).
        /// </summary>
        /// <value>The group order.</value>
        public int GroupOrder
        {
            get { return 10; }
        }

        /// <summary>
        /// Gets the name of the navigation group this pane belongs to.
        /// </summary>
        /// <value>The name of the group.</value>
        public string GroupName
        {
            get { return Properties.Resources.ChiefMenuGroupName; }
        }

        /// <summary>
        /// Gets the name of the pane.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return Properties.Resources.AccountSpecificCrmCpcDefaultListPresenterName; }
        }
        
        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view - a user control.</value>
        public Control View
        {
            get { return m_HostView as Control; }
        }

        /// <summary>
        /// Gets a value indicating whether the list has unsaved changes.
        /// </summary>
        /// <value><c>true</c> if there are unsaved changes; otherwise, <c>false</c>.</value>
        public bool IsDirty { get; private set; }

        /// <summary>
        /// Gets the retry command - used to fetch the data again after an error.
        /// </summary>
        /// <value>The retry command.</value>
        public ICommand RetryCommand { get; private set; }

        /// <summary>
        /// Gets the server client for the declaration service.
        /// </summary>
        /// <value>The declaration service client.</value>
        IDeclarationServiceClient DeclarationServiceClient
        {
            get { return m_DeclarationServiceClient ?? (m_DeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>()); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccountSpecificCrmCpcDefaultListPresenter"/> class and sets the view.
        /// </summary>
        /// <param name="serviceClientFactory">The service client factory - to fetch CRM CPC defaults from the database.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider - to create empty CRM CPC default instances.</param>
        /// <param name="hostView">The host view.</param>
        /// <param name="container">The unity container.</param>
        /// <param name="delegateCommandFactory">The delegate command factory - to create the commands for the host form.</param>
        /// <param name="modalDialogService">The modal dialog service - to show the modal dialog to edit Crm CPC defaults.</param>
        /// <param name="messageBoxService">The message box service to prompt user to confirm deletion of CPC defaults from list.</param>
        public AccountSpecificCrmCpcDefaultListPresenter(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, IAccountSpecificCrmCpcDefaultListHostView hostView,
                                                   IUnityContainer container, IDelegateCommandFactory delegateCommandFactory, IModalDialogService modalDialogService, IMessageBoxService messageBoxService)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_HostView = hostView;
            m_Container = container;
            m_ModalDialogService = modalDialogService;
            m_MessageBoxService = messageBoxService;

            m_CommandFactory = delegateCommandFactory;
            CreateCommands(delegateCommandFactory);

            m_HostView.SetPresenter(this);
        }

        /// <summary>
        /// Sets the account whose CRM CPC defaults we are going to manage.
        /// </summary>
        /// <param name="accountRecordToDisplay">The account record containing the CRM CPC defaults we are to manage (or will have new instances saved against).</param>
        public void SetAccount(Account accountRecordToDisplay)
        {
            // only set the account once - if the account has already been set then the data has already been loaded (or is about to be loaded - and we don't want to load the data twice)
            if (m_AccountToManage != null)
                return;

            m_AccountToManage = accountRecordToDisplay;

            // keep track of the account entity (and its identifier)
            IAccount entityAccount = m_DomainEntitiesProvider.CreateSequoiaEntity<IAccount>(m_AccountToManage.AccountID);
            m_AccountIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(entityAccount);

            FetchDataAsync();
        }

        /// <summary>
        /// Creates the commands.
        /// </summary>
        /// <param name="delegateCommandFactory">The delegate command factory to use to create the commands.</param>
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            NewCrmCpcDefaultCommand = delegateCommandFactory.CreateDelegateCommand<object>(NewCrmCpcDefaultCommandHandler);
            OpenCrmCpcDefaultCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenCrmCpcDefaultCommandHandler);
            DeleteCrmCpcDefaultCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCrmCpcDefaultCommandHandler);
            OpenCrmDocumentDoubleClickCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenCrmCpcDefaultDoubleClickCommandHandler);
        }

        /// <summary>
        /// Handles the retry command - which queries the database again, and populates the dialog with the results if possible.
        /// </summary>
        /// <param name="obj">Unused parameter.</param>
        private void RetryCommandHandler(object obj)
        {
            FetchDataAsync();
        }
        
        /// <summary>
        /// Fetches the data - that is, the interface tells the presenter to fetch the data from the server.
        /// </summary>
        private void FetchDataAsync()
        {
            if (m_AccountToManage == null)
                return;

            var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker((sender, args) =>
            {
                args.Result = DeclarationServiceClient.GetCrmCpcDefaults(m_AccountIdentifier, m_DomainEntitiesProvider);
            }, (sender, args) =>
            {
                try
                {
                    if (args.Error == null)
                    {
                        m_CrmCpcDefaults = args.Result as IList<ICrmCpcDefault>;
                        ShowListWithResults(m_CrmCpcDefaults);
                    }
                    else
                        HandleErrors(args.Error);
                }
                catch (Exception e)
                {
                    HandleErrors(e);
                }
            });

            m_HostView.IsBusy = true;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Handles the errors which can occur when fetching and displaying the data.
        /// </summary>
        /// <param name="exception">The exception which occured.</param>
        void HandleErrors(Exception exception)
        {
            Logger.Error(x => x.Message("An unexpected error occured when fetching Crm CPC default data, Short Code: {0}", m_AccountToManage.ShortCode).Exception(exception));
            RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            m_HostView.ShowError(errorCode: "04898", activityName: "Fetching CPC default data", errorMessage: "An unexpected error occured when fetching Crm CPC default data. If this problem " +
                                    "persists, please contact the CYRETIX Helpdesk.", retryText: "Retry");
        }

        /// <summary>
        /// Shows the list with results.
        /// </summary>
        /// <param name="results">The results.</param>
        private void ShowListWithResults(IList<ICrmCpcDefault> results)
        {
            m_ListPresenter = m_Container.Resolve<IToolbarGridPresenter<CrmCpcDefaultViewObject>>();
            m_ListPresenter.BuildGrid("grid://accountSpecificCpcDefaultList");

            m_ListDataSource = results.Select(x => new CrmCpcDefaultViewObject(x))
                                           .ToList();
            m_ListBindingSource = new BindingSource(m_ListDataSource, string.Empty);
            m_ListPresenter.DataSource = m_ListBindingSource;

            m_ListPresenter.AddContextMenuItem(Properties.Resources.AccountSpecificCrmDocumentListPresenterNewButtonCaption,
                                               Properties.Resources.declarationAddImage, 10f, NewCrmCpcDefaultCommand, true);
            m_ListPresenter.AddContextMenuItem(Properties.Resources.AccountSpecificCrmDocumentListPresenterOpenButtonCaption,
                                               Properties.Resources.declarationOpenImage, 20f, OpenCrmCpcDefaultCommand, true);
            m_ListPresenter.AddContextMenuItem(Properties.Resources.AccountSpecificCrmDocumentListPresenterDeleteButtonCaption,
                                               Properties.Resources.declarationDeleteImage, 30f, DeleteCrmCpcDefaultCommand, true);

            m_ListPresenter.DoubleClickCommand = OpenCrmDocumentDoubleClickCommand;

            m_HostView.IsBusy = false;
            m_HostView.DisplayList(m_ListPresenter.View);
        }

        /// <summary>
        /// Saves the tab's state - either locally or to the database (as appropriate).
        /// </summary>
        /// <returns><c>true</c> if the state is saved; <c>false</c> otherwise. </returns>
        public bool Save()
        {
            if (m_AccountToManage == null)
                return true;

            if (!IsDirty)
                return true;

            try
            {
                DeclarationServiceClient.SaveCrmCpcDefaults(m_AccountIdentifier, m_CrmCpcDefaults);
                IsDirty = false;
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when saving.").Exception(ex));
                return false;
            }
        }

        /// <summary>
        /// Determines whether the state can be saved or not - should validation fail it will return a list of validation results.
        /// </summary>
        /// <returns>Any failed validation results that were found when trying to validate the state.</returns>
        public IEnumerable<IFailedValidationResult> CanSave()
        {
            if (m_AccountToManage == null)
                yield break;

            if (!IsDirty)
                yield break;

            var duplicatedCpcs = (from x in m_CrmCpcDefaults
                                  group x.CpcCode by x.CpcCode
                                  into x
                                  select new { Cpc = x.Key, Count = x.Count() })
                                 .Where(x => x.Count > 1);

            if (!duplicatedCpcs.Any())
                yield break;

            yield return new FailedValidationResult { ErrorMessage = Properties.Resources.AccountSpecificCrmCpcDefaultListPresenterDuplicateCpcMessage, ErrorType = FailedValidationType.DataItemInError, RuleName = "DuplicateCpcCodeDefaults" };
        }

        /// <summary>
        /// Opens the CRM CPC default which was double clicked.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void OpenCrmCpcDefaultDoubleClickCommandHandler(object obj)
        {
            OpenCrmCpcDefaultCommandHandler(((List<CrmCpcDefaultViewObject>)obj).Cast<object>().ToList());
        }

        /// <summary>
        /// Deletes the CRM document - removes it from the list.
        /// </summary>
        /// <param name="obj">The commands arguments - a list of items to remove - which will actually only contain one item.</param>
        private void DeleteCrmCpcDefaultCommandHandler(object obj)
        {
            var item = ((List<object>)obj).OfType<CrmCpcDefaultViewObject>().FirstOrDefault();
            if (item == null)
                return;
        
            var messageResult = m_MessageBoxService.PromptDelete(Properties.Resources.AccountSpecificCrmCpcDefaultListPresenterName, Properties.Resources.AccountSpecificCrmCpcDefaultListPresenterDeleteMessage);
            if (messageResult == PromptDeleteResult.No)
                return;

            m_CrmCpcDefaults.Remove((ICrmCpcDefault)item.WrappedEntity);
            m_ListBindingSource.Remove(item);
            IsDirty = true;

            m_ListBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Opens the CRM CPC default command handler.
        /// </summary>
        /// <param name="obj">The commands arguments - a list of items to open - which will actually only contain one item.</param>
        private void OpenCrmCpcDefaultCommandHandler(object obj)
        {
            var item = ((List<object>)obj).OfType<CrmCpcDefaultViewObject>().FirstOrDefault();
            if (item == null)
                return;

            var crmCpcDefaultPresenter = m_Container.Resolve<ICrmCpcDefaultPresenter>();
            var crmCpcDefault = m_DomainEntitiesProvider.CreateSequoiaEntity<ICrmCpcDefault>();
            crmCpcDefault.InjectFrom(item.WrappedEntity);
            crmCpcDefaultPresenter.OpenCrmCpcDefault(crmCpcDefault);

            object dialogResult;
            if (m_ModalDialogService.ShowDialog(crmCpcDefaultPresenter, out dialogResult) != MessageDialogResult.Yes)
                return;

            var returnedDocument = dialogResult as ICrmCpcDefault;
            if (returnedDocument == null)
                return;

            item.WrappedEntity.InjectFrom(returnedDocument);
            item.Refresh();

            this.IsDirty = true;

            m_ListBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Creates the new CRM CPC default command handler (opens in edit mode).
        /// </summary>
        /// <param name="obj">unused</param>
        private void NewCrmCpcDefaultCommandHandler(object obj)
        {
            var crmCpcDefaultPresenter = m_Container.Resolve<ICrmCpcDefaultPresenter>();
            crmCpcDefaultPresenter.CreateNewCrmCpcDefault(m_AccountToManage);

            object dialogResult;
            if (m_ModalDialogService.ShowDialog(crmCpcDefaultPresenter, out dialogResult) != MessageDialogResult.Yes)
                return;

            var crmCpcDefault = dialogResult as ICrmCpcDefault;
            if (crmCpcDefault == null)
                return;

            m_CrmCpcDefaults.Add(crmCpcDefault);
            IsDirty = true;

            m_ListDataSource.Add(new CrmCpcDefaultViewObject(crmCpcDefault));
            m_ListBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// The host has closed - tidy up.
        /// </summary>
        public void HostClosed()
        {
            if (m_AccountToManage == null)
                return;

            if (m_ListPresenter != null)
                m_ListPresenter.HostClosed();

            m_ListPresenter = null;
            
            m_AccountToManage = null;
        }
    }
}
