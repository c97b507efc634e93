namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder
{
    using System;
    using System.Linq;
    using CYRETIX.Sequoia.Client.Infrastructure.UserGridSettings;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Menu;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using FensaFen.UI.WinForms;
    using FensaFen.UI.WinForms.DevExpressControls;
    using Microsoft.Practices.Unity;
    using CYRETIX.Sequoia.Client.Interface.Services;

    /// <summary>
    /// Creates one or more gridviews.
    /// </summary>
    public class GridViewAdapter : IGridViewAdapter, IDisposable
    {
        // do not dispose
        protected IGridUserSettings UserSettings { get; private set; }

        // do not dispose
        protected IUnityContainer Container { get; private set; }

        private ColumnCreator m_ColumnCreater;
        private GridView m_GridView;

        /// <summary>
        /// Gets or sets a value indicating whether the user's grid configuration is saved.
        /// </summary>
        public bool AllowCustomisationSaving { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the data can be grouped. Defaults to true.
        /// </summary>
        public bool AllowGroupBy { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether columns are customised. Defaults to true.
        /// </summary>
        public bool AllowColumnCustomisation { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether columns' display width adjusts to best fit the data. Defaults to true.
        /// </summary>
        public bool AllowBestFitOptions { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether filter editing is allowed. Defaults to true.
        /// </summary>
        public bool AllowFilterEditing { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the right-click context menus can be accessed. Defaults to true.
        /// </summary>
        public bool AllowExport { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the columns can be filtered. Defaults to true.
        /// </summary>
        public bool AllowColumnFiltering { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the columns can be sorted. Defaults to true.
        /// </summary>
        public bool AllowSort { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the user can select multiple rows. Defaults to false.
        /// </summary>
        public bool AllowMultipleRowSelect { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether hitting the down-arrow on the last grid row allows new rows.
        /// </summary>
        public bool? AllowNewRowOnDownArrow { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether the whole grid is read only. Defaults to false.
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the gridview context menus are diabled.
        /// </summary>
        public bool DisableContextMenus { get; set; }

        /// <summary>
        /// Gets or sets a contextmenu uri.
        /// </summary>
        public string ContextMenuUri { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the grids show a border. Defaults to true.
        /// </summary>
        public bool ShowBorder { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the grids show a record located indicator (the little
        /// arrow that points to the current row). This should generally be turned off for read only or lookup
        /// grids, but left on for the main content grids. Defaults to true.
        /// </summary>
        public bool ShowRecordIndicator { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the focused cell is allowed to be highlighted. If this
        /// property is turned off, cells are still selectable, but there is no visible indication of which
        /// cell has focus. Defaults to true.
        /// </summary>
        public bool AllowFocusedCellSelection { get; set; }

        /// <summary>
        /// Gets or sets the grid builder type.
        /// </summary>
        public Type GridBuilderType { get; set; }

        /// <summary>
        /// Gets the binding manager that deals with exporting.
        /// </summary>
        public XtraGridBindingManager BindingManager { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether prevent tabbing away from the grid.
        /// </summary>
        public bool PreventTabbingAwayFromGrid { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to disable the export menu action but show exporting information
        /// </summary>
        public bool DisableExportMenu { get; set; }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="GridViewAdapter"/> class.
        /// </summary>
        /// <param name="container">The container to be used.</param>
        /// <param name="settingsService">Settings service.</param>
        public GridViewAdapter(IUnityContainer container, ISettingsService settingsService)
        {
            this.Container = container;
            this.UserSettings = new UserGridManager(settingsService);
            this.m_ColumnCreater = new ColumnCreator(this, container, this.UserSettings);

            this.AllowCustomisationSaving = true;
            this.AllowGroupBy = true;
            this.AllowColumnCustomisation = true;
            this.AllowBestFitOptions = true;
            this.AllowFilterEditing = true;
            this.AllowSort = true;
            this.AllowExport = true;
            this.AllowColumnFiltering = true;
            this.AllowMultipleRowSelect = false;
            this.ReadOnly = false;
            this.ShowBorder = true;
            this.ShowRecordIndicator = true;
            this.AllowFocusedCellSelection = true;
        }

        /// <summary>
        /// Read the user's settings from this form's settings.
        /// </summary>
        public void ReadUserSettings()
        {
            if (this.AllowCustomisationSaving && this.AllowColumnCustomisation)
            {
                this.UserSettings.ReadUserSettings(string.Format("gridSetting://{0}", this.GridBuilderType.Name));
            }
        }

        /// <summary>
        /// Save the user's settings to this form's settings.
        /// </summary>
        public void SaveUserSettings()
        {
            if (this.AllowCustomisationSaving && this.AllowColumnCustomisation)
            {
                this.UserSettings.SaveUserSettings(this.m_GridView.Columns.Cast<GridColumn>());
            }
        }

        /// <summary>
        /// Sets up an export menu for this grid view.
        /// </summary>
        /// <param name="gridViewMenu">The grid view menu.</param>
        /// <param name="type">The type details are being exported.</param>
        public void SetExportMenu(GridViewMenu gridViewMenu, Type type)
        {
            GridViewMenuHelper.ConfigureGridView(gridViewMenu, type);
        }

        /// <summary>
        /// Adds a column to the gridview.
        /// </summary>
        /// <param name="columnTitle">The column title.</param>
        /// <param name="propertyName">The bound column property name.</param>
        /// <param name="defaultWidth">The default width.</param>
        /// <returns>A column options.</returns>
        public IGridColumnOptions AddColumn(string columnTitle, string propertyName, int defaultWidth)
        {
            return new GridColumnOptions(this, columnTitle, propertyName, defaultWidth);
        }

        /// <summary>
        /// Create a column from the given settings.
        /// </summary>
        /// <param name="columnSettings">The column settings.</param>
        public void CreateColumn(GridColumnOptions columnSettings)
        {
            m_ColumnCreater.CreateColumn(columnSettings);
        }

        /// <summary>
        /// Sets the values for an unbound column.
        /// </summary>
        /// <param name="rowData">The item in the data source.</param>
        /// <param name="args">The custom arguments.</param>
        public void SetUnboundColumnData(object rowData, CustomColumnDataEventArgs args)
        {
            if (m_ColumnCreater == null)
            {
                return;
            }

            m_ColumnCreater.SetUnboundColumnData(rowData, args);
        }

        /// <summary>
        /// Configure the grid view.
        /// </summary>
        public void ConfigureGridView()
        {
            m_GridView = BindingManager.GridView;

            ConfigureGridViewOptions(m_GridView);
            ConfigureGridViewBorder(m_GridView);
            ConfigureGridViewDefaultSort(m_GridView);

            ConfigureGridViewNewRow();
            ConfigureColumnOrder(m_GridView);
            ConfigureReadOnlyOptions(m_GridView);
        }

        private void ConfigureGridViewOptions(GridView gridView)
        {
            // rather than when the grid enters edit mode, move to a new row as soon as an existing row is highlighted
            gridView.OptionsNavigation.AutoFocusNewRow = true;

            // user options
            gridView.OptionsView.ColumnAutoWidth = this.AllowBestFitOptions;
            gridView.OptionsCustomization.AllowSort = this.AllowSort;
            gridView.OptionsView.ShowGroupPanel = this.AllowGroupBy;
            gridView.OptionsView.ShowGroupedColumns = this.AllowGroupBy;
            gridView.OptionsCustomization.AllowGroup = this.AllowGroupBy;
            gridView.OptionsCustomization.AllowColumnMoving = this.AllowColumnCustomisation;
            gridView.OptionsCustomization.AllowColumnResizing = this.AllowColumnCustomisation;
            gridView.OptionsView.ShowAutoFilterRow = this.AllowColumnFiltering;

            gridView.OptionsFilter.AllowFilterEditor = this.AllowFilterEditing;

            gridView.OptionsSelection.MultiSelect = this.AllowMultipleRowSelect;

            gridView.OptionsView.ShowFooter = GridHasSummaryColumn(gridView);
            gridView.OptionsMenu.EnableFooterMenu = false;

            // configure our own settings
            gridView.OptionsView.ShowIndicator = this.ShowRecordIndicator;
            gridView.OptionsSelection.EnableAppearanceFocusedCell = this.AllowFocusedCellSelection;
        }

        private static bool GridHasSummaryColumn(ColumnView gridView)
        {
            var ret = false;

            foreach (GridColumn column in gridView.Columns)
            {
                if (column.SummaryItem.SummaryType != DevExpress.Data.SummaryItemType.None)
                {
                    ret = true;
                    break;
                }
            }

            return ret;
        }

        private void ConfigureGridViewBorder(BaseView gridView)
        {    
            gridView.BorderStyle = this.ShowBorder ? DevExpress.XtraEditors.Controls.BorderStyles.Default : DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        }

        /// <summary>
        /// Sets the default sort orders, which is just the first column in ascending order.
        /// </summary>
        /// <param name="gridView">The grid view.</param>
        private void ConfigureGridViewDefaultSort(ColumnView gridView)
        {
            if (!this.AllowSort || gridView.Columns.Count == 0 || UserSettings.HasSettings)
            {
                return;
            }

            // default sort is the first column in ascending order
            gridView.Columns[0].SortIndex = 0;
            gridView.Columns[0].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
        }

        private void ConfigureGridViewNewRow()
        {
            if (!this.AllowNewRowOnDownArrow.HasValue)
            {
                this.AllowNewRowOnDownArrow = !this.ReadOnly;
            }
        }

        /// <summary>
        /// Sets the column order now that the columns have been created.
        /// </summary>
        /// <param name="gridView">The created grid view.</param>
        private void ConfigureColumnOrder(ColumnView gridView)
        {
            var sortedColumnNames = from p in m_ColumnCreater.ColumnPosition.Keys
                                    orderby m_ColumnCreater.ColumnPosition[p]
                                    select p;

            var columnOrder = 0;
            foreach (var columnName in sortedColumnNames)
            {
                var column = gridView.Columns.ColumnByFieldName(columnName);
                if (column != null)
                {
                    column.VisibleIndex = columnOrder++;
                }
            }
        }

        private static void ConfigureReadOnlyOptions(GridView gridView)
        {
            if (!IsWholeGridReadOnly(gridView))
            {
                return;
            }

            gridView.OptionsView.ShowIndicator = false;
            gridView.OptionsNavigation.UseTabKey = false;

            foreach (GridColumn column in gridView.Columns)
            {
                column.OptionsColumn.AllowFocus = false;
            }
        }

        private static bool IsWholeGridReadOnly(ColumnView gridView)
        {
            foreach (GridColumn column in gridView.Columns)
            {
                if (column.OptionsColumn.AllowEdit)
                {
                    return false;
                }
            }

            return true;
        }
        
        /// <summary>
        /// Disposes this grid.
        /// </summary>
        public void Dispose()
        {
            // when you grab a reference to a descriptor, the control does not dispose it!
           if (BindingManager?.Descriptors != null)
            {
                foreach (XtraGridBindingDescriptor desc in BindingManager.Descriptors)
                {
                    desc?.Column?.ColumnEdit?.Dispose();
                    desc?.Dispose();
                }
            }

            BindingManager?.Dispose();

            if (m_ColumnCreater != null)
            {
                m_ColumnCreater.Dispose();
                m_ColumnCreater = null;
            }

            if (m_GridView != null)
            {
                m_GridView.Dispose();
            }
        }
    }
}
