// Written for the build: the multi-select lookup dialog presenter that client modules register for lists of records to tick
// (010's unassigned shipments and jobs, 108's unassigned NCTS shipments and consolidations), under their own lookup names.
// It takes DefaultLookupContentPresenter's named parameters (PersistenceController, RdbQuery, Title, Description,
// GridBuilderName, FilterColumns, LookupText, Height, Width), shows every record of the query as a CheckableDataRowObject in
// the grid the module registers for it, and returns the ticked records (a List<TEntity>); null when the user cancels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.LookupDialog
{
    /// <summary>
    /// Lookup dialog presenter where the user ticks any number of records. Each fetched TEntity is
    /// wrapped in a CheckableDataRowObject so the grid can hold a tick per row, and the ticked
    /// targets become the dialog output. Initialize must run before any fetch, because it sets the
    /// persistence controller, query builder and grid presenter that RefreshData uses.
    /// </summary>
    public class MultiSelectLookupContentPresenter<TEntity> : IDefaultLookupContentPresenter where TEntity : class
    {
        private readonly IUnityContainer m_Container;
        private readonly IDefaultLookupContentView m_View;
        /// <summary>
        /// Typed to the wrapper rows. Wherever its View is needed it is cast to the non-generic
        /// IGridPresenter.
        /// </summary>
        private IGridPresenter<CheckableDataRowObject<TEntity>> m_GridPresenter;
        /// <summary>
        /// Stays null until the first fetch succeeds. Each successful fetch replaces the list, so
        /// ticks from an earlier filter do not carry over to the new rows.
        /// </summary>
        private BindingList<CheckableDataRowObject<TEntity>> m_Rows;
        private LookupQueryBuilder m_QueryBuilder;
        private IPersistenceController m_PersistenceController;
        /// <summary>
        /// Filter of the current query. PerformLookupCommandHandler compares against it so
        /// unchanged text does not trigger another fetch.
        /// </summary>
        private string m_LastFilter;

        public MultiSelectLookupContentPresenter(IUnityContainer container, IDefaultLookupContentView view)
        {
            m_Container = container;
            m_View = view;
            var commandFactory = container.Resolve<IDelegateCommandFactory>();
            PerformLookupCommand = commandFactory.CreateDelegateCommand<string>(PerformLookupCommandHandler);
            RetryCommand = commandFactory.CreateDelegateCommand<object>(o => RefreshData());
            // The accept button forwards to AcceptCommand, which the dialog host sets after
            // construction. Nothing checks the ticked set here, so accepting with no ticks is
            // allowed.
            AcceptButtonClickedCommand = commandFactory.CreateDelegateCommand<object>(o => AcceptCommand.Execute(o));
        }

        public Dictionary<string, object> NamedParameters { get; set; }
        public IRegionManager RegionManager { get; set; }
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand AcceptButtonClickedCommand { get; private set; }
        public ICommand PerformLookupCommand { get; private set; }
        public ICommand RetryCommand { get; private set; }
        public object View { get { return m_View; } }

        /// <summary>
        /// A parameter is used only when it is present and of type T. A missing key, a null
        /// NamedParameters or a value of another type (e.g. Height passed as the string "500")
        /// yields the default.
        /// </summary>
        private T Parameter<T>(string name, T defaultValue)
        {
            object value;
            return NamedParameters != null && NamedParameters.TryGetValue(name, out value) && value is T ? (T)value : defaultValue;
        }

        public void Initialize()
        {
            m_PersistenceController = Parameter<IPersistenceController>("PersistenceController", null);
            var query = Parameter<RdbQuery>("RdbQuery", null);
            // Only these two parameters are required; every other parameter falls back to a
            // default.
            if (m_PersistenceController == null || query == null)
                throw new ArgumentException("A multi-select lookup needs the PersistenceController and RdbQuery parameters.");
            // Without FilterColumns the array is empty, so BuildFilteredQuery returns an
            // unfiltered copy of the base query.
            m_QueryBuilder = new LookupQueryBuilder(query, Parameter<string[]>("FilterColumns", new string[0]));

            m_GridPresenter = m_Container.Resolve<IGridPresenter<CheckableDataRowObject<TEntity>>>();
            // A missing GridBuilderName is passed through as null; no default name is derived
            // here.
            m_GridPresenter.BuildGrid(Parameter<string>("GridBuilderName", null));

            m_View.Presenter = this;
            m_View.SetGridView(((IGridPresenter)m_GridPresenter).View);
            m_View.SetDialogTitleAndDescription(Parameter("Title", string.Empty), Parameter("Description", string.Empty));
            var height = Parameter("Height", 470);
            var width = Parameter("Width", 292);
            // A size below 100 falls back to its default. For example, Height 80 and Width 150
            // give 470 by 150.
            m_View.SetDialogSize(height < 100 ? 470 : height, width < 100 ? 292 : width);
            var lookupText = Parameter("LookupText", string.Empty);
            m_View.SetInitialFilter(lookupText);
            // Seeding the last filter with the initial text means a later lookup carrying the same
            // text is a no-op, so the same rows are not fetched twice.
            m_LastFilter = lookupText;
            RefreshData();
        }

        private void PerformLookupCommandHandler(string filter)
        {
            if (filter == m_LastFilter)
                return;
            m_LastFilter = filter;
            RefreshData();
        }

        private void RefreshData()
        {
            m_GridPresenter.IsBusy = true;
            // Each fetch runs on a fresh filtered clone of the base query. The new Guid sync id is
            // not read by either callback.
            m_PersistenceController.FetchEntitiesAsync(m_QueryBuilder.BuildFilteredQuery(m_LastFilter), Guid.NewGuid(), SuccessfulFetch, FailedFetch);
        }

        private void SuccessfulFetch(IList entities, Guid syncId)
        {
            m_Rows = new BindingList<CheckableDataRowObject<TEntity>>(entities.Cast<TEntity>().Select(e => new CheckableDataRowObject<TEntity>(e)).ToList());
            m_GridPresenter.DataSource = m_Rows;
            m_GridPresenter.IsBusy = false;
            // The grid is set again because FailedFetch may have swapped in an error view. After a
            // successful retry, this puts the grid back.
            m_View.SetGridView(((IGridPresenter)m_GridPresenter).View);
            m_View.SetFocusToGrid();
        }

        private void FailedFetch(Exception error, Guid syncId)
        {
            var errorView = m_Container.Resolve<IErrorView>();
            errorView.ActivityName = "Fetching records";
            errorView.ErrorMessage = error.Message;
            // Retry re-runs RefreshData with the current m_LastFilter.
            errorView.RetryCommand = RetryCommand;
            m_View.SetGridView(errorView as Control);
        }

        /// <summary>The ticked records.</summary>
        public object GetDialogOutput()
        {
            // Before any fetch completes this returns an empty list rather than null. Ticked
            // records come back in the fetched row order.
            return m_Rows == null ? new List<TEntity>() : m_Rows.Where(r => r.CheckedStatus).Select(r => r.Target).ToList();
        }

        public object DoLookup()
        {
            object output;
            // Any result other than OK returns null. A caller can therefore tell a cancel (null)
            // from an accept with nothing ticked (an empty list).
            return m_Container.Resolve<IModalDialogService>().ShowDialog(this, out output) == MessageDialogResult.OK ? output : null;
        }

        public void Dispose()
        {
            // The grid presenter is still null if Initialize threw on missing parameters, so this
            // check keeps Dispose from failing.
            if (m_GridPresenter != null)
                m_GridPresenter.HostClosed();
        }
    }
}
