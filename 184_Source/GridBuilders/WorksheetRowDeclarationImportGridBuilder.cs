/*
 * Builds the grid in which worksheet rows are chosen for declaration import. Two check-box columns
 * are editable and take their editors from CheckEditRepository, each built with the event
 * aggregator passed to the constructor. An unbound icon column and a block of read-only
 * descriptive columns follow, with the first six columns pinned on the left. Masked numeric
 * columns for quantity, values and masses come later. The grid settings allow multiple selection,
 * sorting and a context menu.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetRowSelection;
using CYRETIX.Sequoia.Client.CdsWorksheet.Events;
using CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders.Repository;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders
{
	public class WorksheetRowDeclarationImportGridBuilder : SequoiaEntityGridBuilderBase
	{
		/// <summary>
		/// Set once in the constructor and handed to both check-box repositories when
		/// ConfigureColumns runs; it is not checked for null.
		/// </summary>
		private readonly IEventAggregator m_EventAggregator;

		public WorksheetRowDeclarationImportGridBuilder(IEventAggregator eventAggregator)
		{
			m_EventAggregator = eventAggregator;
		}
		protected override void ConfigureColumns()
		{
            // UseRow and KeepSeparate are the two columns whose editors are tied to the
            // aggregator, each with its own event type, UseWorksheetRowEvent or KeepSeperateEvent;
            // sorting is turned off on both even though the grid allows it.
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderUseColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.UseRow), 60)
                .DefaultPosition(100).LockColumn(FixedPosition.Left).Repository(new CheckEditRepository<UseWorksheetRowEvent>(m_EventAggregator)).AllowSort(false).CreateColumn();
		    // The column name is a literal rather than a view-object member, so the column has no
		    // bound data; its empty caption and 20-pixel width leave room only for the icon that
		    // LinkedToDeclarationIconGridDataConverter supplies, and filtering is off.
		    GridViewAdapter.AddColumn(string.Empty, "UnboundDeclarationLinkColumn", 20).DefaultPosition(180).LockColumn(FixedPosition.Left).UnboundImageConverter(new LinkedToDeclarationIconGridDataConverter()).AllowFilter(false).CreateColumn();
		    GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderKeepSeparateColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.KeepSeparate), 100).DefaultPosition(200).LockColumn(FixedPosition.Left).Repository(new CheckEditRepository<KeepSeperateEvent>(m_EventAggregator)).AllowSort(false)
                .CreateColumn();
            // Line, item and worksheet reference are the last left-pinned columns; from order
            // number on, columns scroll normally.
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderLineColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.LineNumber), 60).DefaultPosition(300).ReadOnly(true).LockColumn(FixedPosition.Left).CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderItemColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.ItemNumber), 60).DefaultPosition(400).ReadOnly(true).LockColumn(FixedPosition.Left).CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderWorksheetReferenceColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.WorksheetReference), 100).DefaultPosition(450).ReadOnly(true).LockColumn(FixedPosition.Left).CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderOrderNumberColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.OrderNumber), 100).DefaultPosition(500).ReadOnly(true)
                .CreateColumn();
            // Product code, SKU, serial number, purchase order, invoice and goods description are
            // display-only, with the widest widths going to serial number, purchase order and
            // invoice.
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderProductCodeColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.ProductCode), 120).DefaultPosition(600).ReadOnly(true).CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderSkuColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.Sku), 120).DefaultPosition(700).ReadOnly(true).CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderSerialNumberColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.SerialNumber), 335).DefaultPosition(820).ReadOnly(true).CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderPurchaseOrderColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.PurchaseOrder), 335).DefaultPosition(850).ReadOnly(true).CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderInvoiceColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.InvoiceNumber), 335).DefaultPosition(870).ReadOnly(true).CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderGoodsDescriptionColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.GoodsDescription), 200).DefaultPosition(880).ReadOnly(true).CreateColumn();
			GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderOriginCountryColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.OriginCountry), 40).DefaultPosition(1000).ReadOnly(true).CreateColumn();
			GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderPreferentialOriginCountryColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.CountryPreferentialOrigin), 40).DefaultPosition(1100).ReadOnly(true).CreateColumn();
			GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderPreferenceCodeColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.Preference), 60).DefaultPosition(1200).ReadOnly(true).CreateColumn();
			GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderQuotaNumberColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.Quota), 120).DefaultPosition(1500).ReadOnly(true).CreateColumn();
			// Quantity is not read-only and takes up to six decimals, the integer part shrinking
			// so the total stays at 16 digits: "1234567890.123456" passes, "12345678901.123456"
			// fails, and "1.1234567" fails.
			GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderQuantityColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.Quantity), 70).DefaultPosition(1600).
			Mask(CYRETIXMaskType.Regular, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$|^[0-9]{0,13}\\.[0-9]{3}$|^[0-9]{0,12}\\.[0-9]{4}$|^[0-9]{0,11}\\.[0-9]{5}$|^[0-9]{0,10}\\.[0-9]{6}$")
			.CreateColumn();
			GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderCurrencyColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.Currency), 70).DefaultPosition(1700).ReadOnly(true).CreateColumn();
			// Unit price, total value and statistical value share a two-decimal mask, "99.99"
			// passes and "99.999" fails, and display through the .NET F2 format, so 12.5 shows as
			// 12.50.
			GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderUnitPriceColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.UnitPrice), 70).DefaultPosition(1800).
			Mask(CYRETIXMaskType.Regular, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$").NumericDisplayFormat("F2").CreateColumn();
			GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderTotalValueColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.TotalValue), 70).DefaultPosition(1900).
			Mask(CYRETIXMaskType.Regular, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$").NumericDisplayFormat("F2").CreateColumn();
			GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderStatisticalValueColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.StatisticalValue), 70).DefaultPosition(2000).
			Mask(CYRETIXMaskType.Regular, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$").NumericDisplayFormat("F2").CreateColumn();
			// Net and gross mass use the same six-decimal mask as quantity and, unlike the
			// neighbouring columns, are editable.
			GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderNetMassColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.NetMass), 120).DefaultPosition(2100).
			Mask(CYRETIXMaskType.Regular, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$|^[0-9]{0,13}\\.[0-9]{3}$|^[0-9]{0,12}\\.[0-9]{4}$|^[0-9]{0,11}\\.[0-9]{5}$|^[0-9]{0,10}\\.[0-9]{6}$").CreateColumn();
			GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderGrossMassColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.GrossMass), 120).DefaultPosition(2200).
			Mask(CYRETIXMaskType.Regular, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$|^[0-9]{0,13}\\.[0-9]{3}$|^[0-9]{0,12}\\.[0-9]{4}$|^[0-9]{0,11}\\.[0-9]{5}$|^[0-9]{0,10}\\.[0-9]{6}$").CreateColumn();
			// Valuation method and valuation indicators are display-only.
			GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderValuationMethodColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.ValuationMethod), 70).DefaultPosition(2300).ReadOnly(true).CreateColumn();
			GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderValuationIndicatorsColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.ValuationIndicators), 70).DefaultPosition(2400).ReadOnly(true).CreateColumn();
			// Dispatch country has no ReadOnly call, so it can be edited in this grid.
			GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderDispatchCountryColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.DispatchCountry), 70).DefaultPosition(2500).CreateColumn();
            // Destination country and nature of transaction are read-only; their default
            // positions, 2200 and 2300, are the same numbers used by gross mass and valuation
            // method.
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderDestinationCountryColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.DestinationCountry), 70).DefaultPosition(2200).ReadOnly(true).CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.WorksheetRowDeclarationImportGridBuilderNatureOfTransactionColumnCaption, Utilities.GetMemberName<CdsWorksheetRowSelectionViewObject>(x => x.NatureOfTransaction), 70).DefaultPosition(2300).ReadOnly(true).CreateColumn();
        }

		/// <summary>
		/// The grid itself is editable, so the rule is set per column: only the columns without
		/// ReadOnly(true) accept input.
		/// </summary>
		protected override void ConfigureGridSettings()
		{
			// Multiple selection lets several worksheet rows be picked at once, in contrast to the
			// single-select entity grids.
			GridViewAdapter.AllowMultipleRowSelect = true;
			GridViewAdapter.ShowBorder = false;
			GridViewAdapter.ReadOnly = false;
			GridViewAdapter.AllowBestFitOptions = false;
			// The URI names the worksheet list context menu that the adapter shows for this grid.
			GridViewAdapter.ContextMenuUri = "contextMenu://worksheetListContextMenu";
			GridViewAdapter.AllowSort = true;
		}
	}
}
