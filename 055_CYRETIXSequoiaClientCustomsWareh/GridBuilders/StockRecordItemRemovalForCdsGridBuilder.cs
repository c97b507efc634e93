/*
 * Builds a read-only removal grid whose columns bind to RemovalViewObject properties. Both members
 * override hooks of SequoiaEntityGridBuilderBase and work only through its GridViewAdapter.
 * ConfigureColumns defines the columns in one fluent chain, and ConfigureGridSettings sets
 * grid-wide behaviour. It matches StockRecordItemRemovalGridBuilder except that it has no Epu,
 * entry number or entry date columns, and its MRN column is 150 wide instead of 120.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.GridBuilders
{
	public class StockRecordItemRemovalForCdsGridBuilder : SequoiaEntityGridBuilderBase
	{
		protected override void ConfigureColumns()
		{
			// Each AddColumn…CreateColumn run defines one column from a caption in Resources, a
			// bound member name and a width. Because the member name comes from a lambda, renaming
			// a RemovalViewObject property breaks the build instead of leaving a column bound to a
			// stale name. DefaultPosition values rise in chain order from 100 to 1500, so a new
			// column should get a number between its neighbours. Only the last four columns call
			// DefaultVisible(true); the first seven leave visibility to whatever the adapter does
			// when it is unset.
			GridViewAdapter
			.AddColumn(Resources.RemovalDateTimeColumnCaption, Utilities.GetMemberName<RemovalViewObject>(x => x.DateOfRemoval), width: 120)
			.DefaultPosition(100)
			.Mask(CYRETIXMaskType.DateTime, "g")
			.CreateColumn()
			.AddColumn(Resources.RemovalCustomerColumnCaption, Utilities.GetMemberName<RemovalViewObject>(x => x.RemovalCustomer), width: 200)
			.DefaultPosition(200)
			.CreateColumn()
			.AddColumn(Resources.RemovalQuantityColumnCaption, Utilities.GetMemberName<RemovalViewObject>(x => x.Quantity), width: 90)
			.DefaultPosition(300)
			.CreateColumn()
			.AddColumn(Resources.RemovalCpcCodeColumnCaption, Utilities.GetMemberName<RemovalViewObject>(x => x.CpcCode), width: 75)
			.DefaultPosition(400)
			.CreateColumn()
			.AddColumn(Resources.RemovalReferenceColumnCaption, Utilities.GetMemberName<RemovalViewObject>(x => x.StockRemovalReference), width: 200)
			.DefaultPosition(500)
			.CreateColumn()
			.AddColumn(Resources.RemovalDestinationCountryColumnCaption, Utilities.GetMemberName<RemovalViewObject>(x => x.DestinationCountry), width: 80)
			.DefaultPosition(600)
			.CreateColumn()
			.AddColumn(Resources.RemovalRemovalStateColumnCaption, Utilities.GetMemberName<RemovalViewObject>(x => x.RemovalState), width: 150)
			.DefaultPosition(800)
			.CreateColumn()
			.AddColumn(Resources.FindWarehouseRemovalsGridBuilderMrnColumnCaption, Utilities.GetMemberName<RemovalViewObject>(x => x.MovementReferenceNumber), width: 150)
			.DefaultVisible(true)
			.DefaultPosition(1200)
			.CreateColumn()
			.AddColumn(Resources.FindWarehouseRemovalsGridBuilderTimeFinalisedColumnCaption, Utilities.GetMemberName<RemovalViewObject>(x => x.FinalisationTime), width: 120)
			.DefaultVisible(true)
			.Mask(CYRETIXMaskType.DateTime, "g")
			.DefaultPosition(1300)
			.CreateColumn()
			.AddColumn(Resources.DeclarationItemNumberColumnCaption, Utilities.GetMemberName<RemovalViewObject>(x => x.DeclarationItemNumber), width: 80)
			.DefaultVisible(true)
			.DefaultPosition(1400)
			.CreateColumn()
			.AddColumn(Resources.FindWarehouseRemovalsGridBuilderCustomerReferenceColumnCaption, Utilities.GetMemberName<RemovalViewObject>(x => x.CustomerRemovalReference), width: 200)
			.DefaultVisible(true)
			.DefaultPosition(1500)
			.CreateColumn()
			;
		}

		/// <summary>
		/// Turns off sorting, grouping, filtering, column customisation and multi-row selection,
		/// and makes the grid read-only. Rows therefore keep the order they are supplied in, and
		/// the layout stays as ConfigureColumns defines it.
		/// </summary>
		protected override void ConfigureGridSettings()
		{
			// The same menu key is set in StockRecordItemRemovalGridBuilder, so changing it here
			// makes this grid's menu differ from that one.
			GridViewAdapter.ContextMenuUri = "contextMenu://stockItemRemovalContextMenu";
			GridViewAdapter.AllowSort = false;
			GridViewAdapter.AllowGroupBy = false;
			GridViewAdapter.AllowColumnFiltering = false;
			GridViewAdapter.AllowColumnCustomisation = false;
			GridViewAdapter.AllowMultipleRowSelect = false;
			GridViewAdapter.ShowBorder = true;
			GridViewAdapter.ReadOnly = true;
			GridViewAdapter.AllowBestFitOptions = false;
			GridViewAdapter.AllowNewRowOnDownArrow = true;
		}
	}
}
