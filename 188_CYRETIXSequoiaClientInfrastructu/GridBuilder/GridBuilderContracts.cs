// Written for the build: the DevForce grid builder's contracts, which no file of the commit holds. Their members are those that
// GridBuilderBase, GridViewAdapter, GridColumnOptions, GridPresenter<TEntity> and GridViewControl<TEntity> implement and their
// callers use (the same shape as 177's SequoiaEntityGridBuilder contracts, for the DevForce entities).
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Interface.Adapters;
    using DevExpress.Data;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Columns;
    using FensaFen.UI.WinForms.DevExpressControls;
    using Microsoft.Practices.Composite.Logging;
    using ICommand = CYRETIX.Sequoia.Composite.WinForms.Events.ICommand;

    /// <summary>
    /// Turns a row's data object into the value of an unbound column. ConvertsTo names the unbound
    /// column type of that value, and a converter is attached to a column through
    /// IGridColumnOptions.UnboundConverter.
    /// </summary>
    public interface IGridDataConverter
    {
        object Convert(object rowData);

        UnboundColumnType ConvertsTo { get; }
    }

    /// <summary>
    /// Settings handed to a column through SetLookupEditColumnSettings: the choices in DataSource,
    /// the drop-down columns in ColumnInfos, and how empty input and its text are handled.
    /// </summary>
    public interface IGridLookupEditColumnSettings
    {
        object DataSource { get; set; }
        IEnumerable<LookUpColumnInfo> ColumnInfos { get; set; }
        bool ImmediatePopup { get; set; }
        bool AllowNullInput { get; set; }
        string NullText { get; set; }
        IPersistenceController PersistenceController { get; set; }
    }

    /// <summary>
    /// GridViewControl.BuildGrid sets the adapter's GridBuilderType and BindingManager before
    /// calling Build, so Build can use both. The adapter Build received is the one exposed by
    /// GridViewAdapter.
    /// </summary>
    public interface IGridBuilder
    {
        ILoggerFacade Logger { get; set; }
        IGridViewAdapter GridViewAdapter { get; }
        void Build(IGridViewAdapter gridViewAdapter);
    }

    /// <summary>
    /// Fluent options for one column, obtained from IGridViewAdapter.AddColumn. Each setter returns
    /// the options so calls chain, and CreateColumn ends the chain.
    /// </summary>
    public interface IGridColumnOptions
    {
        IGridColumnOptions DefaultVisible(bool defaultVisible = true);
        IGridColumnOptions DefaultPosition(int defaultPostitionIndex);
        IGridColumnOptions ReadOnly(bool readOnly = true);
        IGridColumnOptions Repository(IGetRepository repositoryHandler);
        IGridColumnOptions UnboundConverter(IGridDataConverter converter);
        IGridColumnOptions UnboundConverter(IGridDataConverter converter, UnboundColumnType columnType);
        IGridColumnOptions UnboundImageConverter(IGridDataConverter converter);
        IGridColumnOptions Mask(CYRETIXMaskType maskType, string mask);
        IGridColumnOptions AllowFilter(bool allowFilter);
        IGridColumnOptions Summary(SummaryItemType summaryType);
        IGridColumnOptions Summary(SummaryItemType summaryType, string displayFormat);
        IGridColumnOptions SpinEdit();
        IGridColumnOptions SpinEdit(bool allowFloat, decimal increment, decimal minValue, decimal maxValue);
        IGridColumnOptions Button(ICommand command, System.Drawing.Image image);
        IGridColumnOptions TabStop(bool tabStop);
        IGridColumnOptions AllowSort(bool allowSort);
        IGridColumnOptions LockColumn(FixedPosition fixedPosition);
        IGridColumnOptions SetLookupEditColumnSettings(IGridLookupEditColumnSettings lookupEditColumnSettings);
        IGridViewAdapter CreateColumn(); // returns the adapter, so that the NCTS module's grid builders chain the next AddColumn
    }

    /// <summary>
    /// The object a builder configures. GridViewControl reads PreventTabbingAwayFromGrid on each
    /// Tab, AllowNewRowOnDownArrow on Down at the last row, ContextMenuUri and SetExportMenu when
    /// the menu opens, and DisableExportMenu once after Build. It also passes unbound-column
    /// requests to SetUnboundColumnData.
    /// </summary>
    public interface IGridViewAdapter : IDisposable
    {
        bool AllowCustomisationSaving { get; set; }
        bool AllowGroupBy { get; set; }
        bool AllowColumnCustomisation { get; set; }
        bool AllowBestFitOptions { get; set; }
        bool AllowFilterEditing { get; set; }
        bool AllowExport { get; set; }
        bool AllowColumnFiltering { get; set; }
        bool AllowSort { get; set; }
        bool AllowMultipleRowSelect { get; set; }
        /// <summary>
        /// Nullable on purpose: GridViewControl adds a row on Down at the last row only for true,
        /// and treats null the same as false.
        /// </summary>
        bool? AllowNewRowOnDownArrow { get; set; }
        bool ReadOnly { get; set; }
        bool DisableContextMenus { get; set; }
        bool ShowBorder { get; set; }
        bool ShowRecordIndicator { get; set; }
        bool AllowFocusedCellSelection { get; set; }
        string ContextMenuUri { get; set; }
        /// <summary>
        /// Set by GridViewControl.BuildGrid to the runtime type of the builder before Build runs.
        /// </summary>
        Type GridBuilderType { get; set; }
        XtraGridBindingManager BindingManager { get; set; }
        bool PreventTabbingAwayFromGrid { get; set; }
        /// <summary>
        /// GridViewControl copies this once at the end of BuildGrid, so it has to be set during
        /// Build.
        /// </summary>
        bool DisableExportMenu { get; set; }
        IGridColumnOptions AddColumn(string columnTitle, string propertyName, int defaultWidth);
        void CreateColumn(GridColumnOptions columnSettings);
        void ReadUserSettings();
        void SaveUserSettings();
        void ConfigureGridView();
        void SetUnboundColumnData(object rowData, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs args);
        void SetExportMenu(DevExpress.XtraGrid.Menu.GridViewMenu gridViewMenu, Type type);
    }

    /// <summary>
    /// The untyped side of a grid presenter. View is the WinForms control hosting the grid.
    /// </summary>
    public interface IGridPresenter
    {
        Control View { get; }
        /// <summary>
        /// GridViewControl.SetDataSource binds this command to the binding source's Current item,
        /// so it follows the current row.
        /// </summary>
        ICommand SelectedItemChangedCommand { get; }
        ICommand DoubleClickCommand { get; set; }
        ICommand DownArrowCommand { get; set; }
        ICommand DeleteButtonCommand { get; set; }
        ICommand HandleKeyPressCommand { get; set; }
        IBindingList DataSource { get; set; }
        bool IsBusy { get; set; }
        void BuildGrid(string gridBuilderUri);
        void BuildGrid(IGridBuilder gridBuilder);
        void HostClosed();
        void AddContextMenuItem(string caption, System.Drawing.Image icon, float displayOrder, ICommand command);
        void SetColumnReadOnly(string columnFieldName, bool readOnly);
        void BeginDataUpdate();
        void EndDataUpdate();
        void ShowColumnsUnsorted();
        void ExportTo(string caption, string defaultFileName, string fileExtension);
    }

    /// <summary>
    /// Redeclares View with the typed IGridView so callers get row-typed selection without a cast.
    /// </summary>
    public interface IGridPresenter<TEntity> : IGridPresenter, IDisposable
    {
        new IGridView<TEntity> View { get; }
        List<TEntity> SelectedRows { get; }
        List<object> SelectedChildRows { get; }
        bool Enabled { get; set; }
        /// <summary>
        /// GridViewControl calls this with the focused row when an editor is about to open, and
        /// cancels the editor when it returns true. Null disables that check.
        /// </summary>
        Predicate<object> IsReadOnlyHandler { get; set; }
        /// <summary>
        /// Called each time the grid's context menu opens over a row cell or an empty-row area,
        /// with the adapter's ContextMenuUri and an adapter around the grid menu.
        /// </summary>
        void ConfigureGridMenu(string contextMenuUri, IMenuAdapter menu);
        void HandleDoubleClick();
        void HandleDownArrow();
        void HandleDeleteButton();
        void HandleKeyPress(KeyPressEventArgs keyPressEventArgs);
        void ExpandRow(int dataSourceIndex);
        void CollapseRow(int dataSourceIndex);
        void Validate();
        void MoveFirst();
        void MakeFirstColumnVisible();
        void SetFocusFirstColumn(int dataRowIndex);
        void SetFocusFirstColumnChildRow(int parentRowIndex, int childRowIndex);
        /// <summary>
        /// Delegates are keyed by field name. In GridViewControl, a cell of that field gets an
        /// editor only when the delegate returns true for the single selected row.
        /// </summary>
        void RegisterDynamicCellLockDelegate(string fieldName, Func<object, bool> dataRowComparisonDelegate);
    }

    public interface IGridView<TEntity> : IDisposable
    {
        IGridPresenter<TEntity> Presenter { get; set; }
        List<TEntity> SelectedRows { get; }
        List<object> SelectedChildRows { get; }
        object DataSource { get; set; }
        bool IsBusy { get; set; }
        bool Enabled { get; set; }
        /// <summary>
        /// Keyed by column FieldName, so each field holds at most one lock delegate.
        /// </summary>
        Dictionary<string, Func<object, bool>> DynamicCellLockDelegates { get; }
        GridColumnCollection Columns { get; }
        void BuildGrid(IGridBuilder gridBuilder);
        void SetColumnReadOnly(string columnFieldName, bool readOnly);
        void ExpandRow(int dataSourceIndex);
        void CollapseRow(int dataSourceIndex);
        void Validate();
        void BeginDataUpdate();
        void EndDataUpdate();
        void MoveFirst();
        void MakeFirstColumnVisible();
        void SetFocusFirstColumn(int dataRowIndex);
        void SetFocusFirstColumnChildRow(int parentRowIndex, int childRowIndex);
        void RemoveSortIndex();
        void PerformExport(string fileExtension, string fileName);
    }

    /// <summary>
    /// Where LockColumn pins a column. None leaves it unpinned.
    /// </summary>
    public enum FixedPosition
    {
        Left,
        Right,
        None
    }

    public interface IStatusBarGridPresenter<TEntity> : IGridPresenter<TEntity> where TEntity : class
    {
        CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls.IStaticBarItemPresenter AddStaticTextItemToStatusBar();
        CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls.IProgressBarItemPresenter AddProgressBarToStatusBar();
        CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls.IMarqueeProgressBarItemPresenter AddMarqueeProgressBarToStatusBar();
        CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls.IBarButtonPresenter AddButtonToStatusBar();
        int GetStatusBarWidth();
        int GetUsedStatusBarWidth();
    }
}

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums
{
    /// <summary>
    /// Several names share one value, so a switch over this enum cannot tell the aliases apart, and
    /// ToString of such a value returns one of its names without saying which.
    /// </summary>
    public enum CYRETIXMaskType
    {
        None,
        Numeric,
        RegEx,
        DateTime,
        Regex = RegEx, RegularExpression = RegEx, String = RegEx, // the names the UK customs module's grid builders use: their masks are regular expressions
        DateShort = DateTime, DateOnly = DateTime, StringWithRegex = RegEx, // the names the CCS-UK (227) module's grid builders use (written for the build)
        DateTimeAdvancingCaret = DateTime // the name the export (010) module's DEP list grid uses (written for the build)
    }
}
