/*
 * Property bag implementing IAirWaybillStockListItem that serves as one grid row; the list
 * presenter fills each one from a service item with ValueInjecter's InjectFrom.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.Client.Transportation.AirWaybillStock
{
	public class AirWaybillStockListItemViewObject: IAirWaybillStockListItem
	{
		public Guid Id { get; set; }
		public ISequoiaEntity Parent { get; set; }
		public string AirlineCode { get; set; }
		/// <summary>
		/// Also serves as the paging cursor: the presenter passes the last row's key to request the
		/// next page.
		/// </summary>
		public long StockRecordKey { get; set; }
		public string AirWaybill { get; set; }
		public string Origin { get; set; }
		public string Destination { get; set; }
		public string Flight { get; set; }
		public string Reference { get; set; }
		public DateTime CreatedOn { get; set; }
		public DateTime? UsedOn { get; set; }
		public DateTime? ReservedOn { get; set; }
	}
}
