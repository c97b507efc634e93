/*
 * Sets up an editable selection grid over CdsWorksheetRowSelectionViewObject rows. Each column is
 * bound to a view-object member through Utilities.GetMemberName, and each carries a caption, a
 * width, a default position and optional lock, mask, editor or read-only flags. The base class
 * SequoiaEntityGridBuilderBase calls the ConfigureColumns and ConfigureGridSettings overrides;
 * nothing in this class calls them itself. The only shared state is the event aggregator received
 * by the constructor, which goes only to the check-box editor of the Use column.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CdsWorksheet.Events;
using CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders.Repository;
using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders
{
    /// <summary>
    /// Most columns are read-only, so the user mainly ticks rows and adjusts the quantity, value,
    /// mass and dispatch-country fields.
    /// </summary>
    public class WorksheetRowStockItemGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Constants

        /// <summary>
        /// These values are passed to DefaultPosition, one per column below, and set each column's
        /// default place in the grid.
        /// </summary>
        private const int UseColumnPosition = 100;
        private const int DeclarationLinkColumnPosition = 180;
        private const int LineColumnPosition = 300;
        private const int WorksheetReferenceColumnPosition = 450;
        private const int OrderNumberColumnPosition = 500;
        private const int ProductCodeColumnPosition = 600;
        private const int SKUColumnPosition = 700;
        private const int SerialNumberColumnPosition = 820;
        private const int PurchaseOrderColumnPosition = 850;
        private const int InvoiceColumnPosition = 870;
        private const int GoodsDescriptionColumnPosition = 880;
        private const int OriginCountryColumnPosition = 1000;
        private const int PreferentialCountryColumnPosition = 1100;
        private const int PreferenceColumnPosition = 1200;
        private const int QuotaColumnPosition = 1500;
        private const int QuantityColumnPosition = 1600;
        private const int CurrencyColumnPosition = 1700;
        private const int UnitPriceColumnPosition = 1800;
        private const int TotalValueColumnPosition = 1900;
        private const int StatisticalValueColumnPosition = 2000;
        private const int NetMassColumnPosition = 2100;
        private const int GrossMassColumnPosition = 2200;
        private const int ValuationMethodColumnPosition = 2300;
        private const int ValuationIndicatorsColumnPosition = 2400;
        private const int DispatchCountryColumnPosition = 2500;
        private const int DestinationCountryColumnPosition = 2200;
        private const int NatureOfTransactionColumnPosition = 2300;

        /// <summary>
        /// This one width is shared by three text columns: serial number, purchase order and
        /// invoice. Changing it widens or narrows all three together.
        /// </summary>
        private const int SerialNumberColumnWidth = 335;

        /// <summary>
        /// This pattern allows at most 16 digits in total, with up to six of them after a single
        /// dot. For example, "1234.56" matches the third alternative: four digits, which is within
        /// 14, followed by two decimals. "1.1234567" matches none, because it has seven decimals.
        /// The empty string and ".5" both match, because every leading digit count starts at zero.
        /// </summary>
        private const string QuantityMaskFormat = "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$|^[0-9]{0,13}\\.[0-9]{3}$|^[0-9]{0,12}\\.[0-9]{4}$|^[0-9]{0,11}\\.[0-9]{5}$|^[0-9]{0,10}\\.[0-9]{6}$";
        /// <summary>
        /// This pattern works the same way but allows at most two decimals. "99.99" matches and
        /// "9.999" is rejected, so unit price, total value and statistical value can't be typed
        /// with finer precision than their F2 display.
        /// </summary>
        private const string PriceMaskFormat = "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$";
        /// <summary>
        /// This pattern is identical to the quantity mask, so net and gross mass accept the same
        /// 16-digit, six-decimal input.
        /// </summary>
        private const string MassMaskFormat = "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$|^[0-9]{0,13}\\.[0-9]{3}$|^[0-9]{0,12}\\.[0-9]{4}$|^[0-9]{0,11}\\.[0-9]{5}$|^[0-9]{0,10}\\.[0-9]{6}$";

        /// <summary>
        /// The grid settings assign this address as the grid's context menu.
        /// </summary>
        private const string DefaultContextMenuUri = "contextMenu://worksheetListContextMenu";

        #endregion

        #region Fields

        /// <summary>
        /// Held only so that ConfigureColumns can pass it to the Use column's check editor.
        /// </summary>
        private readonly IEventAggregator m_EventAggregator;

        #endregion

        #region Constructors

        /// <summary>
        /// No null check is made here. The aggregator is stored as given and used later when the
        /// columns are configured.
        /// </summary>
        public WorksheetRowStockItemGridBuilder(IEventAggregator eventAggregator)
        {
            m_EventAggregator = eventAggregator;
        }

        #endregion

            #region SequoiaEntityGridBuilderBase

        /// <summary>
        /// Each chain ends in CreateColumn, which commits the settings gathered before it. A
        /// setting placed after CreateColumn in a chain would not be part of that call.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // This is the only column given a custom editor: a check box typed with
            // UseWorksheetRowEvent and handed the stored aggregator. Sorting is turned off for
            // this column alone, although the grid itself allows sorting.
            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderUseColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.UseRow), 60)
                            .DefaultPosition(UseColumnPosition)
                            .LockColumn(FixedPosition.Left)
                            .Repository(new CheckEditRepository<UseWorksheetRowEvent>(m_EventAggregator))
                            .AllowSort(false)
                            .CreateColumn();


            // The field name is not a member of the view object, so the column is unbound. Its
            // cell content is an image supplied by LinkedToDeclarationIconGridDataConverter. The
            // column has an empty caption and a 20-pixel width, and filtering is off, which suits
            // a column with no bound values.
            GridViewAdapter.AddColumn(string.Empty, "UnboundDeclarationLinkColumn", 20)
                            .DefaultPosition(DeclarationLinkColumnPosition)
                            .LockColumn(FixedPosition.Left)
                            .UnboundImageConverter(new LinkedToDeclarationIconGridDataConverter())
                            .AllowFilter(false)
                            .CreateColumn();

            // This column and the worksheet reference column are read-only and locked left.
            // Together with the Use and link columns, these four stay fixed at the left edge while
            // the other columns scroll.
            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderLineColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.LineNumber), 60)
                            .DefaultPosition(LineColumnPosition)
                            .ReadOnly(true)
                            .LockColumn(FixedPosition.Left)
                            .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderWorksheetReferenceColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.WorksheetReference), 100)
                            .DefaultPosition(WorksheetReferenceColumnPosition)
                            .ReadOnly(true)
                            .LockColumn(FixedPosition.Left)
                            .CreateColumn();

            // From here on, the columns are not locked, so they scroll horizontally.
            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderOrderNumberColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.OrderNumber), 100)
                            .DefaultPosition(OrderNumberColumnPosition)
                            .ReadOnly(true)
                            .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderProductCodeColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.ProductCode), 120)
                            .DefaultPosition(ProductCodeColumnPosition)
                            .ReadOnly(true)
                            .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderSkuColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.Sku), 120)
                            .DefaultPosition(SKUColumnPosition)
                            .ReadOnly(true)
                            .CreateColumn();

            // The serial number uses the shared 335 width instead of a literal, as do the two
            // columns that follow.
            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderSerialNumberColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.SerialNumber), SerialNumberColumnWidth)
                            .DefaultPosition(SerialNumberColumnPosition)
                            .ReadOnly(true)
                            .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderPurchaseOrderColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.PurchaseOrder), SerialNumberColumnWidth)
                            .DefaultPosition(PurchaseOrderColumnPosition)
                            .ReadOnly(true)
                            .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderInvoiceColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.InvoiceNumber), SerialNumberColumnWidth)
                            .DefaultPosition(InvoiceColumnPosition)
                            .ReadOnly(true)
                            .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderGoodsDescriptionColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.GoodsDescription), 200)
                            .DefaultPosition(GoodsDescriptionColumnPosition)
                            .ReadOnly(true)
                            .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderOriginCountryColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.OriginCountry), 40)
                            .DefaultPosition(OriginCountryColumnPosition)
                            .ReadOnly(true)
                            .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderPreferentialOriginCountryColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.CountryPreferentialOrigin), 40)
                            .DefaultPosition(PreferentialCountryColumnPosition)
                            .ReadOnly(true)
                            .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderPreferenceCodeColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.Preference), 60)
                            .DefaultPosition(PreferenceColumnPosition)
                            .ReadOnly(true)
                            .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderQuotaNumberColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.Quota), 120)
                            .DefaultPosition(QuotaColumnPosition)
                            .ReadOnly(true)
                            .CreateColumn();

            // Quantity has no ReadOnly(true) and takes the quantity regex mask, so typed input is
            // limited to the digit and decimal pattern described at that constant.
            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderQuantityColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.Quantity), 70)
                            .DefaultPosition(QuantityColumnPosition)
                            .Mask(CYRETIXMaskType.RegEx, QuantityMaskFormat)
                            .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderCurrencyColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.Currency), 70)
                            .DefaultPosition(CurrencyColumnPosition)
                            .ReadOnly(true)
                            .CreateColumn();

            // Unit price, total value and statistical value share the price mask and the "F2"
            // display format. For example, an entered 12.5 is displayed as 12.50, while input is
            // still limited to two decimals.
            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderUnitPriceColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.UnitPrice), 70)
                            .DefaultPosition(UnitPriceColumnPosition)
                            .Mask(CYRETIXMaskType.RegEx, PriceMaskFormat)
                            .NumericDisplayFormat("F2")
                            .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderTotalValueColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.TotalValue), 70)
                            .DefaultPosition(TotalValueColumnPosition)
                            .Mask(CYRETIXMaskType.RegEx, PriceMaskFormat)
                            .NumericDisplayFormat("F2")
                            .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderStatisticalValueColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.StatisticalValue), 70)
                            .DefaultPosition(StatisticalValueColumnPosition)
                            .Mask(CYRETIXMaskType.RegEx, PriceMaskFormat)
                            .NumericDisplayFormat("F2")
                            .CreateColumn();

            // Net and gross mass are editable, use the six-decimal mass mask and have no display
            // format set.
            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderNetMassColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.NetMass), 120)
                            .DefaultPosition(NetMassColumnPosition)
                            .Mask(CYRETIXMaskType.RegEx, MassMaskFormat)
                            .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderGrossMassColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.GrossMass), 120)
                            .DefaultPosition(GrossMassColumnPosition)
                            .Mask(CYRETIXMaskType.RegEx, MassMaskFormat)
                            .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderValuationMethodColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.ValuationMethod), 70)
                            .DefaultPosition(ValuationMethodColumnPosition)
                            .ReadOnly(true)
                            .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderValuationIndicatorsColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.ValuationIndicators), 70)
                            .DefaultPosition(ValuationIndicatorsColumnPosition)
                            .ReadOnly(true)
                            .CreateColumn();


            // Dispatch country is editable but has no mask, unlike the other editable columns
            // apart from Use.
            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderDispatchCountryColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.DispatchCountry), 70)
                            .DefaultPosition(DispatchCountryColumnPosition)
                            .CreateColumn();

            // Destination country and nature of transaction are both read-only.
            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderDestinationCountryColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.DestinationCountry), 70)
                            .DefaultPosition(DestinationCountryColumnPosition)
                             .ReadOnly(true)
                            .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetRowDeclarationImportGridBuilderNatureOfTransactionColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelection.CdsWorksheetRowSelectionViewObject>(x => x.NatureOfTransaction), 70)
                            .DefaultPosition(NatureOfTransactionColumnPosition)
                            .ReadOnly(true)
                            .CreateColumn();
        }

        /// <summary>
        /// These grid-wide flags work together with the per-column settings above.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Multiple rows can be selected at once, so several worksheet rows can be chosen
            // together.
            GridViewAdapter.AllowMultipleRowSelect = true;

            GridViewAdapter.ShowBorder = false;

            // The grid as a whole must stay editable. Otherwise the Use check box and the masked
            // columns that lack ReadOnly(true) could not be edited.
            GridViewAdapter.ReadOnly = false;

            GridViewAdapter.AllowBestFitOptions = false;

            // The shared context-menu address constant is wired to the grid here.
            GridViewAdapter.ContextMenuUri = DefaultContextMenuUri;

            // Sorting is allowed grid-wide, but the Use column opted out of sorting when it was
            // created.
            GridViewAdapter.AllowSort = true;
        }

        #endregion
    }
}
