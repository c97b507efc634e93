/*
 * Presenter for a DevExpress entity grid that wires a view to a grid builder, context menu
 * commands and keyboard and mouse handlers. BuildGrid resolves or takes a builder, lets the view
 * build itself from it, keeps the builder's view adapter and records each column's starting
 * read-only state; the ReadOnly property later restores columns from that record. Input handlers
 * forward to optional ICommand properties only when the command exists and allows execution.
 * Commands added through the AddXxxContextMenuItem methods accumulate in a list that
 * ConfigureGridMenu hands to the menu service. Disposal saves user grid settings through the
 * adapter before the view and the adapter are released.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Composite.WinForms;
using DevExpress.XtraGrid.Columns;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Adapters;
using CYRETIX.Sequoia.Client.Interface.Delegates;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    public class SequoiaEntityGridPresenter<TEntity> : ISequoiaEntityGridPresenter<TEntity>
        where TEntity : class
    {
        /// <summary>
        /// Snapshot of one column's read-only flag taken right after the grid is built, keyed by
        /// column name.
        /// </summary>
        public class GridColumnDefault
        {
            public string ColumnName { get; set; }
            public bool ReadOnly { get; set; }
        }

        private bool m_Disposed;
        /// <summary>
        /// Logger created for the declaring type; used only to record export failures.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Commands added by the AddXxxContextMenuItem methods, passed to the menu service by
        /// ConfigureGridMenu; cleared and set to null on dispose.
        /// </summary>
        private List<IGridCommand> m_LocalCommands = new List<IGridCommand>();
        /// <summary>
        /// Held in a field so that each ConfigureGridMenu call passes the same delegate, which
        /// yields the current selection at call time.
        /// </summary>
        private readonly SelectedRowsDelegate m_SelectedRowsDelegate;
        /// <summary>
        /// Set only by BuildGrid; null until then, so Dispose skips saving settings for a grid that
        /// was never built.
        /// </summary>
        private ISequoiaEntityGridViewAdapter m_GridViewAdapter;
        /// <summary>
        /// Filled by StoreGridColumnDefaults; it must be populated before ReadOnly is set to false,
        /// or that setter fails on a null list.
        /// </summary>
        private List<GridColumnDefault> m_GridColumnDefaults;
        private bool m_IsReadOnly;

        public IGridView<TEntity> View { get; private set; }

        Control ISequoiaEntityGridPresenter.View
        {
            get { return (Control)View; }
        }
        
        public List<TEntity> SelectedRows
        {
            get
            {
                return View.SelectedRows;
            }
        }
        
        public List<object> SelectedChildRows
        {
            get
            {
                return View.SelectedChildRows;
            }
        }

        public IBindingList DataSource
        {
            get { return (IBindingList)View.DataSource; }
            set { View.DataSource = value; }
        }

        public bool IsBusy
        {
            get { return View.IsBusy; }
            set { View.IsBusy = value; }
        }

        public bool Enabled
        {
            get { return View.Enabled; }
            set { View.Enabled = value; }
        }
        
        public event EventHandler<SelectedGridItemChangedEventArgs<TEntity>> SelectedItemChanged;

        public ICommand SelectedItemChangedCommand { get; private set; }
        public ICommand DoubleClickCommand { get; set; }
        public ICommand DownArrowCommand { get; set; }
        public ICommand DeleteButtonCommand { get; set; }
        public ICommand HandleKeyPressCommand { get; set; }
        public ICommand HandleQuestionMarkPressedCommand { get; set; }
        public Predicate<object> MakeReadOnlyRow { get; set; }

        protected IUnityContainer Container { get; private set; }
        protected IToolbarAndMenuService MenuService { get; private set; }
        
        /// <summary>
        /// Setting true locks every column; setting false unlocks only the columns that were not
        /// read-only when the grid was built.
        /// </summary>
        public bool ReadOnly
        {
            get { return m_IsReadOnly; }
            set { SetDynamicReadOnly(value); }
        }
        
        public SequoiaEntityGridPresenter(IUnityContainer container, IGridView<TEntity> view, 
            IToolbarAndMenuService menuService)
        {
            MenuService = menuService;
            View = view;
            // The view gets a back reference so its UI events can reach the handler methods below.
            View.Presenter = this;
            Container = container;
            // Converts the typed selection into the List<object> shape that the menu service's
            // delegate expects.
            m_SelectedRowsDelegate = SelectedRowsMethod;
        }

        public void BuildGrid(string gridBuilderUri)
        {
            var gridBuilder = ResolveGridBuilder(gridBuilderUri);
            gridBuilder.Logger = Container.Resolve<ILoggerFacade>();
            View.BuildGrid(gridBuilder);
            m_GridViewAdapter = gridBuilder.GridViewAdapter;
            // Must run after View.BuildGrid, because the columns only exist once the builder has
            // run.
            StoreGridColumnDefaults();
        }

        public void BuildGrid(ISequoiaEntityGridBuilder gridBuilder)
        {
            gridBuilder.Logger = Container.Resolve<ILoggerFacade>();
            View.BuildGrid(gridBuilder);
            m_GridViewAdapter = gridBuilder.GridViewAdapter;
            StoreGridColumnDefaults();
        }

        private void StoreGridColumnDefaults()
        {
            m_GridColumnDefaults = new List<GridColumnDefault>();
            foreach (GridColumn gridColumn in View.Columns)
            {
                m_GridColumnDefaults.Add(new GridColumnDefault
                {
                    ColumnName = gridColumn.Name, 
                    ReadOnly = gridColumn.ReadOnly
                });
            }
            // A freshly built grid starts editable, matching the snapshot just taken.
            m_IsReadOnly = false;
        }

        private void SetDynamicReadOnly(bool readOnly)
        {
            if (readOnly)
            {
                foreach (GridColumn gridColumn in View.Columns)
                {
                    gridColumn.OptionsColumn.ReadOnly = true;
                }
            }
            else
            {
                foreach (GridColumn gridColumn in View.Columns)
                {
                    // First throws if a column was added after BuildGrid, because no default
                    // exists for its name. A column that started read-only is left locked, so a
                    // true-then-false cycle returns the grid to its built state rather than making
                    // everything editable.
                    if (!m_GridColumnDefaults.First(x => x.ColumnName == gridColumn.Name).ReadOnly)
                    {
                        gridColumn.OptionsColumn.ReadOnly = false;
                    }
                }
            }
            m_IsReadOnly = readOnly;
        }

        /// <summary>
        /// Closing the host is treated as end of life for the presenter, so the view and the
        /// adapter are disposed with it.
        /// </summary>
        public void HostClosed()
        {
            Dispose();
        }

        public void AddParentContextMenuItem(string caption, Image icon, string itemUri, float displayOrder)
        {
            m_LocalCommands.Add(new GridCommand(caption, icon, itemUri, displayOrder));
        }

        public void AddChildContextMenuItem(string caption, Image icon, float displayOrder, 
            ICommand command, string parentUri)
        {
            m_LocalCommands.Add(new GridCommand(caption, icon, displayOrder, command, parentUri));
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    // Settings are saved first, while the adapter's grid view and columns are
                    // still alive; the adapter's own Dispose later disposes that grid view.
                    if (m_GridViewAdapter != null) { m_GridViewAdapter.SaveUserSettings(); }
                    if (View != null) { View.Dispose(); }
                    if (m_LocalCommands != null)
                    {
                        m_LocalCommands.Clear();
                        m_LocalCommands = null;
                    }
                    if (m_GridViewAdapter != null) { m_GridViewAdapter.Dispose(); }
                }
                // Set on both the explicit and the finalizer path, so a second Dispose call does
                // nothing.
                m_Disposed = true;
            }
        }

        ~SequoiaEntityGridPresenter()
        {
            // On the finalizer path, managed members are not touched, because they may already
            // have been finalized.
            Dispose(false);
        }

        public virtual void AddContextMenuItem(string caption, Image icon, float displayOrder, ICommand command)
        {
            m_LocalCommands.Add(new GridCommand(caption, icon, displayOrder, command));
        }

        public virtual void ConfigureGridMenu(string contextMenuUri, IMenuAdapter menu)
        {
            // Local commands are merged into the menu built for contextMenuUri; the delegate lets
            // menu items query the selection when they run.
            MenuService.BuildUpContextMenu(contextMenuUri, m_LocalCommands, menu, m_SelectedRowsDelegate);
        }

        public virtual void HandleDoubleClick()
        {
            // CanExecute is checked before the empty-selection test, so a command sees the
            // selection even when nothing is selected, yet Execute only runs with at least one
            // row.
            if (DoubleClickCommand == null || !DoubleClickCommand.CanExecute(View.SelectedRows))
            { return; }
            if (View.SelectedRows.Count < 1) { return; }
            DoubleClickCommand.Execute(View.SelectedRows);
        }

        public virtual void HandleDownArrow()
        {
            if (DownArrowCommand == null || !DownArrowCommand.CanExecute(null)) { return; }
            // Any exception from View.Validate is swallowed and only suppresses the command, so an
            // invalid cell keeps focus instead of moving on.
            bool isValidated = false;
            try
            {
                View.Validate();
                isValidated = true;
            }
            catch (Exception)
            { }
            if (isValidated) { DownArrowCommand.Execute(null); }
        }

        public virtual void HandleDeleteButton()
        {
            if (DeleteButtonCommand == null || !DeleteButtonCommand.CanExecute(null)) { return; }
            DeleteButtonCommand.Execute(null);
        }

        public void HandleQuestionMarkPressed(GridQuestionMarkArgs args)
        {
            // Validation runs before the command check and even when no command is set, and unlike
            // HandleDownArrow its exceptions reach the caller.
            View.Validate();
            if (HandleQuestionMarkPressedCommand == null || !HandleQuestionMarkPressedCommand.CanExecute(null))
            { return; }
            HandleQuestionMarkPressedCommand.Execute(args);
        }

        public virtual void HandleKeyPress(KeyPressEventArgs keyPressEventArgs)
        {
            if (HandleKeyPressCommand == null || !HandleKeyPressCommand.CanExecute(null)) { return; }
            HandleKeyPressCommand.Execute(keyPressEventArgs);
        }


        public void ExpandRow(int dataSourceIndex)
        {
            View.ExpandRow(dataSourceIndex);
        }

        public void CollapseRow(int dataSourceIndex)
        {
            View.CollapseRow(dataSourceIndex);
        }

        public void Validate()
        {
            View.Validate();
        }

        public virtual void SetColumnReadOnly(string columnFieldName, bool readOnly)
        {
            View.SetColumnReadOnly(columnFieldName, readOnly);
        }

        public void SetFocusFirstColumn(int dataRowIndex)
        {
            View.SetFocusFirstColumn(dataRowIndex);
        }

        public void SetFocusFirstColumnChildRow(int parentRowIndex, int childRowIndex)
        {
            View.SetFocusFirstColumnChildRow(parentRowIndex, childRowIndex);
        }

        public void ShowColumnsUnsorted()
        {
            View.RemoveSortIndex();
        }

        private List<object> SelectedRowsMethod()
        {
            var returnType = new List<object>();
            // Each TEntity is boxed as object into a new list, so callers cannot change the view's
            // own selection list.
            foreach (var item in SelectedRows)
            {
                object obj = item;
                returnType.Add(obj);
            }
            return returnType;
        }

        private ISequoiaEntityGridBuilder ResolveGridBuilder(string gridBuilderUri)
        {
            // A builder registered under the uri wins; otherwise the unnamed registration is used
            // with a trace note, and having neither is an ArgumentException.
            if (Container.CanResolve<ISequoiaEntityGridBuilder>(gridBuilderUri))
            {
                return Container.Resolve<ISequoiaEntityGridBuilder>(gridBuilderUri);
            }
            if (Container.CanResolve<ISequoiaEntityGridBuilder>())
            {
                Trace.WriteLine(string.Format("No grid builder of type '{0}' registered with the uri '{1}'.", 
                    typeof(ISequoiaEntityGridBuilder), gridBuilderUri));
                Trace.WriteLine(string.Format("Using default grid builder of type '{0}' instead.", typeof(TEntity)));
                return Container.Resolve<ISequoiaEntityGridBuilder>();
            }
            throw new ArgumentException(string.Format("No grid builder is registered for type '{0}'",
                typeof(ISequoiaEntityGridBuilder)));
        }

        protected virtual void OnSelectedItemChanged(TEntity param)
        {
            if (SelectedItemChanged != null)
            {
                SelectedItemChanged(this, new SelectedGridItemChangedEventArgs<TEntity> { SelectedObject = param });
            }
        }

        public void BeginDataUpdate()
        {
            View.BeginDataUpdate();
        }

        public void EndDataUpdate()
        {
            View.EndDataUpdate();
        }

        public void MoveFirst()
        {
            View.MoveFirst();
        }

        public void MakeFirstColumnVisible()
        {
            View.MakeFirstColumnVisible();
        }

        public void RegisterDynamicCellLockDelegate(string fieldName, Func<object, bool> dataRowComparisonDelegate)
        {
            // Dictionary Add throws if the same field name is registered twice.
            View.DynamicCellLockDelegates.Add(fieldName, dataRowComparisonDelegate);
        }

        public void ExportTo(string caption, string defaultFileName, string fileExtension)
        {
            try
            {
                // Any failure while preparing the dialog, exporting or opening the file is logged
                // as a warning and not rethrown.
                var fileName = GenerateFileName(defaultFileName, fileExtension);
                var saveDialog = new SaveFileDialog
                {
                    Title = "Export To" + caption,
                    AddExtension = true,
                    DefaultExt = fileExtension,
                    FileName = fileName,
                    Filter = string.Concat(caption, " |*.", fileExtension)
                };

                if (saveDialog.ShowDialog((Control)View) == DialogResult.OK)
                {
                    View.PerformExport(fileExtension, saveDialog.FileName);
                    // Opens the exported file with its associated application straight after a
                    // confirmed save.
                    OpenFile(saveDialog.FileName);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Warn(fluentLoggingMessage => fluentLoggingMessage.Message("An unexpected error occured exporting to the requested format.").Exception(ex));
            }
        }

        private static void OpenFile(string fileName)
        {
            Process.Start(fileName);
        }

        private string GenerateFileName(string defaultFileName, string fileExtension)
        {
            // Appends the two-digit day and the current culture's month abbreviation, then sets
            // the extension. For example "Orders" on day 5 with abbreviation "Mar" and extension
            // "xls" gives "Orders05Mar.xls"; a dot already in the default name would have its
            // trailing text replaced by the extension.
            return System.IO.Path.ChangeExtension(defaultFileName + DateTime.Now.Day.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + DateTime.Now.ToString("MMM"), fileExtension);
        }
    }
}
