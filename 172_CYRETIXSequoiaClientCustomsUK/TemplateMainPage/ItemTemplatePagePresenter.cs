/*
 * Presents the list of item templates. It builds the grid with its context menu and toolbar,
 * fetches templates into a BindingSource, and routes the new, open and delete actions through
 * commands. The constructor must run CreateCommands before the toolbar and grid menus are wired.
 * LoadStaticDataList must run before any command handler, since the handlers read m_BindingSource,
 * which is only created there. Opening either activates an editor already open for the template or
 * adds a new one to the child forms region. HostClosed disposes the persistence controller created
 * in the constructor.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.TemplateCreation;
using CYRETIX.Sequoia.Client.Customs.UK.TemplateEditor;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;


namespace CYRETIX.Sequoia.Client.Customs.UK.TemplateMainPage
{
    internal class ItemTemplatePagePresenter<TEntity> : IStaticDataListPresenter<TEntity> where TEntity : Entity
    {
        /// <summary>
        /// Created on each LoadStaticDataList and null until then; its Current item is what the
        /// open and delete commands act on.
        /// </summary>
        private BindingSource m_BindingSource;
        public ICommand NewItemCommand { get; private set; }
        public ICommand OpenItemCommand { get; private set; }
        
        /// <summary>
        /// Returns null when nothing is selected or when the current item is not a TEntity.
        /// </summary>
        public TEntity GetCurrentItem
        {
            get
            {
                return m_BindingSource.Current as TEntity;
            }
        }

        public ICommand DeleteItemCommand { get; private set; }
        
        public IStaticDataListView<TEntity> View { get; private set; }
        protected IUnityContainer Container { get; set; }
        protected IPersistenceController PersistenceController { get; set; }
        protected IGridPresenter<Template> ListPresenter { get; set; }
        protected IMessageBoxService MessageBoxService { get; set; }
        protected IRegionManager RegionManager { get; set; }
        protected IDelegateCommandFactory DelegateCommandFactory { get; private set; }

        public ItemTemplatePagePresenter(IUnityContainer container, IPersistenceControllerService persistenceControllerService, IGridPresenter<Template> listPresenter, 
            IStaticDataListView<TEntity> templateMainPageView, IMessageBoxService messageBoxService, IRegionManager regionManager, IDelegateCommandFactory delegateCommandFactory)
        {
            // The presenter owns this persistence controller; it is shared with the delete
            // controller and disposed in HostClosed.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            Container = container;
            ListPresenter = listPresenter;
            View = templateMainPageView;
            MessageBoxService = messageBoxService;
            RegionManager = regionManager;
            DelegateCommandFactory = delegateCommandFactory;
            
            // The commands must exist before the toolbar button and grid context menu receive
            // them.
            CreateCommands();
            View.AddToolbarButton(Resources.DeleteToolbarCaption, Properties.Resources.declarationDeleteImage, DeleteItemCommand);
            View.Presenter = this;
        }

        private void CreateCommands()
        {
            NewItemCommand = DelegateCommandFactory.CreateDelegateCommand<object>(NewTemplateCommandHandler);
            OpenItemCommand = DelegateCommandFactory.CreateDelegateCommand<object>(OpenTemplateCommandHandler, "action://declaration/uk/openTemplate");
            DeleteItemCommand = DelegateCommandFactory.CreateDelegateCommand<object>(DeleteTemplateCommandHandler, "action://declaration/uk/deleteTemplate");
            ListPresenter.DoubleClickCommand = OpenItemCommand;
        }

        public void LoadStaticDataList()
        {
            // Grid columns and menus are built before the data source is attached, and only then
            // is the list moved to its first row.
            ConfigureGrid();
            SetBindingSource();
            ListPresenter.MoveFirst();
            ListPresenter.MakeFirstColumnVisible();
            View.SetTitle(Resources.ItemTemplateListTitle, Resources.ItemTemplateListDescription);
            View.SetListView(ListPresenter.View as Control);
            View.SetViewSize(900, 590);
        }

        private void ConfigureGrid()
        {
            ListPresenter.AddContextMenuItem(Resources.NewTemplateContextMenuCaption, Properties.Resources.declarationAddImage, 0, NewItemCommand);
            ListPresenter.AddContextMenuItem(Resources.OpenTemplateContextMenuCaption, Properties.Resources.declarationOpenImage, 10, OpenItemCommand);
            ListPresenter.AddContextMenuItem(Resources.DeleteTemplateContextMenuCaption, Properties.Resources.declarationDeleteImage, 20, DeleteItemCommand);
            ListPresenter.DoubleClickCommand = OpenItemCommand;
            ListPresenter.BuildGrid("grid://templatesList");
        }

        private void SetBindingSource()
        {
            var templateList = PersistenceController.FetchEntities<Template>(TemplateQueries.GetItemTemplates(), QueryStrategy.DataSourceOnly);
            m_BindingSource = new BindingSource(templateList, string.Empty);
            ListPresenter.DataSource = m_BindingSource;
        }

        #region Commands

        private void NewTemplateCommandHandler(object obj)
        {
            var itemTemplateCreationPresenter = Container.Resolve<ITemplateCreationPresenter>();
            itemTemplateCreationPresenter.ShowDialog(null);
        }
        
        private void DeleteTemplateCommandHandler(object obj)
        {
            // Current is read as a Template, not TEntity, so a selection of any other type counts
            // as no selection and only an alert is shown.
            var currentTemplate = m_BindingSource.Current as Template;
            if (currentTemplate == null)
            {
                MessageBoxService.Alert(Resources.DeleteTemplateCaption, Resources.SelectTemplateToDeleteMessage, null);
                return;
            }
            // A delete controller is resolved on each call and given this presenter's persistence
            // controller and message box service before use. Its bool result is discarded here.
            var deleteTemplateController = Container.Resolve<IDeleteTemplateController>();
            deleteTemplateController.PersistenceController = PersistenceController;
            deleteTemplateController.MessageBoxService = MessageBoxService;

            deleteTemplateController.DeleteTemplate(currentTemplate);
        }

        private void OpenTemplateCommandHandler(object obj)
        {
            var currentTemplate = m_BindingSource.Current as Template;
            if (currentTemplate == null)
            {
                MessageBoxService.Alert(Resources.OpenTemplateCaption, Resources.SelectTemplateToOpenMessage, null);
                return;
            }

            ShowTemplate(currentTemplate);
        }
 
        #endregion

        private void ShowTemplate(Template currentTemplate)
        {
            // The editor presenter must open the template successfully before any view is looked
            // up; on failure only an alert is shown.
            var presenter = Container.Resolve<ITemplateEditorHostPresenter>();

            if (!presenter.OpenTemplate(currentTemplate))
            {
                MessageBoxService.Alert(Resources.OpenTemplateCaption, Resources.FailureToOpenTemplateMessage, null);
                return;
            }

            var viewRegionName = "view://templateEditor/" + currentTemplate.TemplateID;
            var regionManager = RegionManager.Regions["region://childForms"];
            var view = regionManager.GetView(viewRegionName);

            if (view != null)
            {
                regionManager.Activate(view);
            }
            else
            {
                // New editors are registered under that name so the lookup above finds them next
                // time.
                regionManager.Add(presenter.View, viewRegionName);
            }
        }

        public void HostClosed()
        {
            // Disposes the controller shared with delete handling; no loading or deleting should
            // happen through this presenter afterwards.
            PersistenceController.Dispose();
        }
    }
}
