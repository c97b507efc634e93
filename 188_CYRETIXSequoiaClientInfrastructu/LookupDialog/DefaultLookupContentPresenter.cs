/*
 * Runs a lookup dialog: it reads its settings from the NamedParameters dictionary, builds a grid
 * for the query's entity type, fetches records asynchronously through the supplied persistence
 * controller, and exposes the selected row as the dialog output. Initialize must run after
 * NamedParameters is assigned; it parses parameters, builds the grid, creates the query builder
 * and configures the view, in that order. If any of these steps fails, an error view showing the
 * stored error message replaces the grid. Lookups pass through PerformLookupCommand, which fetches
 * only when the filter changes, while RetryCommand fetches again with the last filter after a
 * failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Constants;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.LookupDialog
{
    public class DefaultLookupContentPresenter : IDefaultLookupContentPresenter
    {
        /// <summary>
        /// Holds the message from the most recent setup step that failed. Initialize shows it in
        /// the error view.
        /// </summary>
        private string m_ErrorMessage;

        private IGridPresenter m_GridPresenter;
        /// <summary>
        /// Filter used by the latest fetch. It starts as null, so the first lookup always fetches,
        /// even with an empty filter.
        /// </summary>
        private string m_LastQueryFilter;
        /// <summary>
        /// Created only after parsing and grid setup both succeed, so RefreshData depends on
        /// Initialize having completed successfully.
        /// </summary>
        private LookupQueryBuilder m_QueryBuilder;
        /// <summary>
        /// Replaced on every successful fetch, so GetDialogOutput always reads the current row of
        /// the latest results.
        /// </summary>
        private BindingSource m_BindingSource;

        protected IUnityContainer Container { get; private set; }
        protected IDefaultLookupContentView DefaultLookupContentView { get; private set; }
        protected IPersistenceController PersistenceController { get; private set; }
        protected RdbQuery Query { get; private set; }
        protected Type EntityType
        {
            get { return Query.EntityType; }
        }

        protected string GridBuilderName { get; private set; }
        protected string[] FilterColumns { get; private set; }
        protected string Title { get; private set; }
        protected string Description { get; private set; }
        protected string LookupText { get; private set; }
        protected int Height { get; private set; }
        protected int Width { get; private set; }
        public object View { get { return DefaultLookupContentView; } }
        protected bool AutoFetchRecords { get; private set; }
        protected IValidateDialogOutput OutputValidator { get; private set; }

        #region IDefaultLookupContentPresenter Members

        public IRegionManager RegionManager { get; set; }
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand AcceptButtonClickedCommand { get; private set; }
        public ICommand PerformLookupCommand { get; private set; }
        public ICommand RetryCommand { get; private set; }
        public Dictionary<string, object> NamedParameters { get; set; }

        public DefaultLookupContentPresenter(IUnityContainer container, IDefaultLookupContentView defaultLookupContentView)
        {
            Container = container;
            DefaultLookupContentView = defaultLookupContentView;

            CreateCommands();
        }

        public void Initialize()
        {
            // The && short-circuits, so SetupGrid never runs if parsing fails, and the error view
            // then shows the parse error rather than a grid error.
            if (ParseParameters() && SetupGrid())
            {
                m_QueryBuilder = new LookupQueryBuilder(Query, FilterColumns);

                SetupView();

                // Setting a non-empty LookupText forces AutoFetchRecords to true during parsing,
                // so the initial text is searched straight away.
                if (AutoFetchRecords)
                {
                    PerformLookupCommand.Execute(LookupText);
                }
            }
            else
            {
                var errorView = Container.Resolve<IErrorView>();
                errorView.ActivityName = Resources.DefaultLookupContentPresenterSettingUpErrorTitle;
                errorView.ErrorCode = ErrorCodes.DefaultLookupContentPresenterSetupError;
                errorView.ErrorMessage = m_ErrorMessage;
                DefaultLookupContentView.SetGridView(errorView as Control);
            }
        }

        #endregion IDefaultLookupContentPresenter Members

        #region Initializers

        private void SetupView()
        {
            DefaultLookupContentView.Presenter = this;
            DefaultLookupContentView.SetGridView(m_GridPresenter.View);
            DefaultLookupContentView.SetDialogTitleAndDescription(Title, Description);
            DefaultLookupContentView.SetDialogSize(Height, Width);
            DefaultLookupContentView.SetInitialFilter(LookupText);
        }

        /// <summary>
        /// Runs in the constructor so the commands exist before InitialiseGrid attaches
        /// AcceptButtonClickedCommand to the grid's double-click.
        /// </summary>
        private void CreateCommands()
        {
            var commandFactory = Container.Resolve<IDelegateCommandFactory>();

            PerformLookupCommand = commandFactory.CreateDelegateCommand<string>(PerformLookupCommandHandler);
            RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            AcceptButtonClickedCommand =
                commandFactory.CreateDelegateCommand<object>(AcceptButtonClickedCommandHandler);
        }

        /// <summary>
        /// Any exception from reflection or from the invoked method is caught here, including a
        /// MakeGenericMethod failure when EntityType does not meet the Entity constraint. Each of
        /// these replaces any message that InitialiseGrid set with the general grid setup message.
        /// </summary>
        private bool SetupGrid()
        {
            try
            {
                //Need to use relfection here to specify the 'TEntity' type parameter at Runtime.  This is because our
                //'NamedParameters' are passed as a dictionary to avoid strongly binding to a particular instance of 
                //IDefaultLookupContnentPresenter
                var genericMethod = GetType().GetMethod("InitialiseGrid", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);

                // Make a method based on the type we want
                var constructedMethod = genericMethod.MakeGenericMethod(EntityType);
                // Now just invoke the method as normal
                return (bool)constructedMethod.Invoke(this, new object[] { });
            }
            catch (Exception)
            {
                m_ErrorMessage = Resources.DefaultLookupContentPresenterGridSetupErrorMessage;
                return false;
            }
        }

        /// <summary>
        /// Called only through reflection from SetupGrid. The name string there must match this
        /// method's name, or GetMethod returns null and setup fails.
        /// </summary>
        protected bool InitialiseGrid<TEntity>()
            where TEntity : Entity
        {
            m_GridPresenter = Container.Resolve<IGridPresenter<TEntity>>();

            if (m_GridPresenter == null)
            {
                m_ErrorMessage = string.Format(Resources.DefaultLookupContentPresenterNoGridBuilderRegisteredErrorMessage, typeof(TEntity));
                return false;
            }

            m_GridPresenter.BuildGrid(GridBuilderName);

            // A double-click on a row goes through the same validation path as the accept button.
            m_GridPresenter.DoubleClickCommand = AcceptButtonClickedCommand;

            return true;
        }

        #endregion Initializers

        #region Command Handlers

        private void AcceptButtonClickedCommandHandler(object eventArgs)
        {
            // AcceptCommand is supplied from outside and is executed only when the selected record
            // passes validation.
            if (ValidateSelectedRecord())
            {
                AcceptCommand.Execute(eventArgs);
            }
        }

        /// <summary>
        /// When no OutputValidator was supplied, every selection is accepted. Otherwise the
        /// validator receives the current row, which is null if no fetch has succeeded yet.
        /// </summary>
        protected virtual bool ValidateSelectedRecord()
        {
            if( OutputValidator == null)
            {
                return true;
            }

            return OutputValidator.Validate(GetDialogOutput());
        }

        public void PerformLookupCommandHandler(string filterString)
        {
            // A repeated identical filter makes no new request. For example, with LookupText "ab",
            // the auto-fetch stores "ab", and a later Execute("ab") returns here.
            if (m_LastQueryFilter == filterString)
            {
                return;
            }

            m_LastQueryFilter = filterString;

            RefreshData();
        }

        /// <summary>
        /// Fetches again with the stored filter and skips the changed-filter check, so a failed
        /// request can be repeated unchanged.
        /// </summary>
        private void RetryCommandHandler(object args)
        {
            RefreshData();
        }

        #endregion Command Handlers

        private void RefreshData()
        {
            // The grid shows busy until SucessfulFetch clears the flag. A new sync id is generated
            // for each request and passed to both callbacks.
            m_GridPresenter.IsBusy = true;
            var syncId = Guid.NewGuid();
            var filteredQuery = m_QueryBuilder.BuildFilteredQuery(m_LastQueryFilter);
            PersistenceController.FetchEntitiesAsync(filteredQuery, syncId, SucessfulFetch, FailedFetch);
        }

        private void SucessfulFetch(IList entities, Guid syncId)
        {
            // A fresh BindingSource is created for each result list, so Current starts on the new
            // results instead of a row from an earlier fetch.
            m_BindingSource = new BindingSource{DataSource = entities};
            m_GridPresenter.DataSource = m_BindingSource;
            m_GridPresenter.IsBusy = false;
            // Puts the grid view back in place, which replaces an error view left by an earlier
            // failed fetch.
            DefaultLookupContentView.SetGridView(m_GridPresenter.View);
            DefaultLookupContentView.SetFocusToGrid();
        }

        private void FailedFetch(Exception error, Guid syncId)
        {
            var errorView = Container.Resolve<IErrorView>();
            errorView.ActivityName = Resources.DefaultLookupContentPresenterFetchFailedErrorTitle;
            errorView.ErrorCode = ErrorCodes.DefaultLookupContentPresenterFetchFailed;
            // The retry button in the error view is wired to RetryCommand, which calls RefreshData
            // with the same filter.
            errorView.RetryCommand = RetryCommand;
            errorView.ErrorMessage = error.Message;
            DefaultLookupContentView.SetGridView(errorView as Control);
        }

        #region Parameter Parsers

        /// <summary>
        /// The first four parameters are required, and parsing stops at the first one that is
        /// missing, which leaves its message in m_ErrorMessage. The order of the rest matters: the
        /// grid builder name default reads EntityType from the already parsed query, and the lookup
        /// text parser writes AutoFetchRecords before ParseAutoFetchRecordsFromNamedParameters
        /// reads it.
        /// </summary>
        protected virtual bool ParseParameters()
        {
            if (!ParsePersistenceControllerFromNamedParameters()) { return false; }
            if (!ParseRdbQueryFromNamedParameters()) { return false; }
            if (!ParseTitleFromNamedParameters()) { return false; }
            if (!ParseDescriptionFromNamedParameters()) { return false; }

            ParseGridBuilderNameFromNamedParameters();
            ParseFilterColumnsFromNamedParameters();
            ParseLookupTextFromNamedParameters();
            ParseHeightFromNamedParameters();
            ParseWidthFromNamedParameters();
            ParseAutoFetchRecordsFromNamedParameters();
            ParseOutputValidationFromNamedParameters();

            return true;
        }

        private void ParseHeightFromNamedParameters()
        {
            object heightAsObject;

            NamedParameters.TryGetValue("Height", out heightAsObject);

            // A value that is missing, not an int, or below 100 falls back to 470. For example, 80
            // becomes 470, while 300 is kept.
            if (heightAsObject == null || !(heightAsObject is int) || ((int)heightAsObject) < 100)
            {
                Height = 470;
            }
            else
            {
                Height = (int)heightAsObject;
            }
        }

        private void ParseWidthFromNamedParameters()
        {
            object widthAsObject;

            NamedParameters.TryGetValue("Width", out widthAsObject);

            // Same rule as height, with a default of 292. For example, 99 becomes 292, while 100
            // is kept.
            if (widthAsObject == null || !(widthAsObject is int) || ((int)widthAsObject) < 100)
            {
                Width = 292;
            }
            else
            {
                Width = (int)widthAsObject;
            }
        }

        private void ParseLookupTextFromNamedParameters()
        {
            object lookupTextAsObject;

            NamedParameters.TryGetValue("LookupText", out lookupTextAsObject);

            if (lookupTextAsObject == null || !(lookupTextAsObject is string)
                || string.IsNullOrEmpty((string)lookupTextAsObject))
            {
                LookupText = string.Empty;
            }
            else
            {
                LookupText = (string)lookupTextAsObject;

                object autoFetchAsObject;
                NamedParameters.TryGetValue("AutoFetchRecords", out autoFetchAsObject);

                // Changes the caller's dictionary, so any explicit AutoFetchRecords value is
                // overwritten with true whenever the lookup text is non-empty.
                if (autoFetchAsObject != null)
                {
                    NamedParameters["AutoFetchRecords"] = true;
                }
                else
                {
                    NamedParameters.Add("AutoFetchRecords", true);
                }
            }
        }

        private bool ParseDescriptionFromNamedParameters()
        {
            bool success = true;
            object descriptionAsObject;

            NamedParameters.TryGetValue("Description", out descriptionAsObject);

            if (descriptionAsObject == null || !(descriptionAsObject is string)
                || string.IsNullOrEmpty((string)descriptionAsObject))
            {
                m_ErrorMessage = string.Format(Resources.DefaultLookupContentPresenterErrorMessageFormat,
                    Resources.DefaultLookupContentPresenterRequiredDescriptionParameterName, "Description");
                success = false;
            }
            else
            {
                Description = (string)descriptionAsObject;
            }

            return success;
        }

        private bool ParseTitleFromNamedParameters()
        {
            bool success = true;
            object titleAsObject;
            NamedParameters.TryGetValue("Title", out titleAsObject);

            if (titleAsObject == null || !(titleAsObject is string) || string.IsNullOrEmpty((string)titleAsObject))
            {
                m_ErrorMessage = string.Format(Resources.DefaultLookupContentPresenterErrorMessageFormat,
                    Resources.DefaultLookupContentPresenterRequiredTitleParameterName, "Title");
                success = false;
            }
            else
            {
                Title = (string)titleAsObject;
            }
            return success;
        }

        private bool ParseRdbQueryFromNamedParameters()
        {
            bool success = true;
            object queryAsObject;
            NamedParameters.TryGetValue("RdbQuery", out queryAsObject);

            if (queryAsObject == null || !(queryAsObject is RdbQuery))
            {
                m_ErrorMessage = string.Format(Resources.DefaultLookupContentPresenterErrorMessageFormat,
                    typeof(RdbQuery).Name, "RdbQuery");
                success = false;
            }
            else
            {
                Query = queryAsObject as RdbQuery;
            }
            return success;
        }

        private bool ParsePersistenceControllerFromNamedParameters()
        {
            bool success = true;
            object persistenceControllerAsObject;
            NamedParameters.TryGetValue("PersistenceController", out persistenceControllerAsObject);

            if (persistenceControllerAsObject == null
                || !(persistenceControllerAsObject is IPersistenceController))
            {
                m_ErrorMessage = string.Format(Resources.DefaultLookupContentPresenterErrorMessageFormat,
                    typeof(IPersistenceController).Name, "PersistenceController");
                success = false;
            }
            else
            {
                PersistenceController = persistenceControllerAsObject as IPersistenceController;
            }
            return success;
        }

        private void ParseFilterColumnsFromNamedParameters()
        {
            object filterColumnsAsObject;
            NamedParameters.TryGetValue("FilterColumns", out filterColumnsAsObject);

            // A null value also fails the is-check, so a missing, non-array or empty entry all
            // default to filtering on Code and Description.
            if (!(filterColumnsAsObject is string[]) || ((string[])filterColumnsAsObject).Length == 0)
            {
                FilterColumns = new[] { "Code", "Description" };
            }
            else
            {
                FilterColumns = (string[])filterColumnsAsObject;
            }
        }

        private void ParseGridBuilderNameFromNamedParameters()
        {
            object gridBuilderNameAsObject;
            NamedParameters.TryGetValue("GridBuilderName", out gridBuilderNameAsObject);

            if (gridBuilderNameAsObject == null || !(gridBuilderNameAsObject is string)
                || string.IsNullOrEmpty((string)gridBuilderNameAsObject))
            {
                GridBuilderName = string.Format("grid://{0}LookupGrid", EntityType.Name);
            }
            else
            {
                GridBuilderName = ((string)gridBuilderNameAsObject);
            }
        }
        private void ParseOutputValidationFromNamedParameters()
        {
            object validateOutputAsObject;
            NamedParameters.TryGetValue("OutputValidator", out validateOutputAsObject);
            // An entry that is missing or of the wrong type leaves OutputValidator null, which
            // turns validation off.
            if (validateOutputAsObject != null && validateOutputAsObject is IValidateDialogOutput)
            {
                OutputValidator = validateOutputAsObject as IValidateDialogOutput;
            }
        }
        private void ParseAutoFetchRecordsFromNamedParameters()
        {
            object autoFetchAsObject;
            NamedParameters.TryGetValue("AutoFetchRecords", out autoFetchAsObject);

            // Anything other than a boxed bool counts as false.
            if (autoFetchAsObject == null || !(autoFetchAsObject is bool))
            {
                AutoFetchRecords = false;
            }
            else
            {
                AutoFetchRecords = (bool)autoFetchAsObject;
            }
        }
        #endregion

        public object DoLookup()
        {
            object returnValue;

            // Returns the output produced by the modal dialog only when the result is OK. Any
            // other result gives null.
            return Container.Resolve<IModalDialogService>().ShowDialog(this, out returnValue) == MessageDialogResult.OK ? returnValue : null;
        }

        public object GetDialogOutput()
        {
            // Null until the first successful fetch, because the binding source is created only
            // there.
            if(m_BindingSource != null)
            {
                return m_BindingSource.Current;
            }

            return null;
        }

        public void Dispose()
        {
        }
    }
}
