/*
 * Declares a fluent builder for one grid column. Every option returns
 * ISequoiaEntityGridColumnOptions, so settings chain one after another, and CreateColumn ends the
 * chain. The options cover visibility, position, read-only state, repositories, unbound
 * converters, masks, filtering, sorting, summaries, spin editors, buttons, tab stops, pinning,
 * alignment and lookup or combo box editors. The chain starts from
 * ISequoiaEntityGridViewAdapter.AddColumn.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraGrid.Columns;

    public interface ISequoiaEntityGridColumnOptions
    {
        ISequoiaEntityGridColumnOptions DefaultVisible(bool defaultVisible = true);

        ISequoiaEntityGridColumnOptions DefaultPosition(int defaultPostitionIndex);

        ISequoiaEntityGridColumnOptions ReadOnly(bool readOnly = true);

        ISequoiaEntityGridColumnOptions Repository(ISequoiaEntityGetRepository repositoryHandler);

        ISequoiaEntityGridColumnOptions UnboundConverter(IGridDataConverter converter);

        ISequoiaEntityGridColumnOptions UnboundConverter(IGridDataConverter converter, UnboundColumnType columnType);

        ISequoiaEntityGridColumnOptions UnboundImageConverter(IGridDataConverter converter);

        /// <summary>
        /// The mask string is read according to maskType, for example as a regular expression when
        /// maskType is RegEx.
        /// </summary>
        ISequoiaEntityGridColumnOptions Mask(CYRETIXMaskType maskType, string mask);

        ISequoiaEntityGridColumnOptions AllowFilter(bool allowFilter);

        ISequoiaEntityGridColumnOptions Summary(SummaryItemType summaryType);

        ISequoiaEntityGridColumnOptions NumericDisplayFormat(string numericDisplayFormat);

        ISequoiaEntityGridColumnOptions Summary(SummaryItemType summaryType, string displayFormat);

        ISequoiaEntityGridColumnOptions SpinEdit();

        /// <summary>
        /// The arguments set whether fractions are allowed, the step and the bounds. For example,
        /// allowFloat false, increment 1, minValue 0 and maxValue 99 give a whole-number editor
        /// that steps by one from 0 to 99.
        /// </summary>
        ISequoiaEntityGridColumnOptions SpinEdit(bool allowFloat, decimal increment, decimal minValue, decimal maxValue);

        ISequoiaEntityGridColumnOptions Button(ICommand command, System.Drawing.Image image);

        ISequoiaEntityGridColumnOptions TabStop(bool tabStop);

        ISequoiaEntityGridColumnOptions AllowSort(bool allowSort);

        /// <summary>
        /// FixedPosition.None leaves the column unpinned.
        /// </summary>
        ISequoiaEntityGridColumnOptions LockColumn(FixedPosition fixedPosition);

        ISequoiaEntityGridColumnOptions SetLookupEditColumnSettings(IGridLookupEditColumnSettings lookupEditColumnSettings);

        ISequoiaEntityGridColumnOptions SetDynamicRefreshForEditorControl(bool enableDynamicRefresh);

        ISequoiaEntityGridViewAdapter CreateColumn(); // returns the adapter, so the next column chains on (the customs warehousing grid builders)

        ISequoiaEntityGridColumnOptions PreventColumnRemoval(bool fixColumn);

        ISequoiaEntityGridColumnOptions SetHorizontalAlignment(HorzAlignment alignment);

        ISequoiaEntityGridColumnOptions SetCaptionAlignment(HorzAlignment alignment);

        ISequoiaEntityGridColumnOptions ComboBox(ComboBoxColumnSettings comboBoxColumnSettings);
    }
}
