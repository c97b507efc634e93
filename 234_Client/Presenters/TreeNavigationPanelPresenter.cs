/*
 * Presents a navigation folder tree and handles its context menu commands: new folder, delete and
 * properties. The constructor builds the delegate commands before attaching itself to the view,
 * because the view binds its focus changes to FolderChangedCommand as soon as its Presenter is
 * set. Intialise must then run to store the module and context menu URIs and register the menu
 * entries. Whenever the selected folder changes, FolderChangedCommandHandler records it in
 * m_SelectedNode, and every command handler acts on that field rather than on the parameter it is
 * passed. Deletion persists the change through a persistence controller before the node is removed
 * from the view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Navigation;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Navigation.Properties;
using CYRETIX.Sequoia.Client.Navigation.Services;
using CYRETIX.Sequoia.Client.Navigation.Views;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.XtraBars;

namespace CYRETIX.Sequoia.Client.Navigation.Presenters
{
    public class TreeNavigationPanelPresenter : ITreeNavigationPanelPresenter
    {
        #region Members
        /// <summary>
        /// Folder that the menu commands act on; FolderChangedCommandHandler sets it, and a
        /// successful delete clears it to null.
        /// </summary>
        private INavigationFolderNode m_SelectedNode;
        private string m_ModuleUri;
        private string m_ContextMenuUri;
        /// <summary>
        /// Optional command passed to Intialise that receives every selection change; it is checked
        /// for null before use.
        /// </summary>
        private ICommand m_NavigationNodeChangedCueCommand;
        private readonly IPersistenceController m_PersistenceController;
        #endregion

        #region Autowire Services
        protected INavigationFolderService NavigationService { get; private set; }
        public ITreeNavigationPanelView View { get; private set; }
        protected IToolbarAndMenuService ToolbarAndMenuService { get; private set; }
        protected ICueCommandService CueCommandService { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        protected IUnityContainer Container { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }
        protected ILoggerFacade Logger { get; private set; }
        protected IRegionManager RegionManager { get; private set; }
        #endregion

        #region ICommand Implementations
        public ICommand NewFolderCommand { get; private set; }
        public ICommand DeleteFolderCommand { get; private set; }
        public ICommand ShowPropertiesCommand { get; private set; }
        public ICommand FolderChangedCommand { get; private set; }
        public ICommand ShowContextMenuCommand { get; private set; }
        #endregion

        #region Construction
        public TreeNavigationPanelPresenter(
            ITreeNavigationPanelView view,
            IUnityContainer container,
            INavigationFolderService navigationService,
            ICueCommandService actionCatelog,
            IMessageBoxService messageBoxService,
            IToolbarAndMenuService toolbarAndMenuService,
            ILoggerFacade logger,
            IRegionManager regionManager,
            IEventAggregator eventAggregator,
            IPersistenceControllerService persistenceControllerService)
        {
            Container = container;
            NavigationService = navigationService;
            MessageBoxService = messageBoxService;
            ToolbarAndMenuService = toolbarAndMenuService;
            RegionManager = regionManager;
            Logger = logger;
            EventAggregator = eventAggregator;
            // Each presenter gets its own controller, which DeleteFolder uses to save deletions.
            m_PersistenceController = persistenceControllerService.CreatePersistenceController();

            // Must come before View.Presenter is assigned, because the view's setter binds
            // FolderChangedCommand straight away and would otherwise receive null.
            CreateCommands();

            View = view;
            View.Presenter = this;
            ((IActiveAware)View).IsActiveChanged += ViewIsActiveChanged;

            CueCommandService = actionCatelog;
        }

        /// <summary>
        /// Call once, after construction; RegisterCommands reads m_ContextMenuUri, so both URIs are
        /// stored first.
        /// </summary>
        public void Intialise(string caption, string moduleUri, string contextMenuUri, ICommand navigationNodeChangedCommand)
        {
            m_ModuleUri = moduleUri;
            m_ContextMenuUri = contextMenuUri;

            RegisterCommands();

            View.SetCaption(caption);

            m_NavigationNodeChangedCueCommand = navigationNodeChangedCommand;
        }

        private void CreateCommands()
        {
            var commandFactory = Container.Resolve<IDelegateCommandFactory>();
            NewFolderCommand = commandFactory.CreateDelegateCommand<INavigationFolderNode>(NewFolderCommandHandler);
            ShowPropertiesCommand = commandFactory.CreateDelegateCommand<INavigationFolderNode>(ShowNavigationNodePropertiesCommandHandler);
            FolderChangedCommand = commandFactory.CreateDelegateCommand<INavigationFolderNode>(FolderChangedCommandHandler);
            ShowContextMenuCommand = commandFactory.CreateDelegateCommand<Point>(ShowContextMenuCommandHandler);
            DeleteFolderCommand = commandFactory.CreateDelegateCommand<INavigationFolderNode>(DeleteFolderCommandHandler);
        }

        /// <summary>
        /// The numeric arguments order the entries and separators in the context menu: the two
        /// "open page" items and a separator at -1, New Folder at 0, Delete at 1, a separator at 4
        /// and Properties at 5. The action URIs for New Folder and Delete must match the ones
        /// SetContextMenuState enables and disables.
        /// </summary>
        private void RegisterCommands()
        {
            // Setup Cue Commands
            CueCommandService.RegisterCommand("action://openPageInNewTab", "Open in New Tab", null, "Navigation Folders", -1, "Open Page in New Tab", null, m_ContextMenuUri);
            CueCommandService.RegisterCommand("action://openPageInNewWindow", "Open in New Window", null, "Navigation Folders", -1, "Open Page in New Window", null, m_ContextMenuUri);

            ToolbarAndMenuService.AddSeperator(-1, m_ContextMenuUri);

            CueCommandService.RegisterCommand("action://navigationNewFolder", "New Folder", null, "Navigation Folders", 0, "New Navigation Folder", NewFolderCommand, m_ContextMenuUri);
            CueCommandService.RegisterCommand("action://navigationDeleteFolder", "Delete", null, "Navigation Folders", 1, "Delete Navigation Folder", DeleteFolderCommand, m_ContextMenuUri);

            ToolbarAndMenuService.AddSeperator(4, m_ContextMenuUri);

            CueCommandService.RegisterCommand("action://navigationShowProperties", "Properties", null, "Navigation Folders", 5, "Initialise Navigation Folder Properties", ShowPropertiesCommand, m_ContextMenuUri);
        }
        #endregion

        #region Event Handling
        /// <summary>
        /// Only activation matters here: re-sending the view's focused node brings m_SelectedNode
        /// and the node-changed cue command up to date. Deactivation does nothing.
        /// </summary>
        void ViewIsActiveChanged(object sender, EventArgs e)
        {
            if (((IActiveAware)View).IsActive)
            {
                FolderChangedCommandHandler(View.SelectedNode);
            }
        }
        #endregion

        #region Methods

        public void RefreshNodes()
        {
            // Each call tags its request with a new Guid, and both callbacks ignore any result
            // whose marker does not match, so a callback for another request does not update this
            // view.
            var syncId = Guid.NewGuid();

            NavigationService.GetNavigationTreeAsync(
                m_ModuleUri,
                syncId,
                new NavigationTreeReceivedSuccessfulDelegate(
                    delegate(IEnumerable<INavigationFolderNode> nodes, Guid marker)
                    {
                        if (marker == syncId)
                            View.UpdateNodeList(nodes);
                    }),
                new NavigationTreeReceivedFailedDelegate(
                    delegate(Exception error, Guid marker)
                    {
                        if (marker == syncId)
                            View.ShowError(error);
                    }
                ));
        }

        public void RefreshNode(INavigationFolderNode navigationFolderNode)
        {
            Check.ArgumentNotNull(navigationFolderNode, "navigationFolderNode");
            View.RefreshNode(navigationFolderNode);
            // Makes the refreshed node the selection, whether or not the view found a matching
            // tree node.
            FolderChangedCommand.Execute(navigationFolderNode);
        }

        public void AddNodeToView(INavigationFolderNode navigationFolderNode)
        {
            Check.ArgumentNotNull(navigationFolderNode, "navigationFolderNode");
            View.AddNode(navigationFolderNode);
            // Makes the new folder the selection, so the next menu command acts on it.
            FolderChangedCommand.Execute(navigationFolderNode);
        }

        private void DeleteNodeFromView(Guid nodeId)
        {
            Check.ArgumentNotNull(nodeId, "nodeId");
            View.DeleteNode(nodeId);
        }
        #endregion

        #region Command Handlers
        /// <summary>
        /// The node is stored and forwarded even when it is null, so the cue command also receives
        /// null. The null case is only logged after that.
        /// </summary>
        private void FolderChangedCommandHandler(INavigationFolderNode targetNode)
        {
            m_SelectedNode = targetNode;

            if (m_NavigationNodeChangedCueCommand != null)
                m_NavigationNodeChangedCueCommand.Execute(targetNode);

            if (targetNode == null)
            {
                Logger.Log("ActivateMainViewHandler did not recieve the selected node.  Ensure a reference was stored in the node's Tag property", Category.Debug, Priority.High);
                return;
            }
        }

        private void ShowContextMenuCommandHandler(Point mousePosition)
        {
            // The menu state is set after the popup is created and before it is shown. With no
            // selection, SetContextMenuState returns early and the items keep their previous
            // enabled state.
            PopupMenu popupMenu = ToolbarAndMenuService.CreatePopupMenu(m_ContextMenuUri);
            SetContextMenuState();
            popupMenu.ShowPopup(mousePosition);
        }

        private void SetContextMenuState()
        {
            if (m_SelectedNode == null)
                return;

            ToolbarAndMenuService.SetMenuItemEnabledState(m_ContextMenuUri, "action://navigationNewFolder", m_SelectedNode.IsSubFolderAllowed);
            ToolbarAndMenuService.SetMenuItemEnabledState(m_ContextMenuUri, "action://navigationDeleteFolder", m_SelectedNode.IsUserEditable);
        }

        /// <summary>
        /// The parameter is ignored; the new folder is created under m_SelectedNode. The editor
        /// receives this presenter as its second argument.
        /// </summary>
        private void NewFolderCommandHandler(INavigationFolderNode navigationFolderNode)
        {
            if (m_SelectedNode == null)
                return;

            if (!m_SelectedNode.IsSubFolderAllowed)
            {
                MessageBoxService.Alert(Resources.CannotCreateNewFolderAtThisLevelCaption,
                                        Resources.CannotCreateNewFolderAtThisLevelCaption,
                                        Resources.CannotCreateNewFolderAtThisLevelMessage,
                                        DialogIcon.Information);
                return;
            }

            var folderEditor = Container.Resolve<INavigationFolderEditorPresenter>();
            folderEditor.ShowCreateFolderDialog(m_SelectedNode, this);
        }

        private void DeleteFolderCommandHandler(INavigationFolderNode navigationFolderNode)
        {
            if (m_SelectedNode == null)
                return;

            // Nothing is deleted unless the user confirms the prompt.
            if (MessageBoxService.PromptDelete(Resources.NavigationFolderDeletePrompt) == PromptDeleteResult.No)
                return;

            // The Id is captured here because m_SelectedNode is set to null before the view is
            // updated. The tree node is removed only if the save reports success.
            Guid node = m_SelectedNode.Id;
            if (DeleteFolder(m_SelectedNode))
            {
                m_SelectedNode = null;
                DeleteNodeFromView(node);
            }
        }

        private bool DeleteFolder(INavigationFolderNode navigationFolderNode)
        {
            if (navigationFolderNode == null)
                return false;

            // Casts to the concrete NavigationFolderNode, so any other implementation of
            // INavigationFolderNode throws InvalidCastException. The entity is marked deleted and
            // then saved on its own as a one-element list; the result of SaveChanges is the return
            // value.
            var navigationFolder = ((NavigationFolderNode)navigationFolderNode).NavigationFolder;
            navigationFolder.Delete();

            return m_PersistenceController.SaveChanges(new List<FensaFen.Persistence.Entity> { navigationFolder });
        }

        /// <summary>
        /// Like the other handlers, this uses m_SelectedNode instead of the argument.
        /// </summary>
        private void ShowNavigationNodePropertiesCommandHandler(INavigationFolderNode navigationFolderNode)
        {
            if (m_SelectedNode == null)
                return;

            var folderEditor = Container.Resolve<INavigationFolderEditorPresenter>();
            folderEditor.ShowEditFolderDialog(m_SelectedNode, this);
        }
        #endregion
    }
}
