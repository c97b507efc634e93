/*
 * Lays out the grid for external removal data list items. ConfigureColumns registers twenty-five
 * columns in default order from 10 to 250, and ConfigureGridSettings sets grid-wide behaviour,
 * both through the GridViewAdapter inherited from SequoiaEntityGridBuilderBase. Twenty-four
 * columns are bound by member name to IExternalRemovalDataListItem properties. The on-hold column
 * is unbound and gets its per-row image from ExternalRemovalDataOnHoldIconDataConverter. Date
 * columns use DateTime masks and the removal quantity uses a regular-expression mask. Unlike the
 * duty and VAT report grid, this one lets several rows be selected at once.
 */
#region Using Directives

using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CustomsWarehousing.DataConverters;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

#endregion

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.GridBuilders
{
	/// <summary>
	/// Implements <see cref="ISequoiaEntityGridBuilder"/> for <see cref="IExternalRemovalDataListItem"/> data items.
	/// </summary>
	public class ExternalRemovalDataListGridBuilder : SequoiaEntityGridBuilderBase
	{
		/// <summary>
		/// Configure the columns that will be used by the grid.
		/// </summary>
		/// <remarks>
		/// This is where we would default the visible columns and define the column ordering for the grid.
		/// </remarks>
		protected override void ConfigureColumns()
		{
			// Each column name is taken from a lambda over IExternalRemovalDataListItem, so
			// renaming the property without updating this line fails to compile. Each chain ends
			// with CreateColumn after its settings.
			GridViewAdapter.AddColumn(Resources.ExternalRemovalDataListDataFileNameCaption,
			                          Utilities.GetMemberName((IExternalRemovalDataListItem x) => x.DataFileName), 150)
				.DefaultVisible(true)
				.DefaultPosition(10)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.ExternalRemovalDataListDepositorCaption,
			                          Utilities.GetMemberName((IExternalRemovalDataListItem x) => x.DepositorName), 120)
				.DefaultVisible(true)
				.DefaultPosition(20)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.ExternalRemovalDataListSiteCaption,
									  Utilities.GetMemberName((IExternalRemovalDataListItem x) => x.Site), 100)
				.DefaultVisible(true)
				.DefaultPosition(30)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.ExternalRemovalDataListItemStockRemovalReferenceCaption,
									  Utilities.GetMemberName((IExternalRemovalDataListItem x) => x.StockRemovalReference), 145)
				.DefaultVisible(true)
				.DefaultPosition(40)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.ExternalRemovalDataListItemProductCodeCaption,
									  Utilities.GetMemberName((IExternalRemovalDataListItem x) => x.ProductCode), 120)
				.DefaultVisible(true)
				.DefaultPosition(50)
				.CreateColumn();

			// "d" is the .NET standard short-date pattern, so only the date part is shown, for
			// example 05/03/2024 under an en-GB culture.
			GridViewAdapter.AddColumn(Resources.ExternalRemovalDataListItemRemovalDateCaption,
									  Utilities.GetMemberName((IExternalRemovalDataListItem x) => x.RemovalDate), 100)
				.DefaultVisible(true)
				.DefaultPosition(60)
				.Mask(CYRETIXMaskType.DateTime, "d")
				.CreateColumn();

			// The pattern accepts digits optionally followed by a point and one to three decimal
			// digits. "12", "12.5" and "7.125" match, while "7.1234", "12." and "-3" do not. An
			// empty value also matches, because both parts of the pattern are optional.
			GridViewAdapter.AddColumn(Resources.ExternalRemovalDataListItemRemovalQuantityCaption,
									  Utilities.GetMemberName((IExternalRemovalDataListItem x) => x.RemovalQuantity), 100)
				.DefaultVisible(true)
				.DefaultPosition(70)
				.Mask(CYRETIXMaskType.RegEx, @"^[0-9]*(\.[0-9]{1,3})?$")
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.ExternalRemovalDataListItemRemovalCustomerCaption,
									  Utilities.GetMemberName((IExternalRemovalDataListItem x) => x.RemovalCustomerShortCode), 120)
				.DefaultVisible(true)
				.DefaultPosition(80)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.ExternalRemovalDataListItemStateCaption,
									  Utilities.GetMemberName((IExternalRemovalDataListItem x) => x.Status), 150)
				.DefaultVisible(true)
				.DefaultPosition(90)
				.CreateColumn();

			// This column name is a fixed string rather than a property name, so the column has no
			// underlying field. Each cell's image comes from the converter instead. Sorting and
			// filtering are switched off because there are no stored values for them to work on,
			// and the column is read-only. Its position, 100, places it between Status and
			// ProcessedOn.
			GridViewAdapter.AddColumn(Resources.ExternalRemovalDataListItemOnHoldCaption,
								  "UnboundExternalRemovalDataOnHold", 60)
				.DefaultPosition(100)
				.UnboundImageConverter(new ExternalRemovalDataOnHoldIconDataConverter())
				.DefaultVisible(true)
				.ReadOnly(true)
				.AllowFilter(false)
				.AllowSort(false)
				.CreateColumn();

			// "g" is the .NET general date pattern with short time, so both date and time of
			// processing are shown, for example 05/03/2024 14:30 under an en-GB culture. The same
			// mask is used for CreatedOn and ModifiedOn.
			GridViewAdapter.AddColumn(Resources.ExternalRemovalDataListItemProcessedOnCaption,
									  Utilities.GetMemberName((IExternalRemovalDataListItem x) => x.ProcessedOn), 120)
				.DefaultVisible(true)
				.DefaultPosition(110)
				.Mask(CYRETIXMaskType.DateTime, "g")
				.CreateColumn();

			// This column is set wider than the others, at 280, matching the free text it shows.
			GridViewAdapter.AddColumn(Resources.ExternalRemovalDataListItemProcessingErrorTextCaption,
									  Utilities.GetMemberName((IExternalRemovalDataListItem x) => x.ProcessingErrorText), 280)
				.DefaultVisible(true)
				.DefaultPosition(120)
				.CreateColumn();

			// This uses the same caption resource as the duty and VAT report grid's authorisation
			// column, so changing that resource changes the caption in both grids.
			GridViewAdapter.AddColumn(Resources.AuthorisationColumnCaption,
			                          Utilities.GetMemberName((IExternalRemovalDataListItem x) => x.WarehouseAuthorisation), 100)
				.DefaultVisible(true)
				.DefaultPosition(130)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.ExternalRemovalDataListItemSerialNumberCaption,
									  Utilities.GetMemberName((IExternalRemovalDataListItem x) => x.SerialNumber), 120)
				.DefaultVisible(true)
				.DefaultPosition(140)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.ExternalRemovalDataListItemInvoiceNumberCaption,
									  Utilities.GetMemberName((IExternalRemovalDataListItem x) => x.InvoiceNumber), 120)
				.DefaultVisible(true)
				.DefaultPosition(150)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.ExternalRemovalDataListItemRemovalCpcCaption,
									  Utilities.GetMemberName((IExternalRemovalDataListItem x) => x.RemovalCpcCode), 110)
				.DefaultVisible(true)
				.DefaultPosition(160)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.ExternalRemovalDataListItemDestinationCaption,
									  Utilities.GetMemberName((IExternalRemovalDataListItem x) => x.DestinationCountryCode), 80)
				.DefaultVisible(true)
				.DefaultPosition(170)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.ExternalRemovalDataListItemSaleWarehouseCurrencyCaption,
									  Utilities.GetMemberName((IExternalRemovalDataListItem x) => x.SaleInWarehouseCurrencyCode), 120)
				.DefaultVisible(true)
				.DefaultPosition(180)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.ExternalRemovalDataListItemSaleInWarehouseValueCaption,
									  Utilities.GetMemberName((IExternalRemovalDataListItem x) => x.SaleInWarehouseValue), 120)
				.DefaultVisible(true)
				.DefaultPosition(190)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.ExternalRemovalDataListItemNumberCaption,
									  Utilities.GetMemberName((IExternalRemovalDataListItem x) => x.ItemNumber), 60)
				.DefaultVisible(true)
				.DefaultPosition(200)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.ExternalRemovalDataListItemInternalReferenceCaption,
									  Utilities.GetMemberName((IExternalRemovalDataListItem x) => x.DataFileNumber), 125)
				.DefaultVisible(true)
				.DefaultPosition(210)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.ExternalRemovalDataListCreatedByCaption,
									  Utilities.GetMemberName((IExternalRemovalDataListItem x) => x.CreatedBy), 100)
				.DefaultVisible(true)
				.DefaultPosition(220)
				.CreateColumn();

			// The audit columns at positions 220 to 250 are the last four in the default order.
			// Their timestamps use the "g" mask, which shows date and time.
			GridViewAdapter.AddColumn(Resources.ExternalRemovalDataListCreatedOnCaption,
									  Utilities.GetMemberName((IExternalRemovalDataListItem x) => x.CreatedOn), 100)
				.DefaultVisible(true)
				.DefaultPosition(230)
				.Mask(CYRETIXMaskType.DateTime, "g")
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.ExternalRemovalDataListItemModifiedByCaption,
									  Utilities.GetMemberName((IExternalRemovalDataListItem x) => x.ModifiedBy), 100)
				.DefaultVisible(true)
				.DefaultPosition(240)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.ExternalRemovalDataListItemModifiedOnCaption,
									  Utilities.GetMemberName((IExternalRemovalDataListItem x) => x.ModifiedOn), 100)
				.DefaultVisible(true)
				.DefaultPosition(250)
				.Mask(CYRETIXMaskType.DateTime, "g")
				.CreateColumn();
		}

		/// <summary>
		/// Applies additional settings to the grid view adapter.
		/// </summary>
		protected override void ConfigureGridSettings()
		{
			// Several removal rows can be selected together, so commands started from this grid's
			// context menu may receive more than one item.
			GridViewAdapter.AllowMultipleRowSelect = true;
			GridViewAdapter.ShowBorder = false;
			// The grid is read-only as a whole, so the quantity mask above constrains display only
			// while no cell can be edited here.
			GridViewAdapter.ReadOnly = true;
			GridViewAdapter.AllowBestFitOptions = false;
			// This identifier names the context menu for this grid. It must match the name the
			// menu is registered under.
			GridViewAdapter.ContextMenuUri = "contextMenu://ExternalRemovalDataListContextMenu";
			// Column customisation, sorting and saving of layouts are all enabled. A saved layout
			// takes the place of the default positions and visibility set in ConfigureColumns.
			GridViewAdapter.AllowColumnCustomisation = true;
			GridViewAdapter.AllowSort = true;
			GridViewAdapter.AllowCustomisationSaving = true;
		}
	}
}
