/*
 * Maps [Declaration].[SadHeaderParty], a link row that joins one SadHeader to one Party by their
 * keys, so a header can have many parties through several rows.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
	[TableName("[Declaration].[SadHeaderParty]"), PrimaryKey("SadHeaderPartyId", autoIncrement = false)]
	public class SadHeaderPartyPoco
	{
		[Column("SadHeaderPartyID")]
		public Guid SadHeaderPartyId { get; set; }

		[Column("SadHeaderID")]
		public Guid SadHeaderId { get; set; }

		[Column("PartyID")]
		public Guid PartyId { get; set; }
	}
}
