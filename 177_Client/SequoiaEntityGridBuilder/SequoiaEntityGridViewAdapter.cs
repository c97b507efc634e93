/*
 * Holds the option flags for a DevExpress grid view and applies them to it. The constructor sets
 * permissive defaults, and callers change the flags while the grid is being built.
 * ConfigureGridView then takes the GridView from BindingManager and applies options, border,
 * default sort, the new-row rule, column order and read-only handling in that order. Column
 * creation and unbound column data are delegated to a ColumnCreator, and user column layouts are
 * read and saved through a settings manager keyed by the builder type's name.
 */
using CYRETIX.Sequoia.Client.Infrastructure.UserGridSettings;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using FensaFen.UI.WinForms.DevExpressControls;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    public class SequoiaEntityGridViewAdapter : ISequoiaEntityGridViewAdapter
    {
        /// <summary>
        /// Created in the constructor and shared with column option objects through CreateColumn;
        /// it also tracks the column positions used by ConfigureColumnOrder. It is set to null on
        /// Dispose.
        /// </summary>
        private ColumnCreator m_ColumnCreater;
        /// <summary>
        /// Assigned only in ConfigureGridView; SaveUserSettings depends on it being set.
        /// </summary>
        private GridView m_GridView;
        
        public bool AllowCustomisationSaving { get; set; }
        public bool AllowGroupBy { get; set; }
        public bool AllowColumnCustomisation { get; set; }
        public bool AllowBestFitOptions { get; set; }
        public bool AllowFilterEditing { get; set; }
        public bool AllowExport { get; set; }
        public bool AllowColumnFiltering { get; set; }
        public bool AllowSort { get; set; }
        public bool AllowMultipleRowSelect { get; set; }
        /// <summary>
        /// Nullable so that an unset value can be derived from ReadOnly during ConfigureGridView,
        /// while an explicit true or false is kept.
        /// </summary>
        public bool? AllowNewRowOnDownArrow { get; set; }
        public bool ReadOnly { get; set; }
        public bool DisableContextMenus { get; set; }
        public string ContextMenuUri { get; set; }
        public bool ShowBorder { get; set; }
        public bool ShowRecordIndicator { get; set; }
        public bool AllowFocusedCellSelection { get; set; }
        public Type GridBuilderType { get; set; }
        public XtraGridBindingManager BindingManager { get; set; }
        public bool PreventTabbingAwayFromGrid { get; set; }
        public bool DisableExportMenu { get; set; }
        /// <summary>
        /// Not read by the code in this class.
        /// </summary>
        public IList<string> DynamicUpdateableColumns { get; set; }

        protected IGridUserSettings UserSettings { get; private set; }
        protected IUnityContainer Container { get; private set; }

        public SequoiaEntityGridViewAdapter(IUnityContainer container, ISettingsService settingsService)
        {
            Container = container;
            UserSettings = new UserGridManager(settingsService);
            m_ColumnCreater = new ColumnCreator(this, container, UserSettings);
            AllowCustomisationSaving = true;
            AllowGroupBy = true;
            AllowColumnCustomisation = true;
            AllowBestFitOptions = true;
            AllowFilterEditing = true;
            AllowSort = true;
            AllowExport = true;
            AllowColumnFiltering = true;
            AllowMultipleRowSelect = false;
            ReadOnly = false;
            ShowBorder = true;
            ShowRecordIndicator = true;
            AllowFocusedCellSelection = true;
        }

        public void ReadUserSettings()
        {
            if (!AllowCustomisationSaving || !AllowColumnCustomisation) { return; }
            UserSettings.ReadUserSettings(string.Format("gridSetting://{0}", GridBuilderType.Name));
        }

        public void SaveUserSettings()
        {
            if (!AllowCustomisationSaving || !AllowColumnCustomisation) { return; }
            // Both flags must allow customisation, the same gate as reading, so a grid never saves
            // a layout it would not load.
            UserSettings.SaveUserSettings(m_GridView.Columns.Cast<GridColumn>());
        }

        public void SetExportMenu(GridViewMenu gridViewMenu, Type type)
        {
            GridViewMenuHelper.ConfigureGridView(gridViewMenu, type);
        }

        public ISequoiaEntityGridColumnOptions AddColumn(string columnTitle, string propertyName, int defaultWidth)
        {
            // Returns an options object that refers back to this adapter, so its settings can come
            // back to CreateColumn.
            return new SequoiaEntityGridColumnOptions(this, columnTitle, propertyName, defaultWidth);
        }

        public void CreateColumn(SequoiaEntityGridColumnOptions columnSettings)
        {
            m_ColumnCreater.CreateColumn(columnSettings);
        }

        public void SetUnboundColumnData(object rowData, CustomColumnDataEventArgs args)
        {
            // Guards against calls that arrive after Dispose has released the column creator.
            if (m_ColumnCreater == null) { return; }
            m_ColumnCreater.SetUnboundColumnData(rowData, args);
        }

        public void ConfigureGridView()
        {
            // BindingManager must be set before this call. Read-only handling runs last so that it
            // can override the indicator setting applied earlier.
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
            gridView.OptionsNavigation.AutoFocusNewRow = true;
            gridView.OptionsView.ColumnAutoWidth = AllowBestFitOptions;
            gridView.OptionsCustomization.AllowSort = AllowSort;
            gridView.OptionsView.ShowGroupPanel = AllowGroupBy;
            gridView.OptionsView.ShowGroupedColumns = AllowGroupBy;
            gridView.OptionsCustomization.AllowGroup = AllowGroupBy;
            gridView.OptionsCustomization.AllowColumnMoving = AllowColumnCustomisation;
            gridView.OptionsCustomization.AllowColumnResizing = AllowColumnCustomisation;

            gridView.OptionsView.ShowAutoFilterRow = AllowColumnFiltering;
            gridView.OptionsFilter.AllowFilterEditor = AllowFilterEditing;
            gridView.OptionsSelection.MultiSelect = AllowMultipleRowSelect;
            // The footer appears only when at least one column defines a summary, so grids without
            // totals show no empty footer bar.
            gridView.OptionsView.ShowFooter = GridHasSummaryColumn(gridView);
            gridView.OptionsMenu.EnableFooterMenu = false;
            gridView.OptionsView.ShowIndicator = ShowRecordIndicator;
            gridView.OptionsSelection.EnableAppearanceFocusedCell = AllowFocusedCellSelection;
        }

        private static bool GridHasSummaryColumn(ColumnView gridView)
        {
            var summaryType = false;
            foreach (GridColumn view in gridView.Columns)
            {
                if (view.SummaryItem.SummaryType == SummaryItemType.None) { continue; }
                summaryType = true;
                break;
            }
            return summaryType;
        }

        private void ConfigureGridViewBorder(BaseView gridView)
        {
            if (ShowBorder) { gridView.BorderStyle = BorderStyles.Default; }
            else { gridView.BorderStyle = BorderStyles.NoBorder; }
        }

        private void ConfigureGridViewDefaultSort(ColumnView gridView)
        {
            // A saved user layout already carries its own sort, so the default is applied only
            // when none exists.
            if (!AllowSort || UserSettings.HasSettings) { return; }

            foreach (GridColumn view in gridView.Columns)
            {
                // Only a column explicitly set to True counts; Default or False is skipped. The
                // first match becomes the single ascending sort.
                if (view.OptionsColumn.AllowSort != DefaultBoolean.True) { continue; }
                view.SortIndex = 0;
                view.SortOrder = ColumnSortOrder.Ascending;
                return;
            }
        }

        private void ConfigureGridViewNewRow()
        {
            // For example, with ReadOnly true and no explicit value, the down arrow does not add a
            // new row.
            if (AllowNewRowOnDownArrow == null) { AllowNewRowOnDownArrow = !ReadOnly; }
        }

        private void ConfigureColumnOrder(ColumnView gridView)
        {
            // Columns are ordered by their recorded position value, not by insertion order.
            var orderedColumns = from columnName in m_ColumnCreater.ColumnPosition.Keys
                                 orderby m_ColumnCreater.ColumnPosition[columnName]
                                 select columnName;
            int position = 0;
            foreach (var columnName in orderedColumns)
            {

                var column = gridView.Columns.ColumnByFieldName(columnName);
                // Field names missing from the view are skipped without using up a slot; positions
                // {A:5, B:2, C:9} with C missing give B index 0 and A index 1.
                if (column != null)
                {
                    column.VisibleIndex = position++;
                }
            }
        }

        private static void ConfigureReadOnlyOptions(GridView gridView)
        {
            // A grid counts as wholly read-only when no column allows editing; this includes a
            // grid with no columns.
            if (!IsWholeGridReadOnly(gridView)) { return; }
            gridView.OptionsView.ShowIndicator = false;
            gridView.OptionsNavigation.UseTabKey = false;
            foreach (GridColumn column in gridView.Columns)
            {
                // Stops focus from moving into cells that cannot be edited, and together with
                // turning off the tab key this lets Tab leave the grid.
                column.OptionsColumn.AllowFocus = false;
            }
        }

        private static bool IsWholeGridReadOnly(ColumnView gridView)
        {
            return gridView.Columns.Cast<GridColumn>().All(c => !c.OptionsColumn.AllowEdit);
        }

        #region IDisposable Members

        public void Dispose()
        {
            if (m_ColumnCreater != null)
            {
                m_ColumnCreater.Dispose();
                m_ColumnCreater = null;
            }

            if (m_GridView != null)
            {
                // The grid view is disposed here, which is why the presenter saves user settings
                // through this adapter before disposing it.
                m_GridView.Dispose();
            }
        }

        #endregion
    }
}
