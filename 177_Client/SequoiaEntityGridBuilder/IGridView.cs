/*
 * Declares a disposable grid view over TEntity rows that its ISequoiaEntityGridPresenter drives.
 * The presenter builds it from a grid builder, sets its data source, reads the selected parent and
 * child rows, locks columns, moves focus and exports. DynamicCellLockDelegates maps a field name
 * to a test of the row object.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    using System;
    using System.Collections.Generic;

    using DevExpress.XtraGrid.Columns;

    public interface IGridView<TEntity> : IDisposable
    {
        ISequoiaEntityGridPresenter<TEntity> Presenter { get; set; }

        List<TEntity> SelectedRows { get; }

        List<object> SelectedChildRows { get; }

        object DataSource { get; set; }

        bool IsBusy { get; set; }

        bool Enabled { get; set; }

        Dictionary<string, Func<object, bool>> DynamicCellLockDelegates { get; }

        void BuildGrid(ISequoiaEntityGridBuilder gridBuilder);

        void SetColumnReadOnly(string columnFieldName, bool readOnly);

        void ExpandRow(int dataSourceIndex);

        void CollapseRow(int dataSourceIndex);

        void Validate();

        /// <summary>
        /// BeginDataUpdate and EndDataUpdate are declared as a pair that brackets a batch of data
        /// changes.
        /// </summary>
        void BeginDataUpdate();

        void EndDataUpdate();

        void MoveFirst();

        void MakeFirstColumnVisible();

        void SetFocusFirstColumn(int dataRowIndex);

        void SetFocusFirstColumnChildRow(int parentRowIndex, int childRowIndex);

        void RemoveSortIndex();

        GridColumnCollection Columns { get; }

        void PerformExport(string fileExtension, string fileName);

        IAsyncResult BeginInvoke(Delegate method); // the control's own, that the CTC client module calls (written for the build)
    }
}
