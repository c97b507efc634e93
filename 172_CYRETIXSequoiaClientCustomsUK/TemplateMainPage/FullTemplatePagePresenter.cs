/*
 * Lists full templates in a grid and runs new, open, delete and create-declaration actions on the
 * current row. The constructor builds the commands, adds the delete toolbar button and attaches
 * itself to the view. LoadStaticDataList then sets up the grid menu, fetches the templates into a
 * BindingSource, selects the first row and finishes the view. Every handler reads the
 * BindingSource's current row, so LoadStaticDataList must have run first. HostClosed releases the
 * grid and disposes the persistence controller that the constructor created.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.TemplateCreation;
using CYRETIX.Sequoia.Client.Customs.UK.TemplateEditor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Declaration;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.TemplateMainPage
{
    internal class FullTemplatePagePresenter<TEntity> : IStaticDataListPresenter<TEntity> where TEntity : Entity
    {
        #region Fields

        /// <summary>
        /// Assigned only in SetBindingSource and null before that.
        /// </summary>
        private BindingSource m_BindingSource;
        #endregion

        #region Properties
        protected IUnityContainer Container { get; set; }

        protected IPersistenceController PersistenceController { get; set; }

        protected IGridPresenter<Template> ListPresenter { get; set; }

        protected IMessageBoxService MessageBoxService { get; set; }

        protected IRegionManager RegionManager { get; set; }

        protected IDelegateCommandFactory DelegateCommandFactory { get; private set; }

        public ICommand NewItemCommand { get; private set; }

        public ICommand OpenItemCommand { get; private set; }

        /// <summary>
        /// Returns null when no row is current or when the current row is not a TEntity.
        /// </summary>
        public TEntity GetCurrentItem { get { return m_BindingSource.Current as TEntity; } }

        public ICommand DeleteItemCommand { get; private set; }

        public ICommand CreateDeclarationCommand { get; private set; }

        public IStaticDataListView<TEntity> View { get; private set; }
        #endregion

        #region Construction
        public FullTemplatePagePresenter(IUnityContainer container, IPersistenceControllerService persistenceControllerService,
            IGridPresenter<Template> listPresenter, IStaticDataListView<TEntity> templateMainPageView,
            IMessageBoxService messageBoxService, IRegionManager regionManager, 
            IDelegateCommandFactory delegateCommandFactory)
        {
            // This presenter owns the controller: it is shared with the delete controller and
            // disposed in HostClosed.
            PersistenceController = persistenceControllerService.CreatePersistenceController();

            Container = container;
            ListPresenter = listPresenter;
            View = templateMainPageView;
            MessageBoxService = messageBoxService;
            RegionManager = regionManager;
            DelegateCommandFactory = delegateCommandFactory;
            
            // The commands have to exist first, because the delete toolbar button binds
            // DeleteItemCommand.
            CreateCommands();
            View.AddToolbarButton(Resources.DeleteToolbarCaption, Resources.declarationDeleteImage, DeleteItemCommand);
            View.Presenter = this;
        }
        #endregion

        #region Methods
        private void CreateCommands()
        {
            NewItemCommand = DelegateCommandFactory.CreateDelegateCommand<object>(NewTemplateCommandHandler);
            OpenItemCommand = DelegateCommandFactory.CreateDelegateCommand<object>(OpenTemplateCommandHandler, "action://declaration/uk/openTemplate");
            DeleteItemCommand = DelegateCommandFactory.CreateDelegateCommand<object>(DeleteTemplateCommandHandler, "action://declaration/uk/deleteTemplate");
            CreateDeclarationCommand = DelegateCommandFactory.CreateDelegateCommand<object>(CreateDeclarationCommandHandler);

            // Double-clicking a grid row opens that template.
            ListPresenter.DoubleClickCommand = OpenItemCommand;
        }

        /// <summary>
        /// The menu items and grid layout are set before the data is bound. MoveFirst runs after
        /// binding so that a row is current. The create-declaration toolbar button is added after
        /// the delete button that the constructor added.
        /// </summary>
        public void LoadStaticDataList()
        {
            ConfigureGrid();
            SetBindingSource();
            ListPresenter.MoveFirst();
            ListPresenter.MakeFirstColumnVisible();
            SetupView();
        }

        private void SetupView()
        {
            View.AddToolbarButton(Resources.CreateDeclarationFromTemplateCaption, Resources.declarationCreateFromTemplateImage, CreateDeclarationCommand);

            View.SetTitle(Resources.FullTemplateListTitle, Resources.FullTemplateListDescription);
            View.SetListView(ListPresenter.View as Control);
            View.SetViewSize(900, 590); ;
        }

        private void ConfigureGrid()
        {
            ListPresenter.AddContextMenuItem(Resources.NewTemplateContextMenuCaption, Resources.declarationAddImage, 0, NewItemCommand);
            ListPresenter.AddContextMenuItem(Resources.OpenTemplateContextMenuCaption, Resources.declarationOpenImage, 10, OpenItemCommand);
            ListPresenter.AddContextMenuItem(Resources.DeleteTemplateContextMenuCaption, Resources.declarationDeleteImage, 20, DeleteItemCommand);
            ListPresenter.AddContextMenuItem(Resources.CreateDeclarationFromTemplateCaption, Resources.declarationCreateFromTemplateImage, 30, CreateDeclarationCommand);
            ListPresenter.DoubleClickCommand = OpenItemCommand;
            ListPresenter.BuildGrid("grid://templatesList");
        }

        private void SetBindingSource()
        {
            var data = PersistenceController.FetchEntities<Template>(TemplateQueries.GetFullTemplates(),
                                                                 QueryStrategy.DataSourceOnly);
            // Binds with an empty data member, so the fetched list itself is the source and
            // Current is a Template row.
            m_BindingSource = new BindingSource(data, string.Empty);
            ListPresenter.DataSource = m_BindingSource;
        }

        private void CreateDeclarationCommandHandler(object obj)
        {
            var currentTemplate = m_BindingSource.Current as Template;
            if (currentTemplate == null)
            {
                MessageBoxService.Alert(Resources.CreateDeclarationFromTemplateCaption, Resources.SelectTemplateMessage);
                return;
            }
            // When the user is not authorised, this handler returns without showing any message of
            // its own.
            if (!Container.Resolve<CheckAuthorisedToUseTemplatesImplementation>().IsAuthorisedToUseTemplates())
            {
                return;
            }

            var creatorKey = "res://DeclarationCreator/" + currentTemplate.TemplateType.Description;
            var objectFactory = creatorKey.Equals("res://DeclarationCreator/EIDR", StringComparison.InvariantCultureIgnoreCase) ?
                Container.Resolve<IDeclarationCreationInfo>("res://DeclarationCreator/EID") :
                Container.Resolve<IDeclarationCreationInfo>(creatorKey);
            objectFactory.Create(new[] { currentTemplate });
        }

        private void NewTemplateCommandHandler(object obj)
        {
            // A presenter is resolved from the container on each call, and its dialog is shown
            // with a null argument.
            Container.Resolve<ITemplateCreationPresenter>().ShowDialog(null);
        }

        private void DeleteTemplateCommandHandler(object obj)
        {
            var currentTemplate = m_BindingSource.Current as Template;
            if (currentTemplate == null)
            {
                MessageBoxService.Alert(Resources.DeleteTemplateCaption, Resources.SelectTemplateToDeleteMessage);
                return;
            }
            // The delete controller is given this presenter's persistence controller and message
            // service before it deletes.
            var deleteController = Container.Resolve<IDeleteTemplateController>();
            deleteController.PersistenceController = PersistenceController;
            deleteController.MessageBoxService = MessageBoxService;
            deleteController.DeleteTemplate(currentTemplate);
        }

        private void OpenTemplateCommandHandler(object obj)
        {
            var currentTemplate = m_BindingSource.Current as Template;
            if (currentTemplate == null)
            {
                MessageBoxService.Alert(Resources.OpenTemplateCaption, Resources.SelectTemplateToOpenMessage);
                return;
            }
            ShowTemplate(currentTemplate);
        }

        /// <summary>
        /// The editor presenter opens the template first, and a failure alerts and stops. The view
        /// name is keyed by TemplateID. If a view for that template is already in the child-forms
        /// region, it is activated and the newly resolved presenter's view is not added.
        /// </summary>
        private void ShowTemplate(Template currentTemplate)
        {
            var presenter = Container.Resolve<ITemplateEditorHostPresenter>();
            if (!presenter.OpenTemplate(currentTemplate))
            {
                MessageBoxService.Alert(Resources.OpenTemplateCaption, Resources.FailureToOpenTemplateMessage);
                return;
            }
            var viewName = "view://templateEditor/" + (currentTemplate).TemplateID; 
            const string regionName = "region://childForms";
            IRegion region = RegionManager.Regions[regionName]; 
            var existingTemplateView = region.GetView(viewName); 
            if (existingTemplateView != null) 
            { 
                region.Activate(existingTemplateView);
                return; 
            }
            region.Add(presenter.View, viewName);
        }

        public void HostClosed()
        {
            // The persistence controller is disposed even when there is no grid presenter.
            if (ListPresenter != null)
            {
                ListPresenter.HostClosed();
            }
            PersistenceController.Dispose();
        }

        #endregion
    }
}
