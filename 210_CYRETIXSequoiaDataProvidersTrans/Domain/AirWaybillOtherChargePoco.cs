/*
 * Maps one row of [Transportation].[AirWaybillOtherCharge], which holds an AirWaybillId and an int
 * DisplayOrder. PerKilogram and Amount are nullable decimals, so either may be absent. The Guid
 * key is not auto-incremented and must be set by the caller.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain
{
	[TableName("[Transportation].[AirWaybillOtherCharge]")]
	[PrimaryKey("AirWaybillOtherChargeID", autoIncrement = false)]
	public class AirWaybillOtherChargePoco
	{
		[Column("AirWaybillOtherChargeID")]
		public Guid AirWaybillOtherChargeId{ get;set; }
		[Column("AirWaybillID")]
		public Guid AirWaybillId{ get;set; }
		[Column("DisplayOrder")]
		public int DisplayOrder{ get;set; }
		[Column("Description")]
		public string Description{ get;set; }
		[Column("Iata")]
		public string Iata{ get;set; }
		[Column("PerKilogram")]
		public decimal? PerKilogram{ get;set; }
		[Column("Amount")]
		public decimal? Amount{ get;set; }
		[Column("Due")]
		public string Due{ get;set; }
	}
}
