/*
 * Builds the grid that lists stock removal exceptions, one row per
 * StockRemovalExceptionsListViewObject, through two overrides of SequoiaEntityGridBuilderBase.
 * ConfigureColumns adds twelve columns, each visible by default. ConfigureGridSettings opens the
 * grid to sorting and column customisation, and to saving that customisation. The removal item
 * grids lock all of these, while this grid keeps the read-only, single-selection setup and has no
 * border.
 */
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.GridBuilders
{
	using CYRETIX.Common;
	using CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel;
	using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

	/// <summary>
	/// Custom grid for stock removal exceptions
	/// </summary>
	public class StockRemovalExceptionGridBuilder : SequoiaEntityGridBuilderBase
	{
		/// <summary>
		/// Configures the columns
		/// </summary>
		protected override void ConfigureColumns()
		{
			// Positions run from 10 to 120 in steps of 10, matching the chain order, so there is
			// room to slot a column between two others. The exception message column is the
			// widest, at 400. The stock and lot number columns bind to the Formatted properties,
			// not to raw values. The removal date uses the "d" format, so it shows the date with
			// no time.
			this.GridViewAdapter
			.AddColumn(Resources.RemovalReferenceColumnCaption, Utilities.GetMemberName<StockRemovalExceptionsListViewObject>(x => x.StockRemovalReference), width: 140)
			.DefaultPosition(10)
			.DefaultVisible(true)
			.CreateColumn()
			.AddColumn(Resources.CustomerRemovalReferenceColumnCaption, Utilities.GetMemberName<StockRemovalExceptionsListViewObject>(x => x.CustomerRemovalReference), width: 180)
			.DefaultPosition(20)
			.DefaultVisible(true)
			.CreateColumn()
			.AddColumn(Resources.RemovalDateColumnCaption, Utilities.GetMemberName<StockRemovalExceptionsListViewObject>(x => x.RemovalDate), width: 150)
			.DefaultPosition(30)
			.Mask(CYRETIXMaskType.DateTime, "d")
			.DefaultVisible(true)
			.CreateColumn()
			.AddColumn(Resources.RemovalStateColumnCaption, Utilities.GetMemberName<StockRemovalExceptionsListViewObject>(x => x.RemovalState), width: 100)
			.DefaultPosition(40)
			.DefaultVisible(true)
			.CreateColumn()
			.AddColumn(Resources.RemovalExceptionColumnCaption, Utilities.GetMemberName<StockRemovalExceptionsListViewObject>(x => x.ExceptionMessage), width: 400)
			.DefaultPosition(50)
			.DefaultVisible(true)
			.CreateColumn()
			.AddColumn(Resources.ProductCodeColumnCaption, Utilities.GetMemberName<StockRemovalExceptionsListViewObject>(x => x.ProductCode), width: 150)
			.DefaultPosition(60)
			.DefaultVisible(true)
			.CreateColumn()
			.AddColumn(Resources.GoodsDescriptionColumnCaption, Utilities.GetMemberName<StockRemovalExceptionsListViewObject>(x => x.GoodsDescription), width: 150)
			.DefaultPosition(70)
			.DefaultVisible(true)
			.CreateColumn()
			.AddColumn(Resources.QuantityRemovedColumnCaption, Utilities.GetMemberName<StockRemovalExceptionsListViewObject>(x => x.QuantityRemoved), width: 120)
			.DefaultPosition(80)
			.DefaultVisible(true)
			.CreateColumn()
			.AddColumn(Resources.ValueRemovedColumnCaption, Utilities.GetMemberName<StockRemovalExceptionsListViewObject>(x => x.ValueRemoved), width: 100)
			.DefaultPosition(90)
			.DefaultVisible(true)
			.CreateColumn()
			.AddColumn(Resources.StockNumberColumnCaption, Utilities.GetMemberName<StockRemovalExceptionsListViewObject>(x => x.FormattedStockNumber), width: 100)
			.DefaultPosition(100)
			.DefaultVisible(true)
			.CreateColumn()
			.AddColumn(Resources.StockLotNumberColumnCaption, Utilities.GetMemberName<StockRemovalExceptionsListViewObject>(x => x.FormattedStockLotNumber), width: 140)
			.DefaultPosition(110)
			.DefaultVisible(true)
			.CreateColumn()
			.AddColumn(Resources.SiteColumnCaption, Utilities.GetMemberName<StockRemovalExceptionsListViewObject>(x => x.Site), width: 100)
			.DefaultPosition(120)
			.DefaultVisible(true)
			.CreateColumn()
			;
		}

		/// <summary>
		/// Sets how users can interact with the grid, as opposed to the columns it shows.
		/// </summary>
		protected override void ConfigureGridSettings()
		{
			this.GridViewAdapter.AllowMultipleRowSelect = false;
			// The removal item grids set ShowBorder to true, so this border setting differs
			// between the two kinds of grid.
			this.GridViewAdapter.ShowBorder = false;
			this.GridViewAdapter.ReadOnly = true;
			this.GridViewAdapter.AllowBestFitOptions = false;
			// This context menu key is used only by this grid, not the one shared by the removal
			// item grids.
			this.GridViewAdapter.ContextMenuUri = "contextMenu://stockRemovalExceptionsContextMenu";
			// Customisation and its saving are enabled together. DefaultPosition and
			// DefaultVisible in ConfigureColumns therefore set only the starting layout, which
			// users can rearrange and have stored.
			this.GridViewAdapter.AllowColumnCustomisation = true;
			this.GridViewAdapter.AllowSort = true;
			this.GridViewAdapter.AllowCustomisationSaving = true;
		}
	}
}
