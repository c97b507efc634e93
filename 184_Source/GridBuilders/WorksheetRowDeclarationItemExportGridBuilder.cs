/*
 * Defines the columns and grid-wide settings for a grid that lists worksheet row selection view
 * objects, one row per worksheet line with its order, product, value, mass and country data. Every
 * column is added through the same fluent chain on GridViewAdapter: caption, bound property name,
 * a numeric size argument, then options, ending with CreateColumn. The event aggregator passed to
 * the constructor is used only by the check-box repository on the first column, which is typed by
 * UseWorksheetRowEvent. The grid itself is left editable, but most columns are marked read-only,
 * so the user can change only a few fields.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using Microsoft.Practices.Composite.Events;

using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders.Repository;
using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;


namespace CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders
{
    /// <summary>
    /// Only the two configuration hooks are overridden here; the remaining grid behaviour comes
    /// from SequoiaEntityGridBuilderBase.
    /// </summary>
    public class WorksheetRowDeclarationItemExportGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Read in only one place, when building the check-edit repository for the use column.
        /// </summary>
        private readonly IEventAggregator m_EventAggregator;

        public WorksheetRowDeclarationItemExportGridBuilder(
            IEventAggregator eventAggregator)
        {
            m_EventAggregator = eventAggregator;
        }

        /// <summary>
        /// Each column binds to the property name returned by GetMemberName for a lambda, so a
        /// renamed view-object property fails to compile instead of leaving a column unbound.
        /// DefaultPosition values rise in steps of 100, from 100 to 2100, which leaves room to slot
        /// a new column between two existing ones.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The use column is the only column with its own repository, and the only one that
            // turns sorting off, even though the grid allows sorting. It is locked left with the
            // next two columns, so these three stay in view when the grid scrolls sideways.
            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderUseColumnCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.UseRow),
                                      60).DefaultPosition(100).LockColumn(FixedPosition.Left).
                Repository(new CheckEditRepository<Events.UseWorksheetRowEvent>(m_EventAggregator)).
                AllowSort(false).
                CreateColumn();

            // Line number and worksheet reference are read-only and locked left, so every row
            // stays identifiable next to its check box.
            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderLineColumnCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.LineNumber),
                                      60).DefaultPosition(200).ReadOnly(true)
                                      .LockColumn(FixedPosition.Left)
                                      .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderWorksheetReferenceColumnCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.WorksheetReference),
                                      100).DefaultPosition(300).ReadOnly(true)
                                      .LockColumn(FixedPosition.Left)
                                      .CreateColumn();

            // From here on, columns are not locked; most are marked read-only and only display the
            // data.
            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderOrderNumberColumnCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.OrderNumber),
                                      100).DefaultPosition(400).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderProductCodeColumnCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.ProductCode),
                                      120).DefaultPosition(500).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderSkuColumnCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.Sku),
                                      120).DefaultPosition(600).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderSerialNumberColumnCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.SerialNumber),
                                      335).DefaultPosition(700).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderPurchaseOrderColumnCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.PurchaseOrder),
                                      335).DefaultPosition(800).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderInvoiceColumnCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.InvoiceNumber),
                                      335).DefaultPosition(900).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderGoodsDescriptionColumnCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.GoodsDescription),
                                      200).DefaultPosition(1000).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderCusCodeColumnCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.CusCode),
                                      100).DefaultPosition(1100).ReadOnly(true).CreateColumn();

            // Quantity accepts up to 16 digits in total, with up to six after the point. For
            // example, 1234.567 matches the three-decimal branch because 4 ≤ 13 integer digits,
            // while 1.2345678 fails every branch. The integer part may be empty, so ".5" is
            // accepted, and the empty string matches the first branch. No branch allows a minus
            // sign.
            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderQuantityColumnCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.Quantity),
                                      70).DefaultPosition(1200).Mask(CYRETIXMaskType.Numeric, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$|^[0-9]{0,13}\\.[0-9]{3}$|^[0-9]{0,12}\\.[0-9]{4}$|^[0-9]{0,11}\\.[0-9]{5}$|^[0-9]{0,10}\\.[0-9]{6}$").CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderCurrencyColumnCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.Currency),
                                      70).DefaultPosition(1300).ReadOnly(true).CreateColumn();

            // Unit price allows at most two decimals, so 12.345 is rejected while 12.34 is
            // accepted. The "F2" display format then shows a stored 5 as 5.00.
            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderUnitPriceColumnCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.UnitPrice),
                                      70).DefaultPosition(1400).Mask(CYRETIXMaskType.Numeric, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$").NumericDisplayFormat("F2").CreateColumn();

            // Uses the same two-decimal mask and F2 display as unit price.
            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderTotalValueColumnCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.TotalValue),
                                      70).DefaultPosition(1500).Mask(CYRETIXMaskType.Numeric, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$").NumericDisplayFormat("F2").CreateColumn();

            // Uses the same two-decimal mask and F2 display as unit price and total value.
            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderStatisticalValueColumnCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.StatisticalValue),
                                      70).DefaultPosition(1600).Mask(CYRETIXMaskType.Numeric, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$").NumericDisplayFormat("F2").CreateColumn();

            // Uses the same six-decimal, 16-digit mask as quantity, with no fixed display format.
            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderNetMassColumnCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.NetMass),
                                      120).DefaultPosition(1700).Mask(CYRETIXMaskType.Numeric, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$|^[0-9]{0,13}\\.[0-9]{3}$|^[0-9]{0,12}\\.[0-9]{4}$|^[0-9]{0,11}\\.[0-9]{5}$|^[0-9]{0,10}\\.[0-9]{6}$").CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderGrossMassColumnCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.GrossMass),
                                      120).DefaultPosition(1800).Mask(CYRETIXMaskType.Numeric, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$|^[0-9]{0,13}\\.[0-9]{3}$|^[0-9]{0,12}\\.[0-9]{4}$|^[0-9]{0,11}\\.[0-9]{5}$|^[0-9]{0,10}\\.[0-9]{6}$").CreateColumn();

            // Dispatch country has no ReadOnly(true), so it stays editable. Destination country
            // and nature of transaction are both locked.
            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderDispatchCountryColumnCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.DispatchCountry),
                                      70).DefaultPosition(1900).CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderDestinationCountryColumnCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.DestinationCountry),
                                      70).DefaultPosition(2000).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderNatureOfTransactionColumnCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.NatureOfTransaction),
                                      70).DefaultPosition(2100).ReadOnly(true).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Only one row can be selected at a time.
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            // Grid-level editing must stay on, or the use check box and the unlocked numeric and
            // dispatch country columns could not take input.
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowBestFitOptions = false;
            // Right-clicking the grid opens the context menu registered under this URI.
            GridViewAdapter.ContextMenuUri = "contextMenu://worksheetListContextMenu";
            // Sorting is enabled for the grid as a whole, but the use column turns it off for
            // itself.
            GridViewAdapter.AllowSort = true;
        }
    }
}
