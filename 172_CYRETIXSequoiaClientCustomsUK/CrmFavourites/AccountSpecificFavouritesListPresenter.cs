/*
 * Shows an account's item favourites in a toolbar grid and lets the user add, open or delete them.
 * Once an account is set, a background worker picks the account's templates of the
 * import-favourite or export-favourite type, and the completion handler wraps them as
 * CrmItemFavourite rows and binds them to the grid. The constructor must run SetupCommands before
 * LoadListControl, because the grid's context menu and double-click take the command references as
 * they are at that moment. New and open go through a modal editor presenter, and delete goes
 * through a delete-template controller. A failed fetch logs the error and shows a message with a
 * retry that runs the same fetch again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Customs.UK.TemplateEditor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using System.Collections;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmFavourites
{
    public class AccountSpecificFavouritesListPresenter : IAccountPagePresenter, IBaseAsynchronousDataViewPresenter
    {
        private readonly IDelegateCommandFactory m_CommandFactory;
        /// <summary>
        /// Static, so every instance shares one logger, named after this class through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType );
        private readonly IAccountSpecificFavouritesListView m_View;

        public IPersistenceController PersistenceController { get; set; }
        public int Position { get { return 550; } }
        public int GroupOrder { get { return 10; } }
        public string GroupName { get { return Resources.ChiefMenuGroupName; } }

        public string Name
        {
            get { return Resources.AccountSpecificItemFavouritesNodeName; }
        }
        public Control View
        {
            get { return m_View as Control; }
        }

        protected IUnityContainer Container { get; set; }
        protected IMessageBoxService MessageBoxService { get; set; }
        protected IRegionManager RegionManager { get; set; }
        protected IToolbarGridPresenter<CYRETIX.Sequoia.BusinessObjectModel.CrmItemFavourite> ListPresenter { get; set; }
        protected Account AccountToManage { get; set; }
        public ICommand OpenCrmFavouriteDoubleClickCommand { get; private set; }
        public ICommand DeleteCrmFavouriteCommand { get; private set; }
        public ICommand OpenCrmFavouriteCommand { get; private set; }
        public ICommand NewCrmFavouriteCommand { get; private set; }
        public ICommand RetryCommand { get; private set; }
        public Func<bool> SaveAccount { get; set; }


        /// <summary>
        /// Always false, so this page never reports unsaved changes to its host.
        /// </summary>
        public bool IsDirty
        {
            get { return false; }
        }

        /// <summary>
        /// The view gets its presenter before the grid is built and handed to it by
        /// LoadListControl.
        /// </summary>
        public AccountSpecificFavouritesListPresenter( IUnityContainer container, IMessageBoxService messageBoxService, IRegionManager regionManager, IAccountSpecificFavouritesListView view, IDelegateCommandFactory commandFactory )
        {
            m_CommandFactory = commandFactory;
            Container = container;
            MessageBoxService = messageBoxService;
            RegionManager = regionManager;
            
            m_View = view;
            m_View.SetPresenter( this );

            SetupCommands();
            LoadListControl( "grid://crmFavouritesList" );
        }

        /// <summary>
        /// Only the first non-null account is accepted, and later calls are ignored. A null
        /// argument leaves the field null, FetchDataAsync returns at once, and a later call can
        /// still set an account.
        /// </summary>
        public void SetAccount( Account accountRecordToDisplay )
        {
            if ( AccountToManage != null )
                return;

            AccountToManage = accountRecordToDisplay;
            FetchDataAsync();
        }

        private void FetchDataAsync()
        {
            if ( AccountToManage == null )
                return;

            // The first delegate is the work step and the second is the completion step, which
            // handles both errors and results.
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                {
                    // Where is deferred, so the filter runs when GetListOfObjects enumerates the
                    // result in the completion step. Each comparison looks up the favourite type
                    // rows through the account's persistence manager.
                    e.Result = AccountToManage.Templates.Where ( d => d.TemplateType == TemplateTypeDataRow.ImportFavourite ( AccountToManage.PersistenceManager ) || d.TemplateType == TemplateTypeDataRow.ExportFavourite ( AccountToManage.PersistenceManager ) );
                },
                (obj, e) =>
                {
                    try
                    {
                        // On error, HandleErrors shows the message and IsBusy is left true.
                        if ( e.Error != null )
                        {
                            HandleErrors ( e.Error );
                            return;
                        }
                        // The as cast gives null if the result is not an IEnumerable<Template>.
                        var results = e.Result as IEnumerable<Template>;
                        // A new BindingSource replaces the old one on each fetch, so a retry
                        // rebinds the list instead of adding to it.
                        ListPresenter.DataSource = new BindingSource ( CrmItemFavourite.GetListOfObjects ( results ), string.Empty );
                        m_View.IsBusy = false;
                    }
                    catch ( Exception exception )
                    {
                        // Also catches failures thrown while the rows are built or bound.
                        HandleErrors( exception );
                    }
                });

            // The view is marked busy before the worker starts, and only a successful completion
            // clears it.
            m_View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        private void HandleErrors( Exception exception )
        {
            // The account short code in the log entry identifies which account's fetch failed.
            Logger.Error( x => x.Message( "An unexpected error occured when fetching Crm Item Favourites, Short Code: {0}", AccountToManage.ShortCode ).Exception( exception ) );

            // A new retry command is made on each error, so the view's Retry option refetches the
            // same account.
            RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            m_View.ShowError("04885", "Fetching Item Favourites", "An unexpected error occured when fetching Crm Item Favourites. If this problem persists, please contact the CYRETIX Helpdesk.", "Retry");
        }

        private void RetryCommandHandler( object obj )
        {
            FetchDataAsync();
        }

        private void LoadListControl( string gridBuilderName )
        {
            ListPresenter = Container.Resolve<IToolbarGridPresenter<CYRETIX.Sequoia.BusinessObjectModel.CrmItemFavourite>>();

            // Builds the grid layout from the grid definition name passed in, here the favourites
            // list.
            ListPresenter.BuildGrid( gridBuilderName );
            // The numbers 10, 20 and 30 order the context menu as New, Open and Delete.
            ListPresenter.AddContextMenuItem( Resources.AccountSpecificCrmDocumentListPresenterNewButtonCaption, Resources.declarationAddImage, 10, NewCrmFavouriteCommand );
            ListPresenter.AddContextMenuItem( Resources.AccountSpecificCrmDocumentListPresenterOpenButtonCaption, Resources.declarationOpenImage, 20, OpenCrmFavouriteCommand );
            ListPresenter.AddContextMenuItem( Resources.AccountSpecificCrmDocumentListPresenterDeleteButtonCaption, Resources.declarationDeleteImage, 30, DeleteCrmFavouriteCommand );

            ListPresenter.DoubleClickCommand = OpenCrmFavouriteDoubleClickCommand;

            m_View.SetView( ListPresenter.View );
        }

        private void SetupCommands()
        {
            // Each command carries an action string, and open and double-click share one. New
            // takes no selection, while the others get the grid's selected rows.
            NewCrmFavouriteCommand = m_CommandFactory.CreateDelegateCommand<object>(NewCrmFavouriteCommandHandler, "action://declaration/uk/createCrmDocuments");

            OpenCrmFavouriteCommand = m_CommandFactory.CreateDelegateCommand<IList<object>>(OpenCrmFavouriteCommandHandler, "action://declaration/uk/openCrmDocuments");

            DeleteCrmFavouriteCommand = m_CommandFactory.CreateDelegateCommand<IList<object>>(DeleteCrmFavouriteCommandHandler, "action://declaration/uk/deleteCrmDocuments");

            OpenCrmFavouriteDoubleClickCommand = m_CommandFactory.CreateDelegateCommand<IList<BusinessObjectModel.CrmItemFavourite>>(OpenCrmFavouriteDoubleClickCommandHandler, "action://declaration/uk/openCrmDocuments");
        }

        private void OpenCrmFavouriteDoubleClickCommandHandler( IList<BusinessObjectModel.CrmItemFavourite> dataViewObjects )
        {
            // Acts only when exactly one row is selected, so both zero and several rows are
            // ignored.
            if ( dataViewObjects == null || dataViewObjects.Count != 1 ) return;
            OpenCrmFavouriteInEditor( dataViewObjects[0] );
        }

        private void DeleteCrmFavouriteCommandHandler( IList<object> selectedTemplates )
        {
            // Deletes only when a single row is selected, and any object that is not a
            // CrmItemFavourite is ignored.
            if ( selectedTemplates == null || selectedTemplates.Count != 1 ) return;

            var favouriteRecord = selectedTemplates[0] as CYRETIX.Sequoia.BusinessObjectModel.CrmItemFavourite;
            if ( favouriteRecord == null )
                return;

            var templateToDelete = favouriteRecord.Template;
            
            // A favourite with no template shows an alert and nothing is deleted.
            if ( templateToDelete == null )
            {
                MessageBoxService.Alert( Resources.DeleteItemFavouriteCaption, Resources.DeleteItemFavouriteQuestion );
                return;
            }

            var deleteTemplateController = Container.Resolve<IDeleteTemplateController>();
            // The controller uses this page's persistence controller and message box service. The
            // row leaves the grid only when DeleteFavourite returns true.
            deleteTemplateController.PersistenceController = PersistenceController;
            deleteTemplateController.MessageBoxService = MessageBoxService;
            if ( deleteTemplateController.DeleteFavourite( templateToDelete ) )
                ListPresenter.DataSource.Remove( favouriteRecord );
        }

        private void OpenCrmFavouriteCommandHandler( IList<object> selectedRecords )
        {
            if ( selectedRecords == null || selectedRecords.Count != 1 ) return;
            // A selected object of another type becomes null through the as cast, and
            // OpenCrmFavouriteInEditor ignores null.
            OpenCrmFavouriteInEditor( selectedRecords[0] as BusinessObjectModel.CrmItemFavourite );
        }

        private void NewCrmFavouriteCommandHandler( object obj )
        {
            var ccc = Container.Resolve<ICrmFavouriteEditorPresenter>();

            // Grid updates are held back while the modal dialog is open. A null result from the
            // dialog adds no row.
            ListPresenter.BeginDataUpdate();
            var accountAssignmentToAdd = ccc.CreateRecordInModalDialog( AccountToManage, PersistenceController );
            if ( accountAssignmentToAdd != null )
                ListPresenter.DataSource.Add( accountAssignmentToAdd );
            ListPresenter.EndDataUpdate();
        }

        private void OpenCrmFavouriteInEditor( CrmItemFavourite dataViewObject )
        {
            if ( dataViewObject == null )
                return;

            // The edited row stays in the grid, and EndDataUpdate refreshes it after the dialog.
            var ccc = Container.Resolve<ICrmFavouriteEditorPresenter>();
            ListPresenter.BeginDataUpdate();
            ccc.ModifyRecordInModalDialog( dataViewObject, PersistenceController );
            // The editor presenter is told its host has closed once the modal dialog returns.
            ccc.HostClosed();
            ListPresenter.EndDataUpdate();
        }

        #region IAccountPagePresenter Members

        public void HostClosed()
        {
            // Forwards to the grid only once an account has been set.
            if ( AccountToManage == null )
                return;

            if ( ListPresenter != null )
                ListPresenter.HostClosed();
        }

        /// <summary>
        /// Yields no results on any path, so this page never blocks a save.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanSave()
        {
            if ( AccountToManage == null )
                yield break;
        }

        /// <summary>
        /// Returns true whether or not an account is set, and changes nothing.
        /// </summary>
        public bool Save()
        {
            var accountToSave = AccountToManage;

            if ( accountToSave == null )
                return true;


            return true;
        }

        #endregion
    }
}
