/*
 * Drives a grid view of TEntity rows. The constructor registers itself as the view's presenter;
 * BuildGrid then resolves a grid builder from the Unity container (named first, default second),
 * lets the view build with it and keeps the builder's adapter. Most members forward straight to
 * the view, while key presses, double clicks and deletes are routed to optional commands gated by
 * CanExecute. Context menu items collect in a local list that the menu service receives with a
 * delegate that reads the current selection. Disposal saves the adapter's user settings before
 * disposing the adapter and the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Adapters;
using CYRETIX.Sequoia.Client.Interface.Delegates;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Unity;
using System.Drawing;
using System.IO;
using CYRETIX.Sequoia.Common;
using ICommand = CYRETIX.Sequoia.Composite.WinForms.Events.ICommand;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder
{
    public class GridPresenter<TEntity> : IGridPresenter<TEntity>
        where TEntity : class
    {
        private bool m_Disposed;
        /// <summary>
        /// The logger is named after the declaring type of the field initializer, found by
        /// reflection.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Created once in the constructor and handed to the menu service; the delegate reads the
        /// selection when it is called, not when it is created.
        /// </summary>
        private readonly SelectedRowsDelegate m_SelectedRowsDelegate;
        /// <summary>
        /// Stays null until BuildGrid runs, which is why Dispose checks it before use.
        /// </summary>
        private IGridViewAdapter m_GridViewAdapter;
        private List<IGridCommand> m_LocalCommands = new List<IGridCommand>();

        #region Properties ...

        public IGridView<TEntity> View { get; private set; }

        System.Windows.Forms.Control IGridPresenter.View
        {
            // Throws InvalidCastException if the view is not a WinForms Control.
            get { return (System.Windows.Forms.Control)this.View; }
        }

        public List<TEntity> SelectedRows { get { return View.SelectedRows; } }

        public List<object> SelectedChildRows { get { return View.SelectedChildRows; } }

        public event EventHandler<SelectedGridItemChangedEventArgs<TEntity>> SelectedItemChanged;

        /// <summary>
        /// The getter casts, so a data source set on the view that is not an IBindingList makes the
        /// getter throw.
        /// </summary>
        public IBindingList DataSource { get { return (IBindingList)View.DataSource; } set { View.DataSource = value; } }

        public bool IsBusy { get { return View.IsBusy; } set { View.IsBusy = value; } }

        public bool Enabled { get { return View.Enabled; } set { View.Enabled = value; } }

        public ICommand SelectedItemChangedCommand { get; private set; }

        public ICommand DoubleClickCommand { get; set; }

        public ICommand DownArrowCommand { get; set; }

        public ICommand DeleteButtonCommand { get; set; }

        public ICommand HandleKeyPressCommand { get; set; }

        public Predicate<object> IsReadOnlyHandler { get; set; }

        protected IUnityContainer Container { get; private set; }

        protected IToolbarAndMenuService MenuService { get; private set; }

        #endregion Properties ...

        #region Constructor / Destructor

        public GridPresenter(IUnityContainer container, IGridView<TEntity> view, IToolbarAndMenuService menuService)
        {
            MenuService = menuService;
            View = view;
            // Back-reference so the view can call the Handle methods and ConfigureGridMenu on this
            // presenter.
            View.Presenter = this;
            Container = container;

            m_SelectedRowsDelegate = SelectedRowsMethod;
        }

        ~GridPresenter()
        {
            this.Dispose(false);
        }

        #endregion

        #region Member Functions

        public void BuildGrid(string gridBuilderUri)
        {
            // Resolve the builder
            var gridBuilder = ResolveGridBuilder(gridBuilderUri);

            // The logger must be set before the view builds the grid; the adapter is read only
            // after the build.
            gridBuilder.Logger = Container.Resolve<ILoggerFacade>();
            View.BuildGrid(gridBuilder);

            m_GridViewAdapter = gridBuilder.GridViewAdapter;
        }

        public void BuildGrid(IGridBuilder gridBuilder)
        {
            gridBuilder.Logger = Container.Resolve<ILoggerFacade>();
            View.BuildGrid(gridBuilder);

            m_GridViewAdapter = gridBuilder.GridViewAdapter;
        }

        /// <summary>
        /// This is used to determine if we can remove this from memory.
        /// Once a host has been closed, we assume we won't need it again.
        /// </summary>
        public void HostClosed()
        {
            this.Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Standard dispose pattern: the finalizer path (disposing false) touches no managed
        /// objects and only marks the object disposed; m_Disposed makes repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    if (m_GridViewAdapter != null)
                    {
                        // User settings are saved before the adapter is disposed below, while it
                        // is still usable.
                        m_GridViewAdapter.SaveUserSettings();
                    }

                    if (m_LocalCommands != null)
                    {
                        m_LocalCommands.Clear();
                        // After disposal the list is null, so AddContextMenuItem and
                        // ConfigureGridMenu need a live presenter.
                        m_LocalCommands = null;
                    }

                    if (m_GridViewAdapter != null)
                    {
                        m_GridViewAdapter.Dispose();
                    }

                    if (View != null)
                    {
                        View.Dispose();
                    }
                }

                m_Disposed = true;
            }
        }

        public virtual void AddContextMenuItem(string caption, System.Drawing.Image icon, float displayOrder, CYRETIX.Sequoia.Composite.WinForms.Events.ICommand command)
        {
            // Items are only stored here; they reach a menu when ConfigureGridMenu passes the list
            // to the menu service.
            m_LocalCommands.Add(new GridCommand(caption, icon, displayOrder, command));
        }

        public virtual void ConfigureGridMenu(string contextMenuUri, IMenuAdapter menu)
        {
            MenuService.BuildUpContextMenu(
                contextMenuUri, m_LocalCommands, menu, m_SelectedRowsDelegate);
        }

        public virtual void HandleDoubleClick()
        {
            // CanExecute gets the selected rows, and the command only runs when at least one row
            // is selected.
            if (DoubleClickCommand == null
                || !DoubleClickCommand.CanExecute(View.SelectedRows))
            {
                return;
            }

            if (View.SelectedRows.Count < 1)
            {
                return;
            }

            DoubleClickCommand.Execute(View.SelectedRows);
        }

        public virtual void HandleDownArrow()
        {
            if (DownArrowCommand == null
                || !DownArrowCommand.CanExecute(null))
            {
                return;
            }

            // Validation failure is caught and silently stops the command, so moving down never
            // runs past an invalid row.
            bool validSuccess = false;
            try
            {
                View.Validate();
                validSuccess = true;
            }
            catch (Exception)
            {
            }

            if (validSuccess)
            {
                DownArrowCommand.Execute(null);
            }
        }

        public virtual void HandleDeleteButton()
        {
            if (DeleteButtonCommand == null
                || !DeleteButtonCommand.CanExecute(null))
            {
                return;
            }

            DeleteButtonCommand.Execute(null);
        }

        public virtual void HandleKeyPress(KeyPressEventArgs keyPressEventArgs)
        {
            // CanExecute is asked with null, but Execute gets the key press arguments.
            if (HandleKeyPressCommand == null
                || !HandleKeyPressCommand.CanExecute(null))
            {
                return;
            }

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

        /// <summary>
        /// Copies the typed selection into a List of object, the shape the menu delegate needs.
        /// </summary>
        private List<object> SelectedRowsMethod()
        {
            var returnRows = new List<object>();

            foreach (TEntity row in SelectedRows)
            {
                object returnRow = row;
                returnRows.Add(returnRow);
            }

            return returnRows;
        }

        /// <summary>
        /// Order: the registration named by the uri, then the unnamed default with trace messages,
        /// and if neither exists an ArgumentException.
        /// </summary>
        private IGridBuilder ResolveGridBuilder(string gridBuilderUri)
        {
            // First look up the named service
            if (Container.CanResolve<IGridBuilder>(gridBuilderUri))
            {
                return Container.Resolve<IGridBuilder>(gridBuilderUri);
            }

            // then the default service
            if (Container.CanResolve<IGridBuilder>())
            {
                Trace.WriteLine(String.Format("No grid builder of type '{0}' registered with the uri '{1}'.",
                                              typeof(IGridBuilder), gridBuilderUri));
                Trace.WriteLine(String.Format("Using default grid builder of type '{0}' instead.",
                                              typeof(TEntity)));
                return Container.Resolve<IGridBuilder>();
            }

            throw new ArgumentException(
                String.Format("No grid builder is registered for type '{0}'", typeof(IGridBuilder)));
        }

        protected virtual void OnSelectedItemChanged(TEntity param)
        {
            // The handler is read and tested here; with no subscribers nothing is raised.
            if (SelectedItemChanged != null)
            {
                SelectedItemChanged(this, new SelectedGridItemChangedEventArgs<TEntity>
                {
                    SelectedObject = param
                });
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

        /// <summary>
        /// If one or more cells in this column have been locked 
        /// via <st:GridCellLockService... />,
        /// this allows a dynamic delegate to be formed, where
        /// fieldName is the name of cell to be considered, and
        /// dataRowComparisonDelegate is the comparsion of an
        /// underlying DTO to decide if that fieldName/cell
        /// should be locked or not.
        /// </summary>
        /// <param name="fieldName">name of cell to be considered</param>
        /// <param name="dataRowComparisonDelegate">comparsion of an
        /// underlying DTO to decide if that fieldName/cell
        /// should be locked or not</param>
        public void RegisterDynamicCellLockDelegate(
            string fieldName,
            Func<object, bool> dataRowComparisonDelegate)
        {
            View.DynamicCellLockDelegates.Add(fieldName, dataRowComparisonDelegate);
        }

        /// <summary>
        /// Any exception from the dialog, the export or opening the file is logged as a warning and
        /// not rethrown.
        /// </summary>
        public void ExportTo(string caption, string defaultFileName, string fileExtension)
        {
            try
            {
                var fileName = GenerateFileName(defaultFileName, fileExtension);

                var saveDialog = new SaveFileDialog
                {
                    Title = "Export To" + caption,
                    AddExtension = true,
                    DefaultExt = fileExtension,
                    FileName = fileName,
                    Filter = caption + " |*." + fileExtension
                };
                // Export and opening happen only when the user confirms with OK; Cancel does
                // nothing.
                if (saveDialog.ShowDialog(View as IWin32Window) == DialogResult.OK)
                {
                    View.PerformExport(fileExtension, saveDialog.FileName);
                    // Process.Start with a file path opens the exported file in the program the
                    // shell associates with it.
                    OpenFile(saveDialog.FileName);
                }
            }
            catch(Exception ex)
            {
                m_Logger.Warn(x => x.Message("An unexpected error occured exporting to the requested format.").Exception(ex));
            }            
        }

        private static void OpenFile(string fileName)
        {
            Process.Start(fileName);
        }

        /// <summary>
        /// Appends the two-digit day and the abbreviated month in the current culture, then sets
        /// the extension. Example: "Orders" on day 5 of March with "xlsx" gives "Orders05Mar.xlsx".
        /// A dot in defaultFileName makes ChangeExtension drop the text after it: "Report.v1" gives
        /// "Report.xlsx".
        /// </summary>
        private string GenerateFileName(string defaultFileName, string fileExtension)
        {
            return Path.ChangeExtension(defaultFileName + DateTime.Now.Day.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + DateTime.Now.ToString("MMM"), fileExtension);
        }

        #endregion
    }
}
