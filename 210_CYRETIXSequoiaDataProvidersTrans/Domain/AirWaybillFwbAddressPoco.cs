/*
 * Maps one row of the [Transportation].[AirWaybillFwbAddress] table to a PetaPoco object, with one
 * property per column named in its Column attribute. The Guid key has autoIncrement off, so
 * PetaPoco expects the caller to set AirWaybillFwbAddressId before an insert.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain
{
	[TableName("[Transportation].[AirWaybillFwbAddress]")]
	[PrimaryKey("AirWaybillFwbAddressID", autoIncrement = false)]
	public class AirWaybillFwbAddressPoco
	{
		[Column("AirWaybillFwbAddressID")]
		public Guid AirWaybillFwbAddressId{ get;set; }
		[Column("Name")]
		public string Name{ get;set; }
		[Column("Street")]
		public string Street{ get;set; }
		[Column("Place")]
		public string Place{ get;set; }
		[Column("State")]
		public string State{ get;set; }
		[Column("PostCode")]
		public string PostCode{ get;set; }
		[Column("Country")]
		public string Country{ get;set; }
		[Column("ContactIdentifer")]
		public string ContactIdentifer{ get;set; }
		[Column("ContactNumber")]
		public string ContactNumber{ get;set; }
		[Column("TraderIdentifier")]
		public string TraderIdentifier{ get;set; }
	}
}
