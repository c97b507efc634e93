// Written for the build: the lookup dialog presenter without a search box that the core module (046 CoreModule) registers as
// "lookupDialog://entityLookupNonSearching" and that its AddJobToConsolidationLookupPresenter derives from (overriding
// ValidateSelectedRecord and ParseParameters, reading NamedParameters and GetDialogOutput). It is DefaultLookupContentPresenter's
// flow on an INonSearchableLookupContentView: the same named parameters, all the query's records fetched at once.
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
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.LookupDialog
{
    /// <summary>
    /// Single-select lookup with no search box. Initialize parses the named parameters, builds a
    /// grid for the query's entity type, then fetches every record of the query in one call. The
    /// output is the binding source's current row. Subclasses change the required parameters and
    /// the acceptance rule through the virtual ParseParameters and ValidateSelectedRecord.
    /// </summary>
    public class NonSearchableLookupContentPresenter : INonSearchableLookupContentPresenter
    {
        /// <summary>
        /// Text for the setup error view. ParseParameters, SetupGrid or InitialiseGrid set it just
        /// before returning false.
        /// </summary>
        private string m_ErrorMessage;
        private IGridPresenter m_GridPresenter;
        /// <summary>
        /// Created on each successful fetch; its Current is what GetDialogOutput returns.
        /// </summary>
        private BindingSource m_BindingSource;

        public NonSearchableLookupContentPresenter(IUnityContainer container, INonSearchableLookupContentView nonSearchableLookupContentView)
        {
            Container = container;
            LookupContentView = nonSearchableLookupContentView;

            var commandFactory = Container.Resolve<IDelegateCommandFactory>();
            RetryCommand = commandFactory.CreateDelegateCommand<object>(args => RefreshData());
            AcceptButtonClickedCommand = commandFactory.CreateDelegateCommand<object>(AcceptButtonClickedCommandHandler);
        }

        protected IUnityContainer Container { get; private set; }
        protected INonSearchableLookupContentView LookupContentView { get; private set; }
        /// <summary>
        /// These protected values are filled by ParseParameters so that subclasses can read them.
        /// </summary>
        protected IPersistenceController PersistenceController { get; private set; }
        protected RdbQuery Query { get; private set; }
        protected string GridBuilderName { get; private set; }
        protected string Title { get; private set; }
        protected string Description { get; private set; }
        protected int Height { get; private set; }
        protected int Width { get; private set; }

        public object View { get { return LookupContentView; } }
        public IRegionManager RegionManager { get; set; }
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand AcceptButtonClickedCommand { get; private set; }
        public ICommand RetryCommand { get; private set; }
        public Dictionary<string, object> NamedParameters { get; set; }

        public void Initialize()
        {
            // The && keeps SetupGrid from running when parsing fails, since it needs
            // Query.EntityType and GridBuilderName. On failure the error view gets no retry
            // command, because refetching cannot repair missing parameters.
            if (ParseParameters() && SetupGrid())
            {
                LookupContentView.Presenter = this;
                LookupContentView.SetGridView(m_GridPresenter.View);
                LookupContentView.SetDialogTitleAndDescription(Title, Description);
                LookupContentView.SetDialogSize(Height, Width);
                RefreshData();
            }
            else
            {
                var errorView = Container.Resolve<IErrorView>();
                errorView.ActivityName = Resources.DefaultLookupContentPresenterSettingUpErrorTitle;
                errorView.ErrorCode = ErrorCodes.DefaultLookupContentPresenterSetupError;
                errorView.ErrorMessage = m_ErrorMessage;
                LookupContentView.SetGridView(errorView as Control);
            }
        }

        private bool SetupGrid()
        {
            try
            {
                // The entity type is only known at run time from Query.EntityType. The generic
                // InitialiseGrid is therefore found by name and closed over that type through
                // reflection.
                var genericMethod = GetType().GetMethod("InitialiseGrid", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
                // Every failure becomes the generic grid setup message, overwriting any message
                // set earlier. This covers a type that breaks the Entity constraint (an
                // ArgumentException from MakeGenericMethod) and exceptions thrown inside
                // InitialiseGrid (wrapped in a TargetInvocationException).
                return (bool)genericMethod.MakeGenericMethod(Query.EntityType).Invoke(this, new object[] { });
            }
            catch (Exception)
            {
                m_ErrorMessage = Resources.DefaultLookupContentPresenterGridSetupErrorMessage;
                return false;
            }
        }

        protected bool InitialiseGrid<TEntity>() where TEntity : Entity
        {
            m_GridPresenter = Container.Resolve<IGridPresenter<TEntity>>();
            // If the container returns null, the message names the entity type so the missing grid
            // registration can be found.
            if (m_GridPresenter == null)
            {
                m_ErrorMessage = string.Format(Resources.DefaultLookupContentPresenterNoGridBuilderRegisteredErrorMessage, typeof(TEntity));
                return false;
            }

            m_GridPresenter.BuildGrid(GridBuilderName);
            // Double-clicking a row takes the same path as the accept button, including
            // ValidateSelectedRecord.
            m_GridPresenter.DoubleClickCommand = AcceptButtonClickedCommand;
            return true;
        }

        private void AcceptButtonClickedCommandHandler(object eventArgs)
        {
            // If validation fails, nothing happens and the dialog stays open.
            if (ValidateSelectedRecord())
            {
                AcceptCommand.Execute(eventArgs);
            }
        }

        protected virtual bool ValidateSelectedRecord()
        {
            // Default rule: some row must be current. Current is null before the first fetch and
            // when the list is empty.
            return GetDialogOutput() != null;
        }

        private void RefreshData()
        {
            m_GridPresenter.IsBusy = true;
            // The query is used as given, with no filtering, so the whole result set is loaded at
            // once.
            PersistenceController.FetchEntitiesAsync(Query, Guid.NewGuid(), SucessfulFetch, FailedFetch);
        }

        private void SucessfulFetch(IList entities, Guid syncId)
        {
            // A new binding source per fetch; its Current is read as the dialog output.
            m_BindingSource = new BindingSource { DataSource = entities };
            m_GridPresenter.DataSource = m_BindingSource;
            m_GridPresenter.IsBusy = false;
            // The grid view is set again in case a failed fetch had replaced it with the error
            // view.
            LookupContentView.SetGridView(m_GridPresenter.View);
            LookupContentView.SetFocusToGrid();
        }

        private void FailedFetch(Exception error, Guid syncId)
        {
            var errorView = Container.Resolve<IErrorView>();
            errorView.ActivityName = Resources.DefaultLookupContentPresenterFetchFailedErrorTitle;
            errorView.ErrorCode = ErrorCodes.DefaultLookupContentPresenterFetchFailed;
            // Retry fetches the same query again.
            errorView.RetryCommand = RetryCommand;
            errorView.ErrorMessage = error.Message;
            LookupContentView.SetGridView(errorView as Control);
        }

        /// <summary>Reads PersistenceController, RdbQuery, Title, Description (required) and GridBuilderName, Height, Width.</summary>
        protected virtual bool ParseParameters()
        {
            object value;
            // TryGetValue leaves value null when a key is missing, so each 'as' gives null for a
            // missing value or one of another type. NamedParameters itself must be set before
            // Initialize.
            NamedParameters.TryGetValue("PersistenceController", out value);
            PersistenceController = value as IPersistenceController;
            NamedParameters.TryGetValue("RdbQuery", out value);
            Query = value as RdbQuery;
            NamedParameters.TryGetValue("Title", out value);
            Title = value as string;
            NamedParameters.TryGetValue("Description", out value);
            Description = value as string;

            if (PersistenceController == null || Query == null || string.IsNullOrEmpty(Title) || string.IsNullOrEmpty(Description))
            {
                // Only the first missing value, in this order, is named. If both Title and
                // Description are empty, the message names Title.
                var missing = PersistenceController == null ? "PersistenceController" : Query == null ? "RdbQuery" : string.IsNullOrEmpty(Title) ? "Title" : "Description";
                m_ErrorMessage = string.Format(Resources.DefaultLookupContentPresenterErrorMessageFormat, missing, missing);
                return false;
            }

            NamedParameters.TryGetValue("GridBuilderName", out value);
            GridBuilderName = string.IsNullOrEmpty(value as string) ? string.Format("grid://{0}LookupGrid", Query.EntityType.Name) : (string)value;
            NamedParameters.TryGetValue("Height", out value);
            // Non-int values and values below 100 fall back to the default. For example, 60 gives
            // 470 and 300 is kept.
            Height = value is int && (int)value >= 100 ? (int)value : 470;
            NamedParameters.TryGetValue("Width", out value);
            Width = value is int && (int)value >= 100 ? (int)value : 292;
            return true;
        }

        public object DoLookup()
        {
            object returnValue;
            // Any dialog result other than OK gives null.
            return Container.Resolve<IModalDialogService>().ShowDialog(this, out returnValue) == MessageDialogResult.OK ? returnValue : null;
        }

        public object GetDialogOutput()
        {
            // Null until a fetch has succeeded.
            return m_BindingSource != null ? m_BindingSource.Current : null;
        }

        public void Dispose()
        {
        }
    }
}
