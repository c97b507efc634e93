/*
 * Presents a modal dialog where the user builds a query, runs it page by page on a background
 * worker, and picks rows from the results. The constructor joins the query editor and the result
 * grid in a split view and creates the commands. SetPresenter must then run before any search,
 * because it stores the page fetcher, the repository name and the status bar items that the search
 * and stop handlers use. Fetched rows go into one binding list, always on the grid's UI thread,
 * and AcceptChanges copies the rows marked IsSelected for GetDialogOutput to return.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;
using CYRETIX.Sequoia.Client.Interface.FindEntities;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.EntitySearchEditor;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.Infrastructure.FindEntities
{

    /// <summary>
    /// Rows must be ISelecectableEntityViewObject so that AcceptChanges can filter them on
    /// IsSelected.
    /// </summary>
    public class FindEntitiesFindEntitiesHostDialogPresenter<TDataSource> : IFindEntitiesPresenter<TDataSource>, IModalDialogPresenter, IFindEntitiesHostDialogPresenter, INotifyWindowClosed where TDataSource : class, ISelecectableEntityViewObject
    {
        private readonly IQuerySplitViewControl<IEntitySearchHostPresenter> m_QuerySplitView;
        private readonly IEntitySearchHostPresenter m_EntitySearchHostPresenter;
        /// <summary>
        /// Holds every row fetched by the current search and is cleared when a new search starts.
        /// The grid sees it through m_BindingSource.
        /// </summary>
        private readonly BindingList<TDataSource> m_BindingList;

        private IStaticBarItemPresenter m_StatusBarRecords;
        private IBarButtonPresenter m_StatusBarStopButton;
        private IMarqueeProgressBarItemPresenter m_StatusBarProgress;
        private readonly BindingSource m_BindingSource;
        /// <summary>
        /// Created on the first search and reused by every later search. Stop and HostClosed cancel
        /// this same instance.
        /// </summary>
        private IBackgroundWorker m_BackgroundWorker;
        private FindEntitiesViewOptions m_SetupPresenterArgs;
        /// <summary>
        /// The worker sets this before each page fetch and clears it only after the last page.
        /// AcceptChanges reads it to decide whether to stop the search first.
        /// </summary>
        private bool m_IsSearching;
        private readonly IStatusBarGridPresenter<TDataSource> m_ListPresenter;
        private readonly IFindEntitiesHostView m_HostView;
        /// <summary>
        /// Called on the worker thread with page numbers counting up from 1, until a result reports
        /// IsLastPage.
        /// </summary>
        private Func<FindEntityPageRequestInfo, FindEntityPageResult<TDataSource>> m_PagedResultDataSource;

        /// <summary>
        /// Stays null until AcceptChanges runs, and is replaced by a new list on each accept.
        /// </summary>
        private IList<TDataSource> m_SelecectedFindEntities;

        public ICommand DoubleClickCommand { get; private set; }
        public object View
        {
            get { return m_HostView; }
        }

        public FindEntitiesFindEntitiesHostDialogPresenter(
            IQuerySplitViewControl<IEntitySearchHostPresenter> querySplitView,
            IEntitySearchHostPresenter entitySearchHostPresenter, 
            IDelegateCommandFactory delegateCommandFactory,
            IStatusBarGridPresenter<TDataSource> listPresenter,
            IFindEntitiesHostView hostView)
        {
            m_HostView = hostView;
            m_QuerySplitView = querySplitView;
            m_EntitySearchHostPresenter = entitySearchHostPresenter;
            // Runs before SearchCommand is handed to the search presenter below. Without it, that
            // presenter would receive a null command.
            CreateCommands(delegateCommandFactory);

            m_QuerySplitView.Presenter = entitySearchHostPresenter;

            m_BindingList = new BindingList<TDataSource>();
            m_BindingSource = new BindingSource { DataSource = m_BindingList };

            m_ListPresenter = listPresenter;

            m_HostView = hostView;

            m_EntitySearchHostPresenter.Search = SearchCommand;
            
            m_HostView.SetPresenter(this);

            // The query editor goes in the first pane and the result grid in the second.
            m_QuerySplitView.SetView1(m_EntitySearchHostPresenter.HostView, 110);
            m_QuerySplitView.SetView2(m_ListPresenter.View);

            m_HostView.SetSplitViewControl(m_QuerySplitView as Control);
        }

        /// <summary>
        /// The grid is built first. The status bar follows and binds the Stop button to
        /// StopCommand. The query presenter comes last and keeps the options whose RepositoryName
        /// each search uses.
        /// </summary>
        public void SetPresenter(FindEntitiesViewOptions findEntitiesViewOptions, Func<FindEntityPageRequestInfo, FindEntityPageResult<TDataSource>> pagedResultdataSource)
        {
            m_PagedResultDataSource = pagedResultdataSource;

            SetupGrid(findEntitiesViewOptions);
            SetupStatusBar();
            SetupQueryPresenter(findEntitiesViewOptions);

            m_HostView.SetViewOptions(findEntitiesViewOptions);
        }

        /// <summary>
        /// Returns null if accept never ran or no row was ticked. Otherwise it returns the ticked
        /// rows in list order.
        /// </summary>
        public object GetDialogOutput()
        {
            if (m_SelecectedFindEntities == null || !m_SelecectedFindEntities.Any())
            {
                return null;
            }

            return m_SelecectedFindEntities;
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            // Only Search has a can-execute check, which disables it while the worker is busy.
            SearchCommand = delegateCommandFactory.CreateDelegateCommand<object>(SearchCommandHandler, CanExecuteSearch);
            StopCommand = delegateCommandFactory.CreateDelegateCommand<object>(StopCommandHandler);
            AcceptChangesCommand = delegateCommandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
        }

        /// <summary>
        /// Only requests cancellation. The worker checks for it around each page fetch, so a fetch
        /// already running finishes first. The progress bar stops at once.
        /// </summary>
        private void StopCommandHandler(object obj)
        {
            var backgroundWorker = m_BackgroundWorker;

            if (backgroundWorker != null)
            {
                backgroundWorker.CancelAsync();
            }

            m_StatusBarProgress.Stopped = true;
        }

        /// <summary>
        /// Stops a running search, copies the ticked rows, and then runs AcceptCommand. The dialog
        /// host must assign AcceptCommand beforehand.
        /// </summary>
        private void AcceptChangesCommandHandler(object obj)
        {
            if (m_IsSearching)
            {
                StopCommand.Execute(null);
            }

            m_SelecectedFindEntities = new List<TDataSource>();
            foreach (var dataSource in m_BindingList.Where(x => x.IsSelected))
            {
                m_SelecectedFindEntities.Add(dataSource);
            }

            AcceptCommand.Execute(null);
        }

        public ICommand SearchCommand { get; private set; }
        public ICommand StopCommand { get; private set; }

        /// <summary>
        /// Turns off the search UI and starts the marquee. It then builds the query for the
        /// repository named in the options stored by SetPresenter.
        /// </summary>
        private void SearchCommandHandler(object obj)
        {
            m_EntitySearchHostPresenter.ToggleSearchEnabled(false);
            m_StatusBarProgress.Stopped = false;

            ISequoiaQuery query = m_EntitySearchHostPresenter.GetSequoiaQuery(m_SetupPresenterArgs.RepositoryName);

            // The handlers are attached only when the worker is created. If they were attached on
            // every search, each run would raise FindEntityRecords more than once.
            if (m_BackgroundWorker == null)
            {
                m_BackgroundWorker = BackgroundWorkerProvider.GetNewBackgroundWorker();
                m_BackgroundWorker.WorkerSupportsCancellation = true;
                m_BackgroundWorker.DoWork += FindEntityRecords;
                m_BackgroundWorker.RunWorkerCompleted += FindEntityRecordsCompleted;
            }

            if (m_BackgroundWorker.IsBusy)
            {
                m_BackgroundWorker.CancelAsync();
            }

            m_BackgroundWorker.WorkerSupportsCancellation = true;
            // Clears the list before the worker starts, so rows from the previous query don't mix
            // with the new ones.
            m_BindingList.Clear();

            // The query arrives in FindEntityRecords as e.Argument.
            m_BackgroundWorker.RunWorkerAsync(query);
        }

        /// <summary>
        /// Runs when the worker finishes. It selects the first row, turns search back on and stops
        /// the marquee. It then shows either the error message or the row count, for example "Total
        /// records returned = 150" after three pages of 50 rows.
        /// </summary>
        private void FindEntityRecordsCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_ListPresenter.MoveFirst();

            var entitySearchHostPresenter = m_EntitySearchHostPresenter;
            if (entitySearchHostPresenter != null)
            {
                entitySearchHostPresenter.ToggleSearchEnabled(true);
            }

            m_StatusBarProgress.Stopped = true;

            if (e.Error != null)
            {
                m_StatusBarRecords.Caption = string.Format("Search failed: {0}", e.Error.Message);
                return;
            }

            m_StatusBarRecords.Caption = string.Format("Total records returned = {0}", m_BindingList.Count);
        }

        /// <summary>
        /// Runs on the worker thread. A missing or non-query argument ends the run at once, and
        /// nothing is added.
        /// </summary>
        private void FindEntityRecords(object sender, DoWorkEventArgs e)
        {
            var query = e.Argument as ISequoiaQuery;
            if (query == null)
            {
                return;
            }
            
            var currentPage = 1;

            FindEntityPageResult<TDataSource> result;
            // Loops until a page reports IsLastPage. For example, if page 3 is the last, the
            // fetcher is called for pages 1, 2 and 3, and currentPage ends at 4.
            do
            {
                if (m_BackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                m_IsSearching = true;

                result = m_PagedResultDataSource.Invoke(new FindEntityPageRequestInfo(currentPage, query));
                
                currentPage++;
                
                // A second check after the fetch drops any page that arrived after Stop was
                // pressed, so its rows are never added.
                if (m_BackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                // The rows are added on the grid control's thread because the binding list feeds
                // the grid. Control.Invoke is synchronous, so the loop waits for the add before it
                // fetches the next page.
                var page = result;
                ((Control)m_ListPresenter.View).Invoke(new MethodInvoker(() =>
                {
                    // List-change events are switched off during the bulk add so the grid doesn't
                    // refresh for every row. ResetBindings(false) then refreshes it once, without
                    // a schema change.
                    m_BindingList.RaiseListChangedEvents = false;

                    foreach (var dataSource in page.Results)
                    {
                        m_BindingList.Add(dataSource);
                    }

                    m_BindingList.RaiseListChangedEvents = true;

                    m_BindingSource.ResetBindings(false);
                }));
            } while (!result.IsLastPage);

            // Only reached after the last page has been added. The cancellation returns above skip
            // this line.
            m_IsSearching = false;
        }

        /// <summary>
        /// True before the first search and whenever the worker is idle.
        /// </summary>
        private bool CanExecuteSearch(object arg)
        {
            return m_BackgroundWorker == null || !m_BackgroundWorker.IsBusy;
        }
        
        private void SetupQueryPresenter(FindEntitiesViewOptions setupPresenterArgs)
        {
            m_SetupPresenterArgs = setupPresenterArgs;
            
            m_EntitySearchHostPresenter.SetupPresenter(setupPresenterArgs.RepositoryName);
        }

        /// <summary>
        /// Adds the record caption, the marquee (stopped at first) and the Stop button to the
        /// grid's status bar. StopCommand already exists from the constructor, so it can be bound
        /// here.
        /// </summary>
        private void SetupStatusBar()
        {

            m_StatusBarRecords = m_ListPresenter.AddStaticTextItemToStatusBar();
            m_StatusBarRecords.Width = 500;

            m_StatusBarProgress = m_ListPresenter.AddMarqueeProgressBarToStatusBar();
            m_StatusBarProgress.Stopped = true;
            m_StatusBarProgress.Width = 200;
            m_StatusBarProgress.ControlAlignment = ControlAlignment.Right;

            m_StatusBarStopButton = m_ListPresenter.AddButtonToStatusBar();
            m_StatusBarStopButton.Caption = "Stop";
            m_StatusBarStopButton.Image = Resources.Stop;
            m_StatusBarStopButton.PaintStyle = ButtonPaintStyle.CaptionAndImage;
            m_StatusBarStopButton.ControlAlignment = ControlAlignment.Right;
            m_StatusBarStopButton.BindCommand(StopCommand);
        }

        /// <summary>
        /// Builds the columns from the named grid builder and binds the grid to m_BindingSource, so
        /// rows added to the list appear in it.
        /// </summary>
        private void SetupGrid(FindEntitiesViewOptions setupPresenterArgs)
        {
            m_ListPresenter.BuildGrid(setupPresenterArgs.GridBuilderName);
            m_ListPresenter.DoubleClickCommand = DoubleClickCommand;
            m_ListPresenter.DataSource = m_BindingSource;
        }

        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public IRegionManager RegionManager { get; set; }
        public ICommand AcceptChangesCommand { get; private set; }

        /// <summary>
        /// Cancels any running search, then passes HostClosed on to the grid, the split view and
        /// the search presenter.
        /// </summary>
        public void HostClosed()
        {
            var backgroundWorker = m_BackgroundWorker;
            if (backgroundWorker != null)
            {
                backgroundWorker.CancelAsync();
            }

            m_ListPresenter.HostClosed();
            m_QuerySplitView.HostClosed();
            m_EntitySearchHostPresenter.HostClosed();
        }
    }
}
