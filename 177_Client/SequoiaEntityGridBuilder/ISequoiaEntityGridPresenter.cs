/*
 * Declares the presenter for an entity grid in two layers. The non-generic interface covers the
 * WinForms control, the commands, the data source, busy and read-only flags, building from a
 * builder or a builder URI, context menus, update batching and export. The generic interface adds
 * typed access to its IGridView and selected rows, plus handlers for double click, down arrow,
 * delete, key press and question mark.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using CYRETIX.Sequoia.Client.Interface.Adapters;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    using DevExpress.XtraEditors;

    public interface ISequoiaEntityGridPresenter
    {
        Control View { get; }

        ICommand SelectedItemChangedCommand { get; }

        ICommand DoubleClickCommand { get; set; }

        ICommand DownArrowCommand { get; set; }

        ICommand DeleteButtonCommand { get; set; }

        ICommand HandleKeyPressCommand { get; set; }

        ICommand HandleQuestionMarkPressedCommand { get; set; }

        IBindingList DataSource { get; set; }

        bool IsBusy { get; set; }

        bool ReadOnly { get; set; }

        void BuildGrid(string gridBuilderUri);

        void BuildGrid(ISequoiaEntityGridBuilder gridBuilder);

        void HostClosed();

        /// <summary>
        /// A parent menu item is registered under itemUri, and a child item gives that URI as
        /// parentUri so that it appears under the parent.
        /// </summary>
        void AddParentContextMenuItem(string caption, Image icon, string itemUri, float displayOrder);

        void AddChildContextMenuItem(string caption, Image icon, float displayOrder, ICommand command, string parentUri);

        void AddContextMenuItem(string caption, Image icon, float displayOrder, ICommand command);

        void SetColumnReadOnly(string columnFieldName, bool readOnly);

        void BeginDataUpdate();

        void EndDataUpdate();

        void ShowColumnsUnsorted();

        void ExportTo(string caption, string defaultFileName, string fileExtension);
    }

    /// <summary>
    /// The generic View hides the non-generic View of type Control, so code holding the generic
    /// interface gets the IGridView.
    /// </summary>
    public interface ISequoiaEntityGridPresenter<TEntity> : ISequoiaEntityGridPresenter
    {
        IGridView<TEntity> View { get; }

        List<TEntity> SelectedRows { get; }

        List<object> SelectedChildRows { get; }

        bool Enabled { get; set; }

        Predicate<object> MakeReadOnlyRow { get; set; }

        void ConfigureGridMenu(string contextMenuUri, IMenuAdapter menu);

        void HandleDoubleClick();

        void HandleDownArrow();

        void HandleDeleteButton();

        void HandleQuestionMarkPressed(GridQuestionMarkArgs args);

        void ExpandRow(int dataSourceIndex);

        void Validate();

        void CollapseRow(int dataSourceIndex);

        void MoveFirst();

        void MakeFirstColumnVisible();

        void HandleKeyPress(KeyPressEventArgs keyPressEventArgs);

        void SetFocusFirstColumn(int dataRowIndex);

        void SetFocusFirstColumnChildRow(int parentRowIndex, int childRowIndex);

        /// <summary>
        /// Pairs a field name with a test of the row object, the same shape as the entries in
        /// IGridView.DynamicCellLockDelegates.
        /// </summary>
        void RegisterDynamicCellLockDelegate(string fieldName, System.Func<object, bool> dataRowComparisonDelegate);
    }
}
