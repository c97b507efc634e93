/*
 * Presents the declaration templates of one CRM account as a grid, with New, Open and Delete
 * commands on its toolbar and context menu, and Open also on double-click. The constructor
 * subscribes to template saved and deleted events, then builds the commands and the grid.
 * SetAccount starts a background fetch that refills a binding list shown by the grid. Open and
 * Delete publish events, and New opens a creation dialog; the list itself changes only when saved
 * or deleted events arrive. HostClosed releases the grid and the event subscriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Customs.CDS.TemplateCreation;
using CYRETIX.Sequoia.Client.Customs.CDS.TemplateList;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Common.Validation;
using DevExpress.XtraBars;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.Templates
{
    public class TemplatesPresenter : ITemplatesPresenter
    {
        /// <summary>
        /// One logger shared by all instances, named after this class's type through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ITemplatesView m_View;
        private readonly IToolbarGridPresenter<CrmDeclarationTemplateListViewObject> m_ListPresenter;
        /// <summary>
        /// Set once by SetAccount. The fetch and the saved-event filter dereference it, so they
        /// depend on SetAccount having run first.
        /// </summary>
        private Account m_Account;
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IUnityContainer m_UnityContainer;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IEventAggregator m_EventAggregator;
        /// <summary>
        /// Tokens kept so UnsubscribeFromEvents can detach both handlers when the host closes.
        /// </summary>
        private SubscriptionToken m_CdsTemplateSavedEventSubscriptionToken;
        private SubscriptionToken m_CdsTemplateDeletedSubscriptionToken;

        public IPersistenceController PersistenceController { get; set; }

        public int Position
        {
            get { return 2000; }
        }

        public int GroupOrder
        {
            get { return 200; }
        }

        public string GroupName
        {
            get { return Resources.CdsMenuGroupName; }
        }

        public string Name
        {
            get { return Resources.AccountSpecificTemplateListPresenterNodeName; }
        }

        public Control View
        {
            get { return (Control)m_ListPresenter.View; }
        }

        /// <summary>
        /// The list holds no editable state, so the presenter reports no unsaved changes, and Save
        /// and CanSave below return success with no failures.
        /// </summary>
        public bool IsDirty
        {
            get { return false; }
        }

        public ICommand NewItemCommand { get; private set; }
        public ICommand OpenItemCommand { get; private set; }
        public ICommand DeleteItemCommand { get; private set; }
        /// <summary>
        /// Null until the first fetch error, when HandleError creates it.
        /// </summary>
        public ICommand RetryCommand { get; private set; }

        /// <summary>
        /// Bound to the grid as its DataSource in LoadListControl, so clearing, adding and removing
        /// items here updates the grid.
        /// </summary>
        private readonly BindingList<CrmDeclarationTemplateListViewObject> m_BindingList = new BindingList<CrmDeclarationTemplateListViewObject>();

        public TemplatesPresenter(ITemplatesView view,IServiceClientFactory serviceClientFactory,IDelegateCommandFactory commandFactory,IMessageBoxService messageBoxService, IToolbarGridPresenter<CrmDeclarationTemplateListViewObject> listPresenter,IDomainEntitiesProvider domainEntitiesProvider, IUnityContainer unityContainer,ISequoiaEntityLookupService lookupService,IEventAggregator eventAggregator)
        {
            m_View = view;
            m_ListPresenter = listPresenter;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_UnityContainer = unityContainer;
            m_LookupService = lookupService;
            m_EventAggregator = eventAggregator;
            m_CommandFactory = commandFactory;
            m_MessageBoxService = messageBoxService;
            // CreateCommands must run before LoadListControl, which hands the command properties
            // to the toolbar, context menu and double-click; in the reverse order they would
            // receive null. No fetch starts here: data loads only when SetAccount is called, by
            // which point the service client below has been assigned.
            BindEvents();
            CreateCommands();
            m_View.SetPresenter(this);
            LoadListControl();
            m_CdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
        }

        private void BindEvents()
        {
            m_CdsTemplateSavedEventSubscriptionToken = m_EventAggregator.GetEvent<CdsTemplateSavedEvent>().Subscribe(CdTemplateSavedEventHandler);
            m_CdsTemplateDeletedSubscriptionToken = m_EventAggregator.GetEvent<CdsDeclarationTemplateDeletedEvent>().Subscribe(CdsDeclarationTemplateDeletedEventHandler);
        }

        private void CdsDeclarationTemplateDeletedEventHandler(IEntityIdentifier templateIdentifier)
        {
            // Matches on the wrapped entity's Id. An identifier not found in the list is ignored.
            var entityToRemove = m_BindingList.FirstOrDefault(x => x.WrappedEntity.Id == templateIdentifier.Id);
            if (entityToRemove != null)
            {
                m_BindingList.Remove(entityToRemove);
            }
        }

        /// <summary>
        /// Refetches the whole list when a template is saved for this presenter's account. Accounts
        /// are compared by short code, ignoring case, so "abc" matches "ABC". Saves that carry no
        /// account are ignored.
        /// </summary>
        private void CdTemplateSavedEventHandler(CdsTemplateSavedEventArgs eventArgs)
        {
            if (eventArgs.AssociatedAccount == null)
            {
                return;
            }

            if (eventArgs.AssociatedAccount.ShortCode.Equals(m_Account.ShortCode,StringComparison.CurrentCultureIgnoreCase) == false)
            {
                return;
            }

            FetchTemplateInformationAsync();
        }

        /// <summary>
        /// Only the first call takes effect, and later calls return early, so the presenter stays
        /// bound to one account. Setting the account starts the first fetch.
        /// </summary>
        public void SetAccount(Account accountRecordToDisplay)
        {
            if (m_Account != null)
            {
                return;
            }

            m_Account = accountRecordToDisplay;
            FetchTemplateInformationAsync();
        }

        private void FetchTemplateInformationAsync()
        {
            // The first delegate asks the service for the account's templates and stores them as
            // the worker result. The second delegate handles completion, either reporting an error
            // or filling the list.
            IBackgroundWorker backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) => { e.Result = m_CdsDeclarationServiceClient.GetCdsDeclarationTemplates(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(m_Account.AccountID)); },
                (obj, e) =>
                    {
                        try
                        {
                            if (e.Error != null)
                            {
                                HandleError(e.Error);
                            }
                            else
                            {
                                IList<CdsDeclarationTemplateInformation> templateInformation = (IList<CdsDeclarationTemplateInformation>)e.Result;
                                // Clearing first makes each fetch replace the list, instead of
                                // appending duplicates after a save event or a retry.
                                m_BindingList.Clear();
                                foreach(var template in templateInformation)
                                {
                                    m_BindingList.Add(new CrmDeclarationTemplateListViewObject(template));
                                }
                                m_View.IsBusy = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Failures while filling the list, such as the cast above, are also
                            // routed to HandleError.
                            HandleError(ex);
                        }
                    });

            // Busy is set before the worker starts, so the view shows loading while the call runs.
            m_View.IsBusy = true;

            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Bound to RetryCommand by HandleError. It repeats the same fetch for the current account.
        /// </summary>
        private void RetryCommandHandler(object obj)
        {
            FetchTemplateInformationAsync();
        }

        private void CreateCommands()
        {
            // Each command is created from its handler together with an action URI string passed
            // to the factory.
            NewItemCommand = m_CommandFactory.CreateDelegateCommand<object>(NewItemCommandHandler, "action://declaration/uk/createTemplate");
            OpenItemCommand = m_CommandFactory.CreateDelegateCommand<object>(OpenItemCommandHandler, "action://declaration/uk/openTemplate");
            DeleteItemCommand = m_CommandFactory.CreateDelegateCommand<object>(DeleteItemCommandHandler, "action://declaration/uk/deleteTemplate"); 
        }

        private void DeleteItemCommandHandler(object obj)
        {
            // Only the first selected row is used. With no selection the command does nothing.
            var selectedTemplate = m_ListPresenter.SelectedRows.FirstOrDefault();

            if (selectedTemplate == null)
            {
                return;
            }

            var promptResult = m_MessageBoxService.PromptDelete("this Template");

            if (promptResult == PromptDeleteResult.No)
            {
                return;
            }

            // The row is not removed here. It leaves the list only when a
            // CdsDeclarationTemplateDeletedEvent with its identifier is received.
            m_EventAggregator.GetEvent<DeleteCdsDeclarationTemplateEvent>().Publish(selectedTemplate.TemplateIdentifier);
        }

        private void OpenItemCommandHandler(object obj)
        {
            var selectedTemplate = m_ListPresenter.SelectedRows.FirstOrDefault();

            // Unlike delete, opening with no selection alerts the user.
            if (selectedTemplate == null)
            {
                m_MessageBoxService.Alert(Resources.CrmEditorOpenTemplateCaption, null,Resources.CrmEditorOpenTemplateMessageText);
                return;
            }

            var openTemplateEvent = m_EventAggregator.GetEvent<OpenCdsDeclarationTemplateEvent>();

            OpenCdsDeclarationTemplateEventArgs args = new OpenCdsDeclarationTemplateEventArgs();
            args.CdsDeclarationTemplateEntityIdentifier = selectedTemplate.WrappedEntity.TemplateIdentifier;
            // The template's type code selects the matching internal declaration type lookup,
            // which is sent in the open event together with the template identifier.
            args.CdsInternalDeclarationTypeLookup = m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>("Code = '{0}'",selectedTemplate.WrappedEntity.TemplateType);

            openTemplateEvent.Publish(args);
        }

        private void NewItemCommandHandler(object obj)
        {
            // The account is looked up again by short code. With no account set, the filter
            // receives null. If no lookup is found, the user is alerted and no dialog opens.
            var account = m_LookupService.GetSingleLookup<IAccountLookup>("ShortCode = '{0}'", m_Account?.ShortCode);
            if (account == null)
            {
                m_MessageBoxService.Alert(Resources.CreateNewTemplateFromCrmAccountCaption, null, Resources.CreateNewTemplateFromCrmAccountMessageText);
                return;
            }

            var templatePresenter = m_UnityContainer.Resolve<ICdsTemplateCreationPresenter>();

            // The creation dialog receives the account lookup as its only context object.
            templatePresenter.ShowDialog(new List<object>() { account });
        }

        private void HandleError(Exception ex)
        {
            Logger.Error(x => x.Message("An unexpected exception occured when fetching up the CrmCdsDeclaration Template list").Exception(ex));

            // Each error replaces RetryCommand with a new command that refetches.
            RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);

            m_View.ShowError("810017", Resources.CrmCdsTemplatesActivityName, Resources.CrmCdsTemplatesErrorMessage, "Retry");
        }

        private void LoadListControl()
        {
            // Grid columns come from the builder named by this URI. The same three commands are
            // then added to both the toolbar and the context menu.
            m_ListPresenter.BuildGrid("grid://crmDeclarationTemplateListGridBuilder");

            m_ListPresenter.AddToolbarItemOnly(Resources.NewButtonCaption, Resources.Add, 1.0f, NewItemCommand, BarItemLinkAlignment.Default);
            m_ListPresenter.AddToolbarItemOnly(Resources.OpenButtonCaption, Resources.Edit_Pen, 2.0f, OpenItemCommand, BarItemLinkAlignment.Default);
            m_ListPresenter.AddToolbarItemOnly(Resources.DeleteButtonCaption, Resources.clear, 3.0f, DeleteItemCommand, BarItemLinkAlignment.Default);

            m_ListPresenter.AddContextMenuOnly(Resources.NewButtonCaption, Resources.Add, 10.0f, NewItemCommand, true);
            m_ListPresenter.AddContextMenuOnly(Resources.OpenButtonCaption, Resources.Edit_Pen, 20.0f, OpenItemCommand, true);
            m_ListPresenter.AddContextMenuOnly(Resources.DeleteButtonCaption, Resources.clear, 30.0f, DeleteItemCommand, true);

            m_ListPresenter.DoubleClickCommand = OpenItemCommand;
            m_ListPresenter.DataSource = m_BindingList;

            m_View.SetListView(m_ListPresenter.View);
        }

        public bool Save()
        {
            //nothing o save in this control
            return true;
        }

        public IEnumerable<IFailedValidationResult> CanSave()
        {
            yield break;
        }

        public void HostClosed()
        {
            m_ListPresenter.HostClosed();
            // Unsubscribing stops the event handlers from running after close. The null checks
            // cover tokens that were never assigned.
            UnsubscribeFromEvents();
        }

        private void UnsubscribeFromEvents()
        {
            if (m_CdsTemplateSavedEventSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<CdsTemplateSavedEvent>().Unsubscribe(m_CdsTemplateSavedEventSubscriptionToken);
            }

            if (m_CdsTemplateDeletedSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<CdsDeclarationTemplateDeletedEvent>().Unsubscribe(m_CdsTemplateDeletedSubscriptionToken);
            }
        }
    }
}
