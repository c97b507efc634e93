/*
 * Maps [Declaration].[Party], a named trader with identity number, short code and address, to
 * PetaPoco. Headers reach parties through the SadHeaderParty link rows rather than through a
 * column here. The PartyId key is assigned by the caller.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
	[TableName("[Declaration].[Party]"), PrimaryKey("PartyId", autoIncrement = false)]
	public class PartyPoco
	{
		[Column("PartyID")]
		public Guid PartyId { get; set; }

		[Column("PartyTypeID")]
		public Guid? PartyTypeId { get; set; }

		[Column("AccountID")]
		public Guid? AccountId { get; set; }

		[Column("CountryID")]
		public Guid? CountryId { get; set; }

		[Column("TradersIdentityNumber")]
		public string TradersIdentityNumber { get; set; }

		[Column("Name")]
		public string Name { get; set; }

		[Column("ShortCode")]
		public string ShortCode { get; set; }

		[Column("Street")]
		public string Street { get; set; }

		[Column("City")]
		public string City { get; set; }

		[Column("PostCode")]
		public string PostCode { get; set; }

		[Column("RowVersion")]
		public Int32 RowVersion { get; set; }
	}
}
