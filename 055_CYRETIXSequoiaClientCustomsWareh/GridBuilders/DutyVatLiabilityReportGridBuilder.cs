/*
 * Defines the grid layout for duty and VAT liability report rows: ConfigureColumns registers
 * twenty-three columns, each bound by member name to a property of IDutyVatLiabilityReportRow, and
 * ConfigureGridSettings sets grid-wide behaviour. Both methods are overrides of
 * SequoiaEntityGridBuilderBase and act only through its GridViewAdapter. Every column is visible
 * by default and ordered by DefaultPosition values from 10 to 230 in steps of 10. Only the
 * CustomsDuty, Vat and AntiDumpingDuty columns carry a footer summary that totals their values.
 */
#region Using Directives

using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

#endregion

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.GridBuilders
{
	/// <summary>
	/// Implements the <see cref="ISequoiaEntityGridBuilder" /> for the <see cref="IDutyVatLiabilityReportRow" /> object.
	/// </summary>
	public class DutyVatLiabilityReportGridBuilder : SequoiaEntityGridBuilderBase
	{
		/// <summary>
		/// Configure the columns that will be used by the grid.
		/// </summary>
		/// <remarks>
		/// This is where we would default the visible columns and define the column ordering for the grid.
		/// </remarks>
		protected override void ConfigureColumns()
		{
			// The bound member name comes from a lambda over IDutyVatLiabilityReportRow rather
			// than a string literal, so renaming the property without updating this line fails to
			// compile instead of leaving an unbound column. Every chain in this file ends with
			// CreateColumn after its settings. Positions step by 10, which leaves room to place a
			// new column, say at 15, between two existing ones without renumbering the rest.
			GridViewAdapter.AddColumn(Resources.StockReferenceColumnCaption, Utilities.GetMemberName((IDutyVatLiabilityReportRow x) => x.StockReference), 100)
				.DefaultVisible(true)
				.DefaultPosition(10)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.StockItemReferenceColumnCaption, Utilities.GetMemberName((IDutyVatLiabilityReportRow x) => x.StockLotNumber), 100)
				.DefaultVisible(true)
				.DefaultPosition(20)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.AuthorisationColumnCaption, Utilities.GetMemberName((IDutyVatLiabilityReportRow x) => x.WarehouseAuthorisation), 100)
				.DefaultVisible(true)
				.DefaultPosition(30)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.DepositorColumnCaption, Utilities.GetMemberName((IDutyVatLiabilityReportRow x) => x.Depositor), 100)
				.DefaultVisible(true)
				.DefaultPosition(40)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.OwnerColumnCaption, Utilities.GetMemberName((IDutyVatLiabilityReportRow x) => x.Owner), 100)
				.DefaultVisible(true)
				.DefaultPosition(50)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.ProductCodeColumnCaption, Utilities.GetMemberName((IDutyVatLiabilityReportRow x) => x.ProductCode), 120)
				.DefaultVisible(true)
				.DefaultPosition(60)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.SkuColumnCaption, Utilities.GetMemberName((IDutyVatLiabilityReportRow x) => x.Sku), 120)
				.DefaultVisible(true)
				.DefaultPosition(70)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.CommodityCodeColumnCaption, Utilities.GetMemberName((IDutyVatLiabilityReportRow x) => x.CommodityCode), 120)
				.DefaultVisible(true)
				.DefaultPosition(80)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.PreferenceCodeColumnCaption, Utilities.GetMemberName((IDutyVatLiabilityReportRow x) => x.Preference), 60)
				.DefaultVisible(true)
				.DefaultPosition(90)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.QuotaColumnCaption, Utilities.GetMemberName((IDutyVatLiabilityReportRow x) => x.Quota), 120)
				.DefaultVisible(true)
				.DefaultPosition(100)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.QuantityRemainingColumnCaption, Utilities.GetMemberName((IDutyVatLiabilityReportRow x) => x.QuantityRemaining), 70)
				.DefaultVisible(true)
				.DefaultPosition(110)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.CurrencyColumnCaption, Utilities.GetMemberName((IDutyVatLiabilityReportRow x) => x.Currency), 70)
				.DefaultVisible(true)
				.DefaultPosition(120)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.ValueRemainingColumnCaption, Utilities.GetMemberName((IDutyVatLiabilityReportRow x) => x.ValueRemaining), 70)
				.DefaultVisible(true)
				.DefaultPosition(130)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.ExchangeRateUsedColumnCaption, Utilities.GetMemberName((IDutyVatLiabilityReportRow x) => x.ExchangeRateUsed), 70)
				.DefaultVisible(true)
				.DefaultPosition(140)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.ValueForDutyColumnCaption, Utilities.GetMemberName((IDutyVatLiabilityReportRow x) => x.ValueForDuty), 70)
				.DefaultVisible(true)
				.DefaultPosition(150)
				.CreateColumn();

			// Percentage and rate columns such as this one get no summary, because adding rates
			// across rows gives no meaningful figure. Only the amount columns that follow them are
			// totalled.
			GridViewAdapter.AddColumn(Resources.CustomsDutyPercentColumnCaption, Utilities.GetMemberName((IDutyVatLiabilityReportRow x) => x.CustomsDutyPercent), 60)
				.DefaultVisible(true)
				.DefaultPosition(160)
				.CreateColumn();

			// A Sum summary totals the column across the rows, and "{0:N2}" shows the total with
			// two decimal places and group separators. For example, rows of 1000.5 and 250.255
			// give 1250.755, shown as "1,250.76" under an English culture.
			GridViewAdapter.AddColumn(Resources.CustomsDutyColumnCaption, Utilities.GetMemberName((IDutyVatLiabilityReportRow x) => x.CustomsDuty), 80)
				.DefaultVisible(true)
				.Summary(DevExpress.Data.SummaryItemType.Sum, "{0:N2}")
				.DefaultPosition(170)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.ValueForVatColumnCaption, Utilities.GetMemberName((IDutyVatLiabilityReportRow x) => x.ValueForVat), 70)
				.DefaultVisible(true)
				.DefaultPosition(180)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.VatRateColumnCaption, Utilities.GetMemberName((IDutyVatLiabilityReportRow x) => x.VatRate), 60)
				.DefaultVisible(true)
				.DefaultPosition(190)
				.CreateColumn();

			// Same Sum summary and N2 format as the customs duty column, so the VAT total is shown
			// to two decimal places.
			GridViewAdapter.AddColumn(Resources.VatColumnCaption, Utilities.GetMemberName((IDutyVatLiabilityReportRow x) => x.Vat), 80)
				.DefaultVisible(true)
				.Summary(DevExpress.Data.SummaryItemType.Sum, "{0:N2}")
				.DefaultPosition(200)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.AntiDumpingDutyPercentColumnCaption, Utilities.GetMemberName((IDutyVatLiabilityReportRow x) => x.AntiDumpingDutyPercent), 60)
				.DefaultVisible(true)
				.DefaultPosition(210)
				.CreateColumn();

			// The third and last summed column. Of the twenty-three columns, only CustomsDuty, Vat
			// and AntiDumpingDuty carry totals.
			GridViewAdapter.AddColumn(Resources.AntiDumpingDutyColumnCaption, Utilities.GetMemberName((IDutyVatLiabilityReportRow x) => x.AntiDumpingDuty), 80)
				.DefaultVisible(true)
				.Summary(DevExpress.Data.SummaryItemType.Sum, "{0:N2}")
				.DefaultPosition(220)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.NotesColumnCaption, Utilities.GetMemberName((IDutyVatLiabilityReportRow x) => x.Notes), 250)
				.DefaultVisible(true)
				.DefaultPosition(230)
				.CreateColumn();
		}

		/// <summary>
		/// Applies additional settings to the grid view adapter.
		/// </summary>
		protected override void ConfigureGridSettings()
		{
			// Only one report row can be selected at a time, unlike the external removal data
			// grid, which allows multiple selection.
			GridViewAdapter.AllowMultipleRowSelect = false;
			GridViewAdapter.ShowBorder = false;
			// The whole grid is read-only, so users can view the report rows but cannot edit any
			// cell.
			GridViewAdapter.ReadOnly = true;
			GridViewAdapter.AllowBestFitOptions = false;
			// This URI selects the context menu for this grid. It must match the identifier under
			// which that menu is registered, or the grid gets no menu.
			GridViewAdapter.ContextMenuUri = "contextMenu://dutyVatLiabilityReportContextMenu";
			// Users may rearrange columns and sort by them. Saving customisation keeps those
			// changes, which then apply in place of the DefaultVisible and DefaultPosition values
			// set above.
			GridViewAdapter.AllowColumnCustomisation = true;
			GridViewAdapter.AllowSort = true;
			GridViewAdapter.AllowCustomisationSaving = true;
		}
	}
}
