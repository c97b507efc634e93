/*
 * Sets the columns of a DEP response row through chained calls returning
 * IDepResponseDirectDataRow. The row links to its DEP header either by Guid or by the header row
 * itself.
 */
namespace CYRETIX.Sequoia.DirectDataAccess
{
	using System;
	using System.Data.Common;

	public interface IDepResponseDirectDataRow : IDirectDataRow
	{
		IDepResponseDirectDataRow DepResponseID(Guid value);
		IDepResponseDirectDataRow DepHeaderID(Guid value);
		IDepResponseDirectDataRow DepHeaderID(IDepHeaderDirectDataRow value);
		/// <summary>
		/// Each Guid and DateTime setter here is non-nullable. IcsCodeID and StatusOfExportEntryID
		/// also accept members of their enums.
		/// </summary>
		IDepResponseDirectDataRow IcsCodeID(Guid value);
		IDepResponseDirectDataRow IcsCodeID(IcsCodeEnum value);
		IDepResponseDirectDataRow EntryRouteID(Guid value);
		IDepResponseDirectDataRow StatusOfExportEntryID(Guid value);
		IDepResponseDirectDataRow StatusOfExportEntryID(StatusOfExportEntryEnum value);
		IDepResponseDirectDataRow GoodsArrivalDateTime(DateTime value);
		IDepResponseDirectDataRow EpuNUmber(string value);
		IDepResponseDirectDataRow ResponseDateTime(DateTime value);
	}
}
