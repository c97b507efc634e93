/*
 * Builds the grid in which worksheet rows are picked for a declaration import, with each column
 * bound by member name to a CdsWorksheetRowSelectionViewObject property. ConfigureColumns defines
 * the columns with caption, width, default position, edit mask and read-only state.
 * ConfigureGridSettings makes the grid itself editable, single-select and sortable. The event
 * aggregator taken by the constructor is handed only to the Use column's CheckEditRepository,
 * which is typed on UseWorksheetRowEvent. Eight columns can be edited: Use, Quantity, UnitPrice,
 * TotalValue, StatisticalValue, NetMass, GrossMass and DispatchCountry.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetRowSelection;
using CYRETIX.Sequoia.Client.CdsWorksheet.Events;
using CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders.Repository;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders
{
    public class WorksheetRowDeclarationItemImportGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Private member assignment

        /// <summary>
        /// Kept only so that ConfigureColumns can pass it to the Use column's check-box repository.
        /// </summary>
        private readonly IEventAggregator m_EventAggregator;

        #endregion

        public WorksheetRowDeclarationItemImportGridBuilder(IEventAggregator eventAggregator)
        {
            m_EventAggregator = eventAggregator;
        }

        #region Overriden members

        /// <summary>
        /// Positions run upward from 100, so a new column needs a DefaultPosition value between its
        /// neighbours' values to land between them.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The Use column holds the selection check box. It is pinned to the left with the Line
            // column and does not sort.
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderUseColumnCaption
                , CYRETIX.Common.Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.UseRow)
                , 60)
                .DefaultPosition(100)
                .LockColumn(FixedPosition.Left)
                .Repository(new CheckEditRepository<UseWorksheetRowEvent>(m_EventAggregator))
                .AllowSort(false)
                .CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderLineColumnCaption
                , CYRETIX.Common.Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.LineNumber)
                , 60)
                .DefaultPosition(300)
                .ReadOnly()
                .LockColumn(FixedPosition.Left)
                .CreateColumn();
            // GetMemberName takes the field name from the lambda, so renaming the view-object
            // property changes the binding with it instead of leaving a stale string.
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderOrderNumberColumnCaption
                    , CYRETIX.Common.Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.OrderNumber)
                , 100)
                .DefaultPosition(500)
                .ReadOnly()
                .CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderProductCodeColumnCaption
                    , CYRETIX.Common.Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.ProductCode)
                , 120)
                .DefaultPosition(600)
                .ReadOnly()
                .CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderSkuColumnCaption
                    , CYRETIX.Common.Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.Sku)
                , 120)
                .DefaultPosition(700)
                .ReadOnly()
                .CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderSerialNumberColumnCaption
                    , CYRETIX.Common.Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.SerialNumber)
                , 335)
                .DefaultPosition(820)
                .ReadOnly()
                .CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderPurchaseOrderColumnCaption
                    , CYRETIX.Common.Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.PurchaseOrder)
                , 335)
                .DefaultPosition(850)
                .ReadOnly()
                .CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderInvoiceColumnCaption
                    , CYRETIX.Common.Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.InvoiceNumber)
                , 335)
                .DefaultPosition(870)
                .ReadOnly()
                .CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderGoodsDescriptionColumnCaption
                    , CYRETIX.Common.Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.GoodsDescription)
                , 200)
                .DefaultPosition(880)
                .ReadOnly()
                .CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderOriginCountryColumnCaption
                    , CYRETIX.Common.Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.OriginCountry)
                , 40)
                .DefaultPosition(1000)
                .ReadOnly()
                .CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderPreferentialOriginCountryColumnCaption
                    , CYRETIX.Common.Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.CountryPreferentialOrigin)
                , 40)
                .DefaultPosition(1100)
                .ReadOnly()
                .CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderPreferenceCodeColumnCaption
                    , CYRETIX.Common.Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.Preference)
                , 60)
                .DefaultPosition(1200)
                .ReadOnly()
                .CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderQuotaNumberColumnCaption
                    , CYRETIX.Common.Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.Quota)
                , 120)
                .DefaultPosition(1500)
                .ReadOnly()
                .CreateColumn();
            // Each alternative gives up one integer digit for each decimal digit, so at most 16
            // digits may be entered with at most six decimals. For example, 1234567890.123456
            // (10+6) matches the last alternative, but 12345678901.123456 (11+6) matches none.
            // There is no sign, so negative values cannot be typed, and an empty string matches
            // the first alternative.
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderQuantityColumnCaption
                    , CYRETIX.Common.Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.Quantity)
                , 70)
                .DefaultPosition(1600)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$|^[0-9]{0,13}\\.[0-9]{3}$|^[0-9]{0,12}\\.[0-9]{4}$|^[0-9]{0,11}\\.[0-9]{5}$|^[0-9]{0,10}\\.[0-9]{6}$")
                .CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderCurrencyColumnCaption
                    , CYRETIX.Common.Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.Currency)
                , 70)
                .DefaultPosition(1700)
                .ReadOnly()
                .CreateColumn();
            // This mask allows at most two decimals within the 16 digits, and F2 then shows a
            // value such as 3.5 as "3.50".
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderUnitPriceColumnCaption
                    , CYRETIX.Common.Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.UnitPrice)
                , 70)
                .DefaultPosition(1800)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$")
                .NumericDisplayFormat("F2")
                .CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderTotalValueColumnCaption
                    , CYRETIX.Common.Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.TotalValue)
                , 70)
                .DefaultPosition(1900)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$")
                .NumericDisplayFormat("F2")
                .CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderStatisticalValueColumnCaption
                    , CYRETIX.Common.Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.StatisticalValue)
                , 70)
                .DefaultPosition(2000)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$")
                .NumericDisplayFormat("F2")
                .CreateColumn();
            // NetMass uses the same six-decimal mask as Quantity and has no display format, so it
            // shows as entered.
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderNetMassColumnCaption
                    , CYRETIX.Common.Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.NetMass)
                , 120)
                .DefaultPosition(2100)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$|^[0-9]{0,13}\\.[0-9]{3}$|^[0-9]{0,12}\\.[0-9]{4}$|^[0-9]{0,11}\\.[0-9]{5}$|^[0-9]{0,10}\\.[0-9]{6}$")
                .CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderGrossMassColumnCaption
                    , CYRETIX.Common.Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.GrossMass)
                , 120)
                .DefaultPosition(2200)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$|^[0-9]{0,13}\\.[0-9]{3}$|^[0-9]{0,12}\\.[0-9]{4}$|^[0-9]{0,11}\\.[0-9]{5}$|^[0-9]{0,10}\\.[0-9]{6}$")
                .CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderValuationMethodColumnCaption
                    , CYRETIX.Common.Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.ValuationMethod)
                , 70)
                .DefaultPosition(2300)
                .ReadOnly()
                .CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderValuationIndicatorsColumnCaption
                    , CYRETIX.Common.Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.ValuationIndicators)
                , 70)
                .DefaultPosition(2400)
                .ReadOnly()
                .CreateColumn();
            // Unlike the other country columns, DispatchCountry has no ReadOnly call, so it can be
            // edited.
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderDispatchCountryColumnCaption
                    , CYRETIX.Common.Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.DispatchCountry)
                , 70)
                .DefaultPosition(2500)
                .CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderDestinationCountryColumnCaption
                    , CYRETIX.Common.Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.DestinationCountry)
                , 70)
                .DefaultPosition(2200)
                .ReadOnly()
                .CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderNatureOfTransactionColumnCaption
                    , CYRETIX.Common.Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.NatureOfTransaction)
                , 70)
                .DefaultPosition(2300)
                .ReadOnly()
                .CreateColumn();
        }

        /// <summary>
        /// Sets grid-wide behaviour that applies on top of each column's own settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            // The grid must be editable for the Use check box and the other unlocked columns to
            // accept input, while the ReadOnly columns stay locked one by one.
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.ContextMenuUri = "contextMenu://worksheetListContextMenu";
            // Sorting is on for the grid, but the Use column turns it off for itself with
            // AllowSort(false).
            GridViewAdapter.AllowSort = true;
        }

        #endregion
    }
}
