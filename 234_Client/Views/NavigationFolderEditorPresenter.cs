/*
 * Drives a modal dialog for creating or editing a navigation folder, whose filter clause selects
 * the records it shows. Each show method first checks that the node's view URI has configured
 * filter fields, loads those fields into the view, and opens the dialog through the dialog
 * service. The save command validates the caption and filter, then either creates a folder under
 * the remembered parent node or updates the existing one. It persists through the presenter's own
 * persistence controller and updates the tree panel presenter. Filter clauses are stored with an
 * IsDeleted = False condition when the entity type has that property, and the edit path strips it
 * again for display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Navigation;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Navigation.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.DevForce.Filtering;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Navigation.Properties;

namespace CYRETIX.Sequoia.Client.Navigation.Views
{
    public class NavigationFolderEditorPresenter : INavigationFolderEditorPresenter, IModalDialogPresenter
    {
        public INavigationFolderEditorView View { get; private set; }
        public IRegionManager RegionManager { get; set; }
        protected IModalDialogService DialogService { get; private set; }
        protected IQueryEditorFieldRepository QueryFilterRepository { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        protected IUnityContainer UnityContainer { get; set; }
        protected IPersistenceController PersistenceController { get; private set; }
        protected ITreeNavigationPanelPresenter TreeNavigationPanelPresenter { get; private set; }

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand AcceptCommand { get; set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand CancelCommand { get; set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand SaveCommand { get; set; }

        /// <summary>
        /// Set only by ShowCreateFolderDialog and read by the save handler when no folder node is
        /// passed in. It keeps its last value between dialogs.
        /// </summary>
        private INavigationFolderNode m_ParentNode;
        /// <summary>
        /// The leading space and "and" let this be appended straight onto an existing clause. The
        /// same text is stripped when editing and re-added on save.
        /// </summary>
        private const string m_IsDeletedFilterCondition = " and [IsDeleted] = False";
        object IModalDialogPresenter.View { get { return View; } }

        public NavigationFolderEditorPresenter(INavigationFolderEditorView view, IModalDialogService dialogService, IQueryEditorFieldRepository queryFilterRepository, IMessageBoxService messageBoxService, IPersistenceControllerService persistenceControllerService, IUnityContainer unityContainer)
        {
            View = view;
            UnityContainer = unityContainer;
            // Only SaveCommand is created here. It needs just the container, which is stored
            // first.
            CreateCommands();

            DialogService = dialogService;
            QueryFilterRepository = queryFilterRepository;
            MessageBoxService = messageBoxService;
            // A controller is created for each presenter instance.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            View.Presenter = this;
            SetupView();
        }

        private void SetupView()
        {
            // Security levels 1 and 2 are the values later converted to a byte and stored on the
            // folder.
            var options = new[]
                              {
                                  new NavigationFolderViewOption {ViewDescription = "Just Me", ViewSecurityLevel = 1},
                                  new NavigationFolderViewOption
                                  {ViewDescription = "Whole Organisation", ViewSecurityLevel = 2}
                              };

            View.SetFolderViewOptions(options);
        }

        public void ShowEditFolderDialog(INavigationFolderNode navigationNode, ITreeNavigationPanelPresenter treeNavigationPanelPresenter)
        {
            Check.ArgumentNotNull(navigationNode, "navigationNode");
            Check.ArgumentNotNull(treeNavigationPanelPresenter, "treeNavigationPanelPresenter");
            // Without a view URI that has registered filter fields there is nothing to build a
            // filter from, so the user is alerted and no dialog opens.
            if (string.IsNullOrEmpty(navigationNode.ViewUri) || !QueryFilterRepository.FilterQueries.ContainsKey(navigationNode.ViewUri))
            {
                MessageBoxService.Alert(Resources.NoFiltersConfiguredCaption, Resources.NoFiltersConfiguredinstruction, Resources.NoFiltersConfiguredText);
                return;
            }
            TreeNavigationPanelPresenter = treeNavigationPanelPresenter;
            // Example: Parameters "[Status] = 1 and [IsDeleted] = False" is shown as "[Status] =
            // 1", and InjectFilterStringWithIsDeleted puts the condition back on save. Nodes that
            // are not user-editable, or that lack this exact condition text, bind with an empty
            // filter string.
            if (navigationNode.IsUserEditable && navigationNode.Parameters.Contains(m_IsDeletedFilterCondition))
            {
                View.BindToEntity(navigationNode, navigationNode.Parameters.Replace(m_IsDeletedFilterCondition, string.Empty));
            }
            else
            {
                View.BindToEntity(navigationNode, String.Empty);
            }
            // Filter fields and the validation type are loaded after binding and before the dialog
            // opens, and the save path parses against that validation type.
            SetQueryEditorFilterFields(QueryFilterRepository.FilterQueries[navigationNode.ViewUri]);
            object output;
            // Dialog output is ignored; results flow through the save command instead.
            DialogService.ShowDialog(this, out output);
        }

        public void ShowCreateFolderDialog(INavigationFolderNode parentNode, ITreeNavigationPanelPresenter treeNavigationPanelPresenter)
        {
            Check.ArgumentNotNull(parentNode, "parentNode");
            Check.ArgumentNotNull(treeNavigationPanelPresenter, "treeNavigationPanelPresenter");
            if (string.IsNullOrEmpty(parentNode.ViewUri) || !QueryFilterRepository.FilterQueries.ContainsKey(parentNode.ViewUri))
            {
                MessageBoxService.Alert(Resources.NoFiltersConfiguredCaption, Resources.NoFiltersConfiguredinstruction, Resources.NoFiltersConfiguredText);
                return;
            }
            TreeNavigationPanelPresenter = treeNavigationPanelPresenter;
            // Remembered so the save handler, which gets no folder node when creating, knows the
            // parent for the new folder.
            m_ParentNode = parentNode;
            SetQueryEditorFilterFields(QueryFilterRepository.FilterQueries[parentNode.ViewUri]);
            object output;
            DialogService.ShowDialog(this, out output);
        }

        private void SetQueryEditorFilterFields(IQueryEditorFilterFields queryEditorFilterFields)
        {
            SetFilterFields(queryEditorFilterFields);
            View.ValidationType = queryEditorFilterFields.ValidationType;
        }

        /// <summary>
        /// Always null; changes reach the caller through the tree panel presenter instead.
        /// </summary>
        public object GetDialogOutput()
        {
            return null;
        }

        private void CreateCommands()
        {
            var commandFactory = UnityContainer.Resolve<IDelegateCommandFactory>();
            SaveCommand = commandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
        }

        private void SaveCommandHandler(object obj)
        {
            // A null or non-folder argument selects the create path under m_ParentNode, while a
            // folder node selects the update path.
            var folderNode = obj as INavigationFolderNode;
            // A read-only view accepts the dialog without validating or saving.
            if (!SaveRequired())
            {
                AcceptCommand.Execute(null);
                return;
            }
            if (!CanSaveFolder(View.FolderCaption, View.FilterString))
                return;

            try
            {
                // AcceptCommand runs only when the create or update returned true. On a false
                // result the dialog is left as it is.
                if (folderNode == null ? CreateNewFolder(m_ParentNode, View.FolderCaption, View.FilterString) : UpdateFolder(folderNode, View.FolderCaption, View.FilterString))
                {
                    AcceptCommand.Execute(null);
                }
            }
            catch (UnsupportedFilterQueryOperationException exception)
            {
                // Only this exception type is caught here, and the alert text includes the
                // exception's QueryOperation.
                MessageBoxService.Alert(
                    Resources.UnsupportedFilterQueryOperationExceptionWindowCaption,
                    Resources.UnsupportedFilterQueryOperationExceptionMainInstruction,
                    String.Format(Resources.UnsupportedFilterQueryOperationExceptionMessageText, exception.QueryOperation));
            }
        }

        private bool SaveRequired()
        {
            return !(View.ReadOnly);
        }

        private bool CanSaveFolder(string caption, string filterString)
        {
            // Collects one line per failed check so that all problems appear together in a single
            // alert.
            var errors = new StringBuilder();
            if (string.IsNullOrEmpty(caption))
                errors.AppendFormat("- {0}{1}", Resources.FolderNameNotSuppliedDetail, Environment.NewLine);
            if (string.IsNullOrEmpty(filterString))
                errors.AppendFormat("- {0}{1}", Resources.FilterStringEmpty, Environment.NewLine);
            if (!ParseFilterString(filterString))
                errors.AppendFormat("- {0}[{1}]{2}", Resources.CouldNotParseFilterstringAlertMessage, filterString, Environment.NewLine);

            if (errors.Length > 0)
                MessageBoxService.Alert(Resources.FolderSaveValidationAlertCaption, Resources.FolderSaveValidationAlertHeading, errors.ToString());
            // True exactly when no check added text.
            return errors.ToString().Length == 0;
        }

        private bool ParseFilterString(string filterString)
        {
            try
            {
                // Parsing into a throwaway query typed by the view's validation type serves only
                // as a check. Any exception rejects the string, and the query is discarded.
                var query = new RdbQuery(View.ValidationType);
                new QueryParser().AddFilterClausesToQuery(ref query, filterString);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool UpdateFolder(INavigationFolderNode folderNode, string caption, string filterString)
        {
            var results = PersistenceController.FetchEntities<NavigationFolder>(new RdbQuery(
                                      typeof(NavigationFolder), NavigationFolderDataRow.NavigationFolderIDEntityColumn.ColumnName,
                                      EntityQueryOp.EQ, folderNode.Id));
            // This runs only after CanSaveFolder has rejected empty filters, so filterString is
            // non-empty here.
            filterString = InjectFilterStringWithIsDeleted(filterString);
            // Expects the fetch by ID to return the folder; First throws if the fetch returns
            // nothing.
            var folder = results.First();
            folder.Name = caption;
            folder.FilterClause = filterString;
            // Convert.ToByte takes the 1 or 2 from the view options; values outside 0 to 255
            // throw.
            folder.SecurityLevel = Convert.ToByte(View.SecurityLevel);
            folder.Description = View.Description;

            if (PersistenceController.SaveChanges(new List<Entity> { folder }))
            {
                // The tree is refreshed only after a successful save, using a node rebuilt from
                // the saved folder.
                TreeNavigationPanelPresenter.RefreshNode(new NavigationFolderNode(folder));
                return true;
            }
            return false;
        }

        private bool CreateNewFolder(INavigationFolderNode folderParentNode, string caption, string filterString)
        {
            var folder =
                PersistenceController.CreateEntity<NavigationFolder>(
                    pm =>
                    NavigationFolder.Create(pm, folderParentNode.ModuleUri, caption, folderParentNode.Id, filterString,
                                            folderParentNode.ViewUri, Convert.ToByte(View.SecurityLevel), 1000));
            // FilterClause is overwritten after Create, which received the raw filter, so the
            // stored clause carries the IsDeleted condition.
            folder.FilterClause = InjectFilterStringWithIsDeleted(filterString);
            folder.Description = View.Description;
            var entityList = new List<Entity> { folder };

            if (PersistenceController.SaveChanges(entityList))
            {
                // A new node is added to the tree only once the save succeeds.
                TreeNavigationPanelPresenter.AddNodeToView(new NavigationFolderNode(folder));
                return true;
            }
            return false;
        }

        /// <summary>
        /// IF THE ENTITY SUPPORTS IT: add missing IsDeleted = False filter clause
        /// </summary>
        private string InjectFilterStringWithIsDeleted(string filterString)
        {
            // Appends the condition only when a validation type is set, the clause contains no
            // "IsDeleted" text anywhere, and the type has a public IsDeleted property. Example:
            // "[Name] = 'A'" becomes "[Name] = 'A' and [IsDeleted] = False", while a clause that
            // already mentions IsDeleted is left as it is.
            if (View.ValidationType != null && !filterString.Contains("IsDeleted") && View.ValidationType.GetProperty("IsDeleted") != null)
                filterString += m_IsDeletedFilterCondition;
            return filterString;
        }

        private void SetFilterFields(IQueryEditorFilterFields queries)
        {
            // Hands the view the field collection from the repository entry that was chosen by the
            // node's view URI.
            View.SetFilterFields(queries.GetFilterFieldCollection());
        }
    }
}
