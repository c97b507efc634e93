/*
 * Shows every standing-data entity of type TEntity in a grid and opens editors for new or existing
 * items in the child-forms region. The constructor wires the services and builds privilege-keyed
 * commands. It also binds an EntityList through a BindingSource into the grid presenter and
 * subscribes to deleted and updated events. LoadStaticDataList builds the title and grid from keys
 * derived from the type name, then starts an asynchronous fetch. Success replaces the list
 * contents, while failure swaps in an error view whose retry reruns the stored query. Events patch
 * the list in place. Editors are resolved either by a registration name from a ServiceDetail or
 * generically by entity type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Core.Constants;
using CYRETIX.Sequoia.Client.Core.Events;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Toolbar;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.Enums;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Core.Views
{
    public partial class StaticDataListPresenter<TEntity> : IStaticDataListPresenter<TEntity> where TEntity : Entity
    {

        /// <summary>
        /// The grid sees this list through m_ListBindingSource, so it is filled and patched in
        /// place rather than replaced; being readonly keeps the binding pointing at the same
        /// instance.
        /// </summary>
        private readonly EntityList<TEntity> m_EntitiesToDisplay = new EntityList<TEntity>();

        /// <summary>
        /// Wraps m_EntitiesToDisplay. RefreshListPresenter assigns it to the grid again after each
        /// change so the grid rereads the rows.
        /// </summary>
        private readonly BindingSource m_ListBindingSource;
        private readonly ILoggingService m_Logger;
        private readonly IStaticDataToolbarExtenderFactory<TEntity> m_StaticDataToolbarExtenderFactory;

        public StaticDataListPresenter(IUnityContainer container, IStaticDataListView<TEntity> view,
                                        IResourceService resourceService, IToolbarAndMenuService menuService,
                                        IPersistenceControllerService controllerService,
                                        IModalDialogService dialogService,
                                        IRegionManager regionManager,
                                        IMessageBoxService messageBoxService, IStaticDataPrivilegeProvider privilegeProvider,
                                        IEventAggregator eventAggregator, IStaticDataToolbarExtenderFactory<TEntity> staticDataToolbarExtenderFactory, IEventPublicationService eventPublicationService)
        {

            m_Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
            ResourceService = resourceService;
            Container = container;
            // Each presenter gets its own persistence controller. It serves fetches, the null
            // entity for new items and the single-entity refetch on update, and HostClosed
            // disposes it.
            Controller = controllerService.CreatePersistenceController();
            MenuService = menuService;
            DialogService = dialogService;
            // The grid presenter comes from the container rather than the constructor arguments,
            // so it must be registered for IGridPresenter<TEntity>.
            ListPresenter = container.Resolve<IGridPresenter<TEntity>>();
            ChildFormsRegion = regionManager.Regions["region://childForms"];
            MessageBoxService = messageBoxService;
            EventAggregator = eventAggregator;
            m_StaticDataToolbarExtenderFactory = staticDataToolbarExtenderFactory;
            EventPublicationService = eventPublicationService;
            // Must run after Container is set, because CreateCommands resolves the command factory
            // from it. It must also run before the view and grid wiring below, which use the
            // commands it creates.
            CreateCommands(privilegeProvider);

            // The binding source is handed to the grid before any data arrives. Later fetches only
            // change the list's contents.
            m_ListBindingSource = new BindingSource { DataSource = m_EntitiesToDisplay };
            ListPresenter.DataSource = m_ListBindingSource;

            View = view;
            // The Delete button is added for every entity type, including Country, unlike the
            // wiring inside the type check below.
            View.AddToolbarButton(Resources.DeleteToolbarCaption, Resources.bullet_cross, DeleteItemCommand);
            
            // The presenter is attached before the extensions run, because the extender receives
            // both the view and this presenter.
            View.Presenter = this;
            ApplyToolbarExtensions();

            // For Country lists, double-click, the standard toolbar and the context menu are not
            // wired. Only the Delete button and any extender additions appear.
            if (typeof(TEntity) != typeof(Country))
            {
                ListPresenter.DoubleClickCommand = DoubleClickCommand; 
                BuildToolbar();
                BuildContextMenuCommand();    
            }
            
            // Both handlers receive events for all standing-data types and drop the ones whose
            // type does not match TEntity.
            EventAggregator.GetEvent<StandingDataDeletedEvent>().Subscribe(OnStandingDataDeleted);
            EventAggregator.GetEvent<StandingDataUpdatedEvent>().Subscribe(OnStandingDataUpdated);
        }

        #region IStaticDataListPresenter<TEntity> Members

        /// <summary>
        /// Holds the query from FetchData so that RefreshData and the retry command can run it
        /// again without rebuilding it.
        /// </summary>
        protected RdbQuery CurrentRdbQuery { get; private set; }
        public IStaticDataListView<TEntity> View { get; private set; }

        public ICommand NewItemCommand { get; private set; }
        public ICommand OpenItemCommand { get; private set; }
        public ICommand DeleteItemCommand { get; private set; }
        public ICommand RetryCommand { get; private set; }

        public ICommand DoubleClickCommand { get; private set; }

        #endregion

        #region Protected Properties
        protected IResourceService ResourceService{ get; private set; }
        protected IUnityContainer Container { get; private set; }
        protected IPersistenceController Controller { get; private set; }
        protected IGridPresenter ListPresenter { get; private set; }
        protected IToolbarAndMenuService MenuService { get; private set; }
        protected IModalDialogService DialogService { get; private set; }
        protected IRegion ChildFormsRegion { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }

        protected IEventAggregator EventAggregator { get; set; }
        protected IEventPublicationService EventPublicationService { get; set; }
        #endregion

        #region IStaticDataListPresenter Members
        public void LoadStaticDataList()
        {
            var typename = string.Format(@"res://{0}EntityName", typeof(TEntity).Name);
            var titlecaption = this.ResourceService.GetText(typename);

            this.View.SetTitle(titlecaption, string.Format(Resources.DataListDescriptionCaption, titlecaption));

            var gridname = string.Format(@"grid://{0}StaticData", typeof(TEntity).Name);
            this.ListPresenter.BuildGrid(gridname);

            this.View.SetListView(this.ListPresenter.View);

            this.FetchData<TEntity>();
        }

        /// <summary>
        /// The controller and the grid presenter are each released only if present.
        /// </summary>
        public void HostClosed()
        {
            if (this.Controller != null)
            {
                this.Controller.Dispose();
            }

            if (ListPresenter != null)
            {
                ListPresenter.HostClosed();
            }
        }

        #endregion

        private void ApplyToolbarExtensions()
        {
            // The factory may return null, in which case the toolbar stays as the constructor
            // built it.
            var toolbarExtender = m_StaticDataToolbarExtenderFactory.GetToolbarExtender();
            toolbarExtender?.ExtendToolbar(View, this, ListPresenter);
        }

        private void BuildContextMenuCommand()
        {
            // All three items share the same 10f value and carry the same command objects as the
            // toolbar. Enabling then follows those commands' privilege keys.
            ListPresenter.AddContextMenuItem("New", null, 10f, NewItemCommand);
            ListPresenter.AddContextMenuItem("Open", null, 10f, OpenItemCommand);
            ListPresenter.AddContextMenuItem("Delete", null, 10f, DeleteItemCommand);
        }

        /// <summary>
        /// Called with TEntity. It stores the standing-data list query for that type, then runs it.
        /// </summary>
        private void FetchData<T>() where T : Entity
        {
            CurrentRdbQuery = StaticDataQueryLibrary.GetStandingDataListQuery<T>();

            RefreshData();
        }

        private void RefreshData()
        {
            // The grid shows busy from here until SucessfulFetch clears it. The failure path
            // replaces the grid with the error view instead.
            ListPresenter.IsBusy = true;
            // A new syncId is generated for each request and passed back to whichever callback
            // runs.
            var syncId = Guid.NewGuid();

            this.Controller.FetchEntitiesAsync(CurrentRdbQuery, syncId, SucessfulFetch, FailedFetch);
        }

        /// <summary>
        /// ReplaceRange swaps in the fetched rows, and Cast throws if any item is not a TEntity.
        /// SetListView is called again because an earlier failure may have left the error view in
        /// place of the grid.
        /// </summary>
        private void SucessfulFetch(IList entities, Guid syncId)
        {
            m_EntitiesToDisplay.ReplaceRange(entities.Cast<TEntity>());
            this.RefreshListPresenter();
            ListPresenter.IsBusy = false;
            this.View.SetListView(this.ListPresenter.View);
        }

        /// <summary>
        /// The error view is shown in place of the grid. Its retry command calls RefreshData with
        /// the same CurrentRdbQuery. The resolved IErrorView must also be a Control for the cast to
        /// succeed.
        /// </summary>
        private void FailedFetch(Exception error, Guid syncId)
        {
            var errorView = this.Container.Resolve<IErrorView>();
            errorView.ActivityName = "fetching data";
            errorView.ErrorCode = ErrorCodes.StandingDataEntityListFetchDataError;
            errorView.RetryCommand = this.RetryCommand;
            errorView.ErrorMessage = error.Message;
            this.View.SetListView((Control)errorView);
        }

        private void CreateCommands(IStaticDataPrivilegeProvider privilegeProvider)
        {
            // New, Open and Delete carry privilege action keys for TEntity. Retry and double-click
            // are created without one.
            var commandFactory = this.Container.Resolve<IDelegateCommandFactory>();

            this.NewItemCommand = commandFactory.CreateDelegateCommand<object>(NewItemCommandHandler, privilegeProvider.GetPrivilegeActionKey<TEntity>(StaticDataCommandActionNames.New));
            this.OpenItemCommand = commandFactory.CreateDelegateCommand<object>(OpenItemCommandHandler, privilegeProvider.GetPrivilegeActionKey<TEntity>(StaticDataCommandActionNames.Open));
            this.DeleteItemCommand = commandFactory.CreateDelegateCommand<object>(DeleteItemCommandHandler, privilegeProvider.GetPrivilegeActionKey<TEntity>(StaticDataCommandActionNames.Delete));
            this.RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            this.DoubleClickCommand = commandFactory.CreateDelegateCommand<List<TEntity>>(DoubleClickCommandHandler);
        }

        private void DoubleClickCommandHandler(List<TEntity> argsList)
        {
            // Double-click is forwarded to OpenItemCommand with a null argument. The rows passed
            // by the grid are not forwarded.
            OpenItemCommand.Execute(null);
        }

        private void OpenCurrentEntityUsingCyretixService(ServiceDetail details)
        {
            // A null detail means the type has no named editor mapping, and it is reported with
            // NotImplementedException.
            if (details == null)
            {
                throw new NotImplementedException(string.Format("Type of {0} does not have an editor available", typeof(TEntity)));
            }

            var viewName = string.Format(@"view://{0}//{1}", typeof(TEntity).Name, details.UniqueIdentifier);

            var v = ChildFormsRegion.GetView(viewName);
            if (v == null)
            {
                IStaticDataEditorPresenter presenter = null;
                try
                {
                    // The editor is looked up by the registration name from the ServiceDetail. If
                    // the lookup fails, the alert is shown and presenter stays null, so nothing is
                    // added.
                    presenter = Container.Resolve<IStaticDataEditorPresenter>(details.PresenterName);
                }
                catch (ResolutionFailedException)
                {
                    MessageBoxService.Alert(string.Format(@"Open {0}", typeof(TEntity)), "Editor not registered", string.Format("'{0}' cannot be edited because there is no editor registered", typeof(TEntity)));
                }

                if (presenter != null)
                {
                    this.ChildFormsRegion.Add(presenter.View, viewName);
                    presenter.OpenEntity(details.UniqueIdentifier);
                }
            }
            else
            {
                this.ChildFormsRegion.Activate(v);
            }
        }

        /// <summary>
        /// Maps the three types that use named editors to an identifier column and a registration
        /// name. A null return sends callers down the generic editor path.
        /// </summary>
        private ServiceDetail GetServiceDetail(TEntity entity)
        {
            if (entity is AirCarrier)
            {
                return new ServiceDetail
                {
                    UniqueIdentifier = ((entity as AirCarrier) as AirCarrierDataRow).Code,
                    PresenterName = "editor://airCarrier"
                };
            }

            if (entity is QuasalixSupervisingOffice)
            {
                return new ServiceDetail
                {
                    UniqueIdentifier = ((entity as QuasalixSupervisingOffice) as QuasalixSupervisingOfficeDataRow).QuasalixSupervisingOfficeID,
                    PresenterName = "editor://quasalixSupervisingOffice"
                };
            }

            if (entity is EuCustomsOffice)
            {
                return new ServiceDetail
                {
                    UniqueIdentifier = ((entity as EuCustomsOffice) as EuCustomsOfficeDataRow).CustomsOfficeReference,
                    PresenterName = "editor://euCustomsOffice"
                };
            }
            return null;
        }

        private void OpenCurrentEntityUsingFensafen(TEntity entity)
        {
            var ent = (Entity) entity;
            var viewName = string.Format(@"view://{0}//{1}", typeof(TEntity).Name, ent.PrimaryKey.Values[0]);

            var v = this.ChildFormsRegion.GetView(viewName);
            if (v == null)
            {
                IStaticDataEditorPresenter<TEntity> presenter = null;
                try
                {
                    // Resolves the generic editor registered for TEntity. On failure, the
                    // exception is logged at debug level and the user gets an alert.
                    presenter = Container.Resolve<IStaticDataEditorPresenter<TEntity>>();
                }
                catch (ResolutionFailedException ex)
                {
                    m_Logger.Debug(x => x.Message("Failed to resolve IStaticDataEditorPresenter of type {0}", typeof(TEntity)).Exception(ex));
                    MessageBoxService.Alert(string.Format(@"Open {0}", typeof(TEntity)), "Editor not registered", string.Format("'{0}' cannot be edited because there is no editor registered", typeof(TEntity)));
                }

                if (presenter != null)
                {
                    this.ChildFormsRegion.Add(presenter.View, viewName);
                    presenter.OpenEntity(entity);
                }
            }
            else
            {
                this.ChildFormsRegion.Activate(v);
            }
        }

        private void NewItemCommandHandler(object args)
        {
            // A null entity from the controller is used only to pick the editor path by its
            // runtime type. Its key values are read but not used afterwards.
            StaticDataListPresenter<TEntity>.ServiceDetail serviceDetail = GetServiceDetail(Controller.GetNullEntity<TEntity>());

            var viewName = "view://";
            if (ChildFormsRegion.GetView(viewName) == null)
            {
                if (serviceDetail == null)
                {
                    // Types without a ServiceDetail mapping use the generic editor and return
                    // here, so the named-editor path below is not reached.
                    CreateNewEntityUsingFensaFen();
                    return;
                }
                CreateNewEntityUsingCyretix(serviceDetail);
            }
        }

        private void CreateNewEntityUsingCyretix(ServiceDetail detail)
        {
            IStaticDataEditorPresenter presenter = null;

            try
            {
                presenter = Container.Resolve<IStaticDataEditorPresenter>(detail.PresenterName);
            }
            catch (ResolutionFailedException ex)
            {
                m_Logger.Debug(x => x.Message("Failed to resolve IStaticDataEditorPresenter of type {0}", typeof(TEntity)).Exception(ex));
                MessageBoxService.Alert(string.Format(@"New {0}", typeof(TEntity)), "Editor not registered", string.Format("'{0}' cannot be created because there is no editor registered", typeof(TEntity)));
            }

            if (presenter == null)
            {
                return;
            }
            // The editor is added without a view name, so the name lookups used for existing
            // entities will not find it.
            this.ChildFormsRegion.Add(presenter.View);
            presenter.NewEntity();
        }

        private void CreateNewEntityUsingFensaFen()
        {
            IStaticDataEditorPresenter<TEntity> presenter = null;
            try
            {
                presenter = Container.Resolve<IStaticDataEditorPresenter<TEntity>>();
            }
            catch (ResolutionFailedException ex)
            {
                m_Logger.Debug(x => x.Message("Failed to resolve IStaticDataEditorPresenter of type {0}", typeof(TEntity)).Exception(ex));
                MessageBoxService.Alert(string.Format(@"New {0}", typeof(TEntity)), "Editor not registered", string.Format("'{0}' cannot be created because there is no editor registered", typeof(TEntity)));
            }


            if (presenter == null)
            {
                return;
            }
            // As with the named path, the new-item editor is added unnamed and told to start a new
            // entity.
            this.ChildFormsRegion.Add(presenter.View);
            presenter.NewEntity();
        }

        private void OpenItemCommandHandler(object args)
        {
            this.OpenCurrentEntity();
        }

        /// <summary>
        /// Builds a display label from the row's columns. Agent and Country return their name, and
        /// EuCustomsOffice returns "reference - name", for example "AB123 - Port Office". Any other
        /// type reads a column literally named "Name". The as-string casts yield null for
        /// non-string values.
        /// </summary>
        private static string CreateDeleteMessage(TEntity businessObject)
        {
            if (businessObject is Agent)
            {
                return ((DataRow) businessObject)[(businessObject as Agent).GetMemberName(x => x.AgentName)] as string;
            }

            if (businessObject is Country)
            {
                return ((DataRow) businessObject)[(businessObject as Country).GetMemberName(x => x.CountryName)] as string;
            }

            if (businessObject is EuCustomsOffice)
            {
                var customofficeReference =
                    ((DataRow) businessObject)[(businessObject as EuCustomsOffice).GetMemberName(x => x.CustomsOfficeReference)] as string;
                var customofficeName =
                    ((DataRow) businessObject)[(businessObject as EuCustomsOffice).GetMemberName(x => x.Name)] as string;

                return string.Format("{0} - {1}", customofficeReference, customofficeName);
            }

            return ((DataRow) businessObject)["Name"] as string;
        }

        private void RetryCommandHandler(object args)
        {
            this.RefreshData();
        }

        private void BuildToolbar()
        {
            MenuService.BuildUpContextMenu("bar://staticDataToolbar", this.View.ToolbarAdapter);
        }

        private void OnStandingDataDeleted(BusinessObjectSummary summary)
        {
            // The work runs through the view's SafeInvokeDelegate, and any exception inside is
            // logged rather than thrown back to the event publisher.
            View.SafeInvokeDelegate(() =>
            {
                try
                {
                    // If the type name does not resolve, Type.GetType returns null, which never
                    // equals typeof(TEntity), so the event is ignored.
                    if (Type.GetType(summary.BusinessObjectType) != typeof(TEntity))
                    {
                        return;
                    }

                    m_Logger.Debug(x => x.Message("About to remove entity with ID {0} from list of {1}", summary.Id, summary.BusinessObjectType));
                    // Matches by reading the column named in the summary as a Guid, and the cast
                    // throws if that column holds another type. DefaultIfEmpty followed by
                    // FirstOrDefault yields null when no row matches.
                    var entityToDelete =
                        m_EntitiesToDisplay.Where(x => ((Guid)((DataRow)x)[summary.PrimaryKeyName]) == summary.Id)
                                           .DefaultIfEmpty(default(TEntity)).FirstOrDefault();
                    if (entityToDelete == null)
                    {
                        m_Logger.Debug("No matching record found... exiting.");
                        return;
                    }
                    m_Logger.Debug("Removing entity...");
                    m_EntitiesToDisplay.Remove(entityToDelete);

                    m_Logger.Debug("Refreshing list...");
                    RefreshListPresenter();
                    m_Logger.Debug("List refreshed.");
                }
                catch (Exception ex)
                {
                    m_Logger.Error(x => x.Message("An unexpected exception occured removing a deleted record from the list").Exception(ex));
                }
            });

        }

        private void OnStandingDataUpdated(BusinessObjectSummary summary)
        {
            // Runs through the view like the delete handler, and any exception is caught and
            // logged.
            View.SafeInvokeDelegate(() =>
            {
                try
                {
                    m_Logger.Debug(x => x.Message("In OnStandingDataUpdated()"));
                    if (Type.GetType(summary.BusinessObjectType) != typeof(TEntity))
                    {
                        return;
                    }

                    m_Logger.Debug(x => x.Message("Standing data is for this list, ID is {0}", summary.Id));
                    // Refetches just the updated entity by its Guid key with DataSourceOnly, so
                    // the values come from the data source rather than from entities already held.
                    var entities = Controller.FetchEntities<TEntity>(new PrimaryKeyList(new PrimaryKey(typeof(TEntity), summary.Id)), QueryStrategy.DataSourceOnly);

                    if (!entities.Any())
                    {
                        m_Logger.Error(x => x.Message("Standing data updated for type [{0}]:[{1}] but no records retrieved.", typeof(TEntity), summary.Id));
                        m_Logger.Warn(x => x.Message("Aborting list update, the list will have to be manually refreshed otherwise it will likely be out of date."));
                        return;
                    }

                    m_Logger.Debug(x => x.Message("Fetched an entity to update the list with."));

                    // Only the first fetched entity is used. If the list does not already contain
                    // it, it is appended; otherwise the log message relies on the controller
                    // having refreshed that instance.
                    var entity = entities[0];
                    if (! m_EntitiesToDisplay.Contains(entity))
                    {
                        m_Logger.Debug(x => x.Message("Inserting the entity into the list"));
                        m_EntitiesToDisplay.Add(entity);
                    }
                    else
                    {
                        m_Logger.Debug(x => x.Message("New entity is already in the list, updating the PersistenceeController will update the entity."));
                    }

                    RefreshListPresenter();
                    m_Logger.Debug(x => x.Message("List has been refreshed."));
                }
                catch (Exception ex)
                {
                    m_Logger.Error(x => x.Message("An unexpected exception occured removing a deleted record from the list").Exception(ex));
                }
            });
        }

        private void RefreshListPresenter()
        {
            // Assigning the same binding source again makes the grid rebind and pick up added,
            // removed or changed rows.
            ListPresenter.DataSource = m_ListBindingSource;
        }

        /// <summary>
        /// Carries the editor registration name and the key passed to
        /// IStaticDataEditorPresenter.OpenEntity for types mapped in GetServiceDetail.
        /// </summary>
        private class ServiceDetail
        {
            public object UniqueIdentifier { get; set; }
            public string PresenterName { get; set; }
        }

    }
}
