/*
 * Drives a modal lookup dialog that lists CRM favourites in a grid and returns the one the user
 * picks. Initialize reads the persistence controller, the query and an optional size from
 * NamedParameters, then builds the grid, wires the view and starts an asynchronous fetch. If a
 * parameter is missing or the grid cannot be resolved, an error view takes the grid's place
 * instead. Fetched entities are turned into CrmItemFavourite view objects and bound through a
 * BindingSource, and its Current item is the dialog output. NamedParameters must be set before
 * Initialize runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.LookupDialog;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using FensaFen.Persistence.Rdb;
namespace CYRETIX.Sequoia.Client.Customs.UK.CrmFavourites
{
    internal class CrmFavouriteLookupPresenter : INonSearchableLookupContentPresenter
    {
        #region Variables

        /// <summary>
        /// Holds the text for the error view. ParseParameters stops at the first failing step, so
        /// this names only the first problem found.
        /// </summary>
        string m_ErrorMessage;
        /// <summary>
        /// Null until the first fetch succeeds, which makes GetDialogOutput return null. Each
        /// successful fetch replaces it with a new instance.
        /// </summary>
        BindingSource m_BindingSource;
        IGridPresenter<CrmItemFavourite> m_GridPresenter;

        #endregion

        #region IDialogContentPresenter Members

        /// <summary>
        /// The same content view is returned for the whole dialog; the grid or error views are
        /// placed inside it.
        /// </summary>
        public object View
        {
            get { return this.DefaultLookupContentView; }
        }

        public IRegionManager RegionManager { get; set; }

        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        #endregion

        #region Commands

        /// <summary>
        /// SetupGrid also uses this as the grid's double-click command, so the button and a
        /// double-click go through the same selection check.
        /// </summary>
        public ICommand AcceptButtonClickedCommand { get; private set; }
        /// <summary>
        /// Initialize runs this with LookupText, but the handler ignores its argument, so every
        /// lookup fetches the full Query.
        /// </summary>
        public ICommand PerformLookupCommand { get; private set; }
        public ICommand RetryCommand { get; private set; }

        #endregion

        #region Properties

        public Dictionary<string, object> NamedParameters { get; set; }
        protected INonSearchableLookupContentView DefaultLookupContentView { get; private set; }
        protected IPersistenceController PersistenceController { get; private set; }
        protected RdbQuery Query { get; private set; }
        /// <summary>
        /// Reads through Query, so this throws a NullReferenceException if it is used before
        /// ParseRdbQueryFromNamedParameters has succeeded.
        /// </summary>
        protected Type EntityType { get { return this.Query.EntityType; } }
        protected string GridBuilderName { get { return "grid://crmFavouritesList"; } }
        protected string[] FilterColumns { get; private set; }
        /// <summary>
        /// Never assigned in this class, so Initialize passes null to the lookup command.
        /// </summary>
        protected string LookupText { get; private set; }
        protected string Title { get { return Resources.CrmFavouritesMenuCaption; } }
        protected string Description { get { return Resources.CrmLookupFavouritesDescription; } }
        protected int Height { get; private set; }
        protected int Width { get; private set; }
        protected IValidateDialogOutput OutputValidator { get; private set; }
        /// <summary>
        /// Always true, so a successful Initialize always starts a fetch.
        /// </summary>
        protected bool AutoFetchRecords { get { return true; } }
        protected IUnityContainer Container { get; set; }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Commands are created here so that they exist before SetupGrid assigns the double-click
        /// command.
        /// </summary>
        public CrmFavouriteLookupPresenter(IUnityContainer container, INonSearchableLookupContentView defaultLookupContentView)
        {
            this.Container = container;
            this.DefaultLookupContentView = defaultLookupContentView;
            this.CreateCommands();
        }

        #endregion

        #region Methods
        /// <summary>
        /// Creates the required commands for this lookup dialog.
        /// </summary>
        private void CreateCommands()
        {
            var delegateCommmandFactory = this.Container.Resolve<IDelegateCommandFactory>();
            this.PerformLookupCommand = delegateCommmandFactory.CreateDelegateCommand<string>(this.PerformLookupCommandHandler);
            this.RetryCommand = delegateCommmandFactory.CreateDelegateCommand<object>(this.RetryCommandHandler);
            this.AcceptButtonClickedCommand = delegateCommmandFactory.CreateDelegateCommand<object>(this.AcceptButtonClickedCommandHandler);
        }

        /// <summary>
        /// Fails when Current is null, which happens before any fetch completes or when the fetched
        /// list is empty.
        /// </summary>
        protected bool ValidateSelectedRecord()
        {
            var dialogOutput = this.GetDialogOutput();
            return dialogOutput is CrmItemFavourite;
        }

        /// <summary>
        /// The foreach casts each element to Template, so an element of any other type throws
        /// InvalidCastException. Null business objects are skipped, so the result can be shorter
        /// than the input: three entities with one null object give two favourites.
        /// </summary>
        protected IList ConvertEntities(IList entities)
        {
            var list = new List<CrmItemFavourite>();
            foreach (Template entity in entities)
            {
                if (BusinessObjectFunctions.IsBusinessObjectNull(entity) == false)
                {
                    var obj = CrmItemFavourite.GetViewObject(entity);
                    list.Add(obj);
                }
            }

            return list;
        }

        public object GetDialogOutput()
        {
            // Get the current bindingSource record, If nothing is selected in the grid, return null.
            return this.m_BindingSource != null ? m_BindingSource.Current : null;
        }

        /// <summary>
        /// Parameters are parsed before the grid is set up because the fetch needs
        /// PersistenceController and Query. The &amp;&amp; short-circuits, so no grid is resolved
        /// when parsing fails.
        /// </summary>
        public void Initialize()
        {
            // Parse the passed parameters and setup the grid and view, if it succeeds, perform a fetch else show error view.
            if (this.ParseParameters() && this.SetupGrid())
            {
                this.SetupView();

                if (this.AutoFetchRecords)
                    this.PerformLookupCommand.Execute(this.LookupText);
            }
            else
            {
                // Unlike FailedFetch, this error view gets no RetryCommand.
                var errorView = this.Container.Resolve<IErrorView>();
                errorView.ActivityName = Resources.LookupCrmFavouritesActivityName;
                errorView.ErrorCode = "04896";
                errorView.ErrorMessage = this.m_ErrorMessage;
                this.DefaultLookupContentView.SetGridView(errorView as Control);
            }
        }

        private void SetupView()
        {
            // The view gets its presenter here, before the grid is inserted.
            this.DefaultLookupContentView.Presenter = this;
            this.DefaultLookupContentView.SetGridView(this.m_GridPresenter.View as Control);
            this.DefaultLookupContentView.SetDialogTitleAndDescription(this.Title, this.Description);
            this.DefaultLookupContentView.SetDialogSize(this.Height, this.Width);
        }

        private bool SetupGrid()
        {
            this.m_GridPresenter = this.Container.Resolve<IGridPresenter<CrmItemFavourite>>();
            // A null result stores the message and returns false, and Initialize then shows the
            // error view.
            if (this.m_GridPresenter == null)
            {
                this.m_ErrorMessage = Resources.UnableToResolveFavouritesGridBuilderErrorMessage;
                return false;
            }

            this.m_GridPresenter.BuildGrid(this.GridBuilderName);
            this.m_GridPresenter.DoubleClickCommand = this.AcceptButtonClickedCommand;
            return true;
        }

        private void AcceptButtonClickedCommandHandler(object eventArgs)
        {
            if (ValidateSelectedRecord())
                this.AcceptCommand.Execute(eventArgs);
        }

        /// <summary>
        /// The controller is checked first, and the query is not examined when the controller check
        /// fails. Height and width cannot fail; they fall back to defaults.
        /// </summary>
        private bool ParseParameters()
        {
            if (!ParsePersistenceControllerFromNamedParameters())
            {
                return false;
            }

            if (!ParseRdbQueryFromNamedParameters())
            {
                return false;
            }

            ParseHeightFromNamedParameters();
            ParseWidthFromNamedParameters();

            return true;
        }

        private void ParseWidthFromNamedParameters()
        {
            object widthObject;
            this.NamedParameters.TryGetValue("Width", out widthObject);
            // Only a boxed int of at least 100 is accepted. For example, 80, or a long holding
            // 300, falls back to 292.
            if (widthObject != null && widthObject is int && (int)widthObject >= 100)
            {
                this.Width = (int)widthObject;
            }
            else
            {
                this.Width = 292;
            }
        }

        private void ParseHeightFromNamedParameters()
        {
            object heightObject;
            this.NamedParameters.TryGetValue("Height", out heightObject);
            // Same rule as for width, with a default of 470. SetDialogSize receives the height
            // first and then the width.
            if (heightObject != null && heightObject is int && (int)heightObject >= 100)
            {
                this.Height = (int)heightObject;
            }
            else
            {
                this.Height = 470;
            }
        }

        private bool ParseRdbQueryFromNamedParameters()
        {
            bool returnValue = true;
            object queryObject;
            this.NamedParameters.TryGetValue("RdbQuery", out queryObject);
            if (queryObject == null || !(queryObject is RdbQuery))
            {
                // The format receives the expected type name and the parameter key that was
                // missing or of the wrong type.
                this.m_ErrorMessage = string.Format(Resources.CrmFavouriteLookupContentPresenterErrorMessageFormat, typeof(RdbQuery).Name, "RdbQuery");
                returnValue = false;
            }
            else
            {
                this.Query = queryObject as RdbQuery;
            }

            return returnValue;
        }

        private bool ParsePersistenceControllerFromNamedParameters()
        {
            bool returnValue = true;
            object controllerObject;
            this.NamedParameters.TryGetValue("PersistenceController", out controllerObject);
            if (controllerObject == null || !(controllerObject is IPersistenceController))
            {
                this.m_ErrorMessage = string.Format(Resources.CrmFavouriteLookupContentPresenterErrorMessageFormat, typeof(IPersistenceController).Name, "PersistenceController");
                returnValue = false;
            }
            else
            {
                this.PersistenceController = controllerObject as IPersistenceController;
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the dialog output only for an OK result; any other result gives null.
        /// </summary>
        public object DoLookup()
        {
            object output;
            MessageDialogResult result = this.Container.Resolve<IModalDialogService>().ShowDialog(this, out output);
            return result == MessageDialogResult.OK ? output : null;
        }

        /// <summary>
        /// Performs the lookup command handler.
        /// </summary>
        /// <param name="filterString">The filter string.</param>
        public void PerformLookupCommandHandler(string filterString)
        {
            this.RefreshData();
        }

        /// <summary>
        /// Retries the button clicked command handler.
        /// </summary>
        /// <param name="args">The args.</param>
        private void RetryCommandHandler(object args)
        {
            RefreshData();
        }

        /// <summary>
        /// IsBusy is cleared only in SucessfulFetch. FailedFetch swaps the grid for the error view,
        /// and a retry sets the flag again before the next fetch.
        /// </summary>
        private void RefreshData()
        {
            // Set Busy flag on before fetch.
            this.m_GridPresenter.IsBusy = true;
            // A new id is made for each fetch, but neither callback reads it.
            var syncId = Guid.NewGuid();
            this.PersistenceController.FetchEntitiesAsync(this.Query, syncId, this.SucessfulFetch, this.FailedFetch);
        }

        private void SucessfulFetch(IList entities, Guid syncId)
        {
            var filteredEntities = ConvertEntities(entities);
            // The new BindingSource starts at the first item. When the list is not empty,
            // accepting without clicking a row returns the first favourite.
            this.m_BindingSource = new BindingSource { DataSource = filteredEntities };
            this.m_GridPresenter.DataSource = this.m_BindingSource;

            this.m_GridPresenter.IsBusy = false;
            // The grid view is put back because a failed fetch may have replaced it with the error
            // view.
            this.DefaultLookupContentView.SetGridView(m_GridPresenter.View as Control);
            this.DefaultLookupContentView.SetFocusToGrid();
        }

        private void FailedFetch(Exception error, Guid syncId)
        {
            var errorView = this.Container.Resolve<IErrorView>();
            errorView.ActivityName = Resources.LookupCrmFavouritesActivityName;
            errorView.ErrorCode = "04896";
            // Retry runs RefreshData again with the same query and controller.
            errorView.RetryCommand = this.RetryCommand;
            errorView.ErrorMessage = error.Message;
            this.DefaultLookupContentView.SetGridView(errorView as Control);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Only the controller reference is dropped; the grid presenter and binding source are left
        /// as they are.
        /// </summary>
        public void Dispose()
        {
            this.PersistenceController = null;
        }

        #endregion
    }
}
