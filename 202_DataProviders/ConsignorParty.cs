/*
 * A consignor party row that sits either under a SAD header or under an item, through a
 * SadHeaderParty or ItemParty link row. Create hands construction to DeclarationPartyCreator,
 * RelateToSadHeader and RelateToItem move the party between those parents, and Delete removes any
 * link row before the party.
 */
#region Using Directives

using System;
using System.Data;
#endregion

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	/// <summary>
	/// Domain class for ConsignorParty.
	/// </summary>
	[Serializable()]
	public sealed class ConsignorParty : ConsignorPartyDataRow, IDataProviderDeclarationParty, IPartyInfo
	{

		#region Constructor(s)

		private ConsignorParty()
			: this((DataRowBuilder)null)
		{
		}

		public ConsignorParty(DataRowBuilder pRowBuilder)
			: base(pRowBuilder)
		{
		}

		#endregion Constructor(s)

		#region Creation

		internal static ConsignorParty Create(SadHeader headerToRelateTo)
		{
			var factory = new DeclarationPartyCreator();

			var consignorParty = factory.CreateHeaderParty<ConsignorParty>(headerToRelateTo);

			return consignorParty;
		}

		internal static ConsignorParty Create(Item itemToRelateTo)
		{
			var factory = new DeclarationPartyCreator();

			var consignorParty = factory.CreateItemParty<ConsignorParty>(itemToRelateTo);

			return consignorParty;
		}

		#endregion

		#region Relationships

		internal void RelateToSadHeader(SadHeader sadHeader)
		{
			// Detaches an existing item link first, so the party does not stay tied to an item and
			// a header at the same time.
			if (!this.ItemParty.IsNullEntity)
			{
				this.ItemParty.Item = PersistenceManager.GetNullEntity<Item>();
				this.ItemParty.ConsignorParty = PersistenceManager.GetNullEntity<ConsignorParty>();
			}

			if (this.SadHeaderParty.IsNullEntity)
			{
				var newSadHeaderParty = DeclarationBusinessObjectBase.Create<SadHeaderParty>(PersistenceManager);
				newSadHeaderParty.ConsignorParty = this;
			}

			// Reads SadHeaderParty again, which picks up a link created just above only because
			// its ConsignorParty was set to this first.
			SadHeaderParty.SadHeader = sadHeader;
		}

		internal void RelateToItem(Item item)
		{
			if (!this.SadHeaderParty.IsNullEntity)
			{
				this.SadHeaderParty.SadHeader = PersistenceManager.GetNullEntity<SadHeader>();
				this.SadHeaderParty.ConsignorParty = PersistenceManager.GetNullEntity<ConsignorParty>();
			}

			if (this.ItemParty.IsNullEntity)
			{
				var newItemParty = DeclarationBusinessObjectBase.Create<ItemParty>(this.PersistenceManager);
				newItemParty.ConsignorParty = this;
			}

			this.ItemParty.Item = item;
		}

		#endregion Relationships

		#region Deletion
		public override void Delete()
		{
			// Link rows are deleted first, while the navigation properties can still reach them
			// through this row.
			if (!this.ItemParty.IsNullEntity)
			{
				this.ItemParty.Delete();
			}

			if (!this.SadHeaderParty.IsNullEntity)
			{
				this.SadHeaderParty.Delete();
			}

			base.Delete();
		}
		#endregion Deletion
	}
}
