/*
 * Shows the templates of one account on an account page, leaving out the import and export
 * favourite types, and handles the commands run on them. The constructor creates the commands
 * first and then builds the grid, because the context menu and double-click binding take the
 * command instances as they are at that moment. SetAccount starts a background load whose
 * completion wraps the filtered templates in a BindingSource for the grid and then subscribes to
 * the account's Templates list, so templates added later are appended. The delete and add paths
 * both cast the grid's DataSource to BindingSource, so they rely on a load having completed.
 * Opening reuses an existing editor in the child forms region keyed by template ID, and creating a
 * declaration passes two authorisation checks before resolving a creator by template type.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.CrmAccountTemplateList
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Customs.UK.AuthorisationProviders;
    using CYRETIX.Sequoia.Client.Customs.UK.Properties;
    using CYRETIX.Sequoia.Client.Customs.UK.TemplateCreation;
    using CYRETIX.Sequoia.Client.Customs.UK.TemplateEditor;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
    using CYRETIX.Sequoia.Client.Interface.Declaration;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Services;

    using FensaFen.Persistence.Rdb;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// Provides control logic for the Account Specific Template List view
    /// </summary>
    public class AccountSpecificTemplateListPresenter : IAccountPagePresenter, IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// One logger per declaring type, shared by every instance; HandleErrors is its only user
        /// here.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly IAccountSpecificTemplateListView m_View;
        /// <summary>
        /// Copied onto the delete controller on every delete; nothing in this class assigns it, so
        /// its value depends on whoever sets it from outside.
        /// </summary>
        public IPersistenceController PersistenceController { get; set; }
        #region IAccountPagePresenter Members

        /// <summary>
        /// Position in the series of logical groupings of Tabs
        /// </summary>
        public int Position { get { return 500; } }

        /// <summary>
        /// Group order
        /// </summary>
        public int GroupOrder { get { return 10; } }

        /// <summary>
        /// The name of the group in which the presenter is to appear in
        /// </summary>
        public string GroupName { get { return Resources.ChiefMenuGroupName; } }

        /// <summary>
        /// The presenter name
        /// </summary>
        public string Name { get { return Resources.AccountSpecificTemplateListPresenterNodeName; } }

        /// <summary>
        /// The view being presented
        /// </summary>
        public Control View { get { return m_View as Control; } }

        /// <summary>
        /// Null until SetAccount runs, and then fixed: SetAccount ignores every later call, so the
        /// page keeps its first account.
        /// </summary>
        public Account AccountToManage { get; private set; }


        protected IUnityContainer Container { get; set; }
        protected IMessageBoxService MessageBoxService { get; set; }
        protected IRegionManager RegionManager { get; set; }
        /// <summary>
        /// Resolved and built in LoadListControl. Its DataSource is replaced on each successful
        /// load, and the add and delete paths cast it to BindingSource.
        /// </summary>
        protected IToolbarGridPresenter<Template> ListPresenter { get; private set; }
        protected IAuthorisationService AuthorisationService { get; private set; }

        public ICommand NewTemplateCommand { get; private set; }
        public ICommand OpenTemplateCommand { get; private set; }
        public ICommand DeleteTemplateCommand { get; private set; }
        public ICommand CreateDeclarationFromTemplateCommand { get; private set; }
        public ICommand OpenTemplateDoubleClickCommand { get; private set; }
        /// <summary>
        /// Not created in SetupCommands; it stays null until the first load failure, when
        /// HandleErrors creates it.
        /// </summary>
        public ICommand RetryCommand { get; private set; }

        /// <summary>
        /// Whether or the underlying BusinessObject is Dirty, and can be updated.
        /// </summary>
        public bool IsDirty { get { return false; } }

        #endregion

        /// <summary>
        /// Primary constructor
        /// </summary>
        /// <param name="container" > the injected container</param>
        /// <param name="messageBoxService">the injected message box service</param>
        /// <param name="regionManager">the injected region manager</param>
        /// <param name="authorisationService">The authorisation service</param>
        /// <param name="view">The view</param>
        /// <param name="commandFactory">Service for creating delegate commands</param>
        public AccountSpecificTemplateListPresenter(
            IUnityContainer container,
            IMessageBoxService messageBoxService,
            IRegionManager regionManager,
            IAuthorisationService authorisationService,
            IAccountSpecificTemplateListView view,
            IDelegateCommandFactory commandFactory)
        {
            m_CommandFactory = commandFactory;
            this.Container = container;
            this.MessageBoxService = messageBoxService;
            this.RegionManager = regionManager;
            this.AuthorisationService = authorisationService;
            m_View = view;
            // The view is given the presenter before any command or grid exists.
            m_View.SetPresenter(this);
            // Must come before LoadListControl: the menu items and the double-click binding take
            // the command references at that time, and in the reverse order they would all receive
            // null.
            this.SetupCommands();
            this.LoadListControl("grid://accountSpecificTemplateList");
        }

        /// <summary>
        /// Loads a newly selected Account from the global collection to be used within this presenter for display.
        /// </summary>
        /// <param name="accountRecordToDisplay">The AccountRecord for display</param>
        public void SetAccount(Account accountRecordToDisplay)
        {
            // Only the first account counts; a later call, even with a different account, neither
            // replaces it nor reloads.
            if (AccountToManage != null)
            {
                return;
            }
            this.AccountToManage = accountRecordToDisplay;
            this.FetchDataAsync();
        }

        private void FetchDataAsync()
        {
            // Without an account there is nothing to load, so a Retry before SetAccount does
            // nothing.
            if (AccountToManage == null)
            {
                return;
            }

            // The first delegate produces the result on the worker; the second consumes it on
            // completion, where it reports errors, binds the grid and clears the busy flag.
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                    (obj, e) =>
                        {
                            // Where is deferred, so this line only builds the query; the favourite
                            // comparison runs per template when the result is enumerated after
                            // completion, looking up both favourite types again for each item.
                            e.Result = AccountToManage.Templates.Where(
                                d =>
                                d.TemplateType
                                != TemplateTypeDataRow.ImportFavourite(AccountToManage.PersistenceManager)
                                && d.TemplateType
                                != TemplateTypeDataRow.ExportFavourite(AccountToManage.PersistenceManager));
                        },
                    (obj, e) =>
                        {
                            try
                                {
                                    // On failure the result is not touched: the error is logged
                                    // and shown with a Retry action, and IsBusy is not reset on
                                    // this path.
                                    if (e.Error != null)
                                    {
                                        this.HandleErrors(e.Error);
                                        return;
                                    }
                                    // The as cast yields null if the result is not a template
                                    // sequence, and that null is bound as the data source.
                                    var templateList = e.Result as IEnumerable<Template>;
                                    this.ListPresenter.DataSource = new BindingSource
                                                                        {
                                                                            DataSource = templateList
                                                                        };
                                    // Subscribing after the grid is bound means only templates
                                    // added after the load reach TemplatesListChanged.
                                    AccountToManage.Templates.ListChanged += this.TemplatesListChanged;
                                    m_View.IsBusy = false;
                                }
                                catch (Exception exception)
                                {
                                    this.HandleErrors(exception);
                                }
                        });
            // Set before the worker starts; only a successful completion clears it.
            m_View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        private void HandleErrors(Exception exception)
        {
            // AccountToManage is non-null here because FetchDataAsync returns early without one,
            // so ShortCode can be read safely.
            Logger.Error(x => x.Message("An unexpected error occured when fetching Crm Templates, Short Code: {0}", this.AccountToManage.ShortCode).Exception(exception));

            // A fresh command is created on each failure, and its handler just reruns
            // FetchDataAsync.
            RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            // Passes the view an error code, a title, a message built from the support address
            // resource, and a caption for the retry action.
            m_View.ShowError("04885", "Fetching Templates", string.Format(Resources.AccountTemplateListLoadingErrorMessage, Resources.SupportEmailAddress), "Retry");
        }
        private void RetryCommandHandler(object obj)
        {
            FetchDataAsync();
        }

        private void TemplatesListChanged(object sender, ListChangedEventArgs e)
        {
            // Only additions are handled; deletions made through this page are removed from the
            // BindingSource directly by the delete handler.
            if (e.ListChangedType != ListChangedType.ItemAdded)
            {
                return;
            }

            // NewIndex refers to the account's full Templates list, favourites included, not to
            // the filtered grid list, so the item is read from the source list and filtered again
            // by the same rule the load uses.
            Template newTemplate = AccountToManage.Templates[e.NewIndex];

            if (newTemplate.TemplateType != TemplateTypeDataRow.ImportFavourite(AccountToManage.PersistenceManager)
                && newTemplate.TemplateType != TemplateTypeDataRow.ExportFavourite(AccountToManage.PersistenceManager))
            {
                ((BindingSource)ListPresenter.DataSource).Add(newTemplate);
            }
        }

        /// <summary>
        /// Menu order values 10, 20, 30 and 40 place New, Open, Delete and Create Declaration in
        /// that sequence.
        /// </summary>
        private void LoadListControl(string gridBuilderName)
        {
            ListPresenter = this.Container.Resolve<IToolbarGridPresenter<Template>>();
            ListPresenter.BuildGrid(gridBuilderName);
            ListPresenter.AddContextMenuItem(Resources.AccountSpecificTemplateListPresenterNewButtonCaption, Resources.declarationAddImage, 10, NewTemplateCommand, true);
            ListPresenter.AddContextMenuItem(Resources.AccountSpecificTemplateListPresenterOpenButtonCaption, Resources.declarationOpenImage, 20, OpenTemplateCommand, true);
            ListPresenter.AddContextMenuItem(Resources.AccountSpecificTemplateListPresenterDeleteButtonCaption, Resources.declarationDeleteImage, 30, DeleteTemplateCommand, true);
            ListPresenter.AddContextMenuItem(Resources.AccountSpecificTemplateListPresenterCreateDeclarationButtonCaption, Resources.declarationCreateFromTemplateImage, 40, CreateDeclarationFromTemplateCommand, true);
            ListPresenter.DoubleClickCommand = OpenTemplateDoubleClickCommand;
            // The grid's own view is embedded into this presenter's view.
            m_View.SetView(ListPresenter.View);
        }

        private void SetupCommands()
        {
            // The three action URIs passed here are not given to the create-declaration command on
            // the following line.
            NewTemplateCommand = m_CommandFactory.CreateDelegateCommand<object>(NewTemplateCommandHandler, "action://declaration/uk/createTemplate");
            OpenTemplateCommand = m_CommandFactory.CreateDelegateCommand<IList<object>>(OpenTemplateCommandHandler, "action://declaration/uk/openTemplate");
            DeleteTemplateCommand = m_CommandFactory.CreateDelegateCommand<IList<object>>(DeleteTemplateCommandHandler, "action://declaration/uk/deleteTemplate");
            CreateDeclarationFromTemplateCommand = m_CommandFactory.CreateDelegateCommand<IList<object>>(CreateDeclarationFromTemplateCommandHandler);
            // Double-click hands over typed templates, while the menu Open command hands over
            // objects that are cast later.
            OpenTemplateDoubleClickCommand = m_CommandFactory.CreateDelegateCommand<IList<Template>>(OpenTemplateDoubleClickCommandHandler, "action://declaration/uk/openTemplate");
        }

        private void CreateDeclarationFromTemplateCommandHandler(IList<object> selectedTemplates)
        {
            // Exactly one selection is needed; zero or several selected rows are ignored without a
            // message.
            if (selectedTemplates == null || selectedTemplates.Count != 1)
            {
                return;
            }

            // First gate is a general check on using templates; the per-template key check comes
            // after the item is confirmed to be a Template.
            var checkAuthorisedToUseTemplatesImplementation = Container.Resolve<CheckAuthorisedToUseTemplatesImplementation>();
            if (!checkAuthorisedToUseTemplatesImplementation.IsAuthorisedToUseTemplates())
            {
                return;
            }

            // A selected item that is not a Template becomes null and triggers the alert below.
            var selectedTemplate = selectedTemplates[0] as Template;
            if (selectedTemplate == null)
            {
                MessageBoxService.Alert(
                    Resources.CreateDeclarationFromTemplateCaption,
                    Resources.SelectTemplateMessage);
                return;
            }

            // Builds the authorisation key for this template; a failed check returns without a
            // message.
            string authorisationKey = TemplateAuthorisationWrapper.GetAuthorisationKey(selectedTemplate);

            if (!AuthorisationService.IsAuthorised(authorisationKey, null))
            {
                return;
            }

            string resolverOverride = "res://DeclarationCreator/" + selectedTemplate.TemplateType.Description;
            var declarationCreatorController = this.Container.Resolve<IDeclarationCreationInfo>(resolverOverride);
            // The creator receives the single template as a one-element array.
            declarationCreatorController.Create(new[] { selectedTemplate });
        }

        private void DeleteTemplateCommandHandler(IList<object> selectedTemplates)
        {
            if (selectedTemplates == null || selectedTemplates.Count != 1)
            {
                return;
            }

            // A selected item that is not a Template becomes null and gets the select-a-template
            // alert.
            var selectedTemplate = selectedTemplates[0] as Template;
            if (selectedTemplate == null)
            {
                MessageBoxService.Alert(
                    Resources.DeleteTemplateCaption,
                    Resources.SelectTemplateToDeleteMessage);
                return;
            }

            // The controller is given this presenter's persistence controller and message box
            // service before the delete is attempted.
            var deleteTemplateController = Container.Resolve<IDeleteTemplateController>();
            deleteTemplateController.PersistenceController = this.PersistenceController;
            deleteTemplateController.MessageBoxService = this.MessageBoxService;
            // The row leaves the grid only when the controller reports success, so a cancelled or
            // failed delete keeps it visible.
            if (deleteTemplateController.DeleteTemplate(selectedTemplate))
            {
                ((BindingSource)ListPresenter.DataSource).Remove(selectedTemplate);
            }
        }

        private void OpenTemplateCommandHandler(IList<object> selectedTemplates)
        {
            if (selectedTemplates == null || selectedTemplates.Count != 1)
            {
                return;
            }
            // A non-Template item arrives as null, and ShowTemplate answers it with an alert.
            this.ShowTemplate(selectedTemplates[0] as Template);
        }

        private void OpenTemplateDoubleClickCommandHandler(IList<Template> selectedTemplates)
        {
            if (selectedTemplates == null || selectedTemplates.Count != 1)
            {
                return;
            }
            this.ShowTemplate(selectedTemplates[0]);
        }

        private void ShowTemplate(Template selectedTemplate)
        {
            // Reached from both open commands; a null here means the selection was not a template.
            if (selectedTemplate == null)
            {
                MessageBoxService.Alert(
                    Resources.OpenTemplateCaption,
                    Resources.SelectTemplateToOpenMessage);
                return;
            }
            // Keying the view by TemplateID means opening the same template twice activates the
            // existing editor rather than adding a second one.
            string templateEditorViewUri = "view://templateEditor/" + selectedTemplate.TemplateID; // Unique per template
            IRegion childFormsRegion = RegionManager.Regions["region://childForms"];
            object existingView = childFormsRegion.GetView(templateEditorViewUri);
            if (existingView != null)
            {
                childFormsRegion.Activate(existingView);
                return;
            }

            ITemplateEditorHostPresenter presenter = Container.Resolve<ITemplateEditorHostPresenter>();
            // The editor view is added to the region only when OpenTemplate succeeds; otherwise
            // nothing is added and a failure alert is shown.
            if (presenter.OpenTemplate(selectedTemplate))
            {
                childFormsRegion.Add(presenter.View, templateEditorViewUri);
                return;
            }
            MessageBoxService.Alert(
                Resources.OpenTemplateCaption,
                Resources.FailureToOpenTemplateMessage);
        }

        private void NewTemplateCommandHandler(object obj)
        {
            // A template cannot be created while the account row is still newly Added, and the
            // user is told so.
            if (AccountToManage.RowState == System.Data.DataRowState.Added)
            {
                MessageBoxService.Alert(Resources.AccountSpecificTemplateListPresenterNewTemplateMessageCaption, Resources.AccountSpecificTemplateListPresenterNewTemplateMessage);
                return;
            }

            var presenter = Container.Resolve<ITemplateCreationPresenter>();
            // The creation dialog receives this account as a one-element array.
            presenter.ShowDialog(new[] { this.AccountToManage });
        }

        /// <summary>
        /// This method is called if the Host view is closed, via either Save or Cancel
        /// release any tied up resources here as required
        /// </summary>
        public void HostClosed()
        {
            // With no account set, the grid's HostClosed is skipped as well.
            if (this.AccountToManage == null)
            {
                return;
            }
            if (ListPresenter != null)
                ListPresenter.HostClosed();
        }

        /// <summary>
        /// Determines whether this instance can save.
        /// </summary>
        /// <returns>the collection of Validation Exceptions that caused the failure to save</returns>
        public IEnumerable<IFailedValidationResult> CanSave()
        {
            // Yields no validation failures whether or not an account is set.
            if (this.AccountToManage == null)
            {
                yield break;
            }
        }

        /// <summary>
        /// Returns true in both branches.
        /// </summary>
        public bool Save()
        {
            if (this.AccountToManage == null)
            {
                return true;
            }
            return true;
        }
    }
}
