/*
 * Declares the adapter that a grid builder configures. Flags switch grid features such as
 * grouping, sorting, filtering, export, multi-select, context menus and borders. AddColumn starts
 * a column's option chain, CreateColumn takes the finished settings, and user settings can be read
 * and saved. The adapter also fills unbound column data for each row and sets the export menu on a
 * DevExpress grid view menu.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    using System;
    using System.Collections.Generic;

    using FensaFen.UI.WinForms.DevExpressControls;

    public interface ISequoiaEntityGridViewAdapter : IDisposable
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
        /// Being nullable, this flag can be left unset as well as true or false.
        /// </summary>
        bool? AllowNewRowOnDownArrow { get; set; }

        bool ReadOnly { get; set; }

        bool DisableContextMenus { get; set; }

        bool ShowBorder { get; set; }

        bool ShowRecordIndicator { get; set; }

        bool AllowFocusedCellSelection { get; set; }

        string ContextMenuUri { get; set; }

        Type GridBuilderType { get; set; }

        XtraGridBindingManager BindingManager { get; set; }

        bool PreventTabbingAwayFromGrid { get; set; }

        bool DisableExportMenu { get; set; }

        IList<string> DynamicUpdateableColumns { get; set; }

        ISequoiaEntityGridColumnOptions AddColumn(string columnTitle, string propertyName, int width);

        void CreateColumn(SequoiaEntityGridColumnOptions columnSettings);

        void ReadUserSettings();

        void SaveUserSettings();

        void ConfigureGridView();

        void SetUnboundColumnData(object rowData, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs args);

        void SetExportMenu(DevExpress.XtraGrid.Menu.GridViewMenu gridViewMenu, Type type);
    }
}
