/*
 * Entity over CpcDataRow that adds a read-only view of the declaration types reached through its
 * AllowedCpcs links.
 */
using System;
using System.Data;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[Serializable]
	public sealed class Cpc : CpcDataRow
	{
		private Cpc() : this(null) { }

		public Cpc(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

		public ReadOnlyEntityList<DeclarationType> AllowedDeclarationTypes
		{
			get
			{
				// The list is rebuilt on every read, so changes to AllowedCpcs show up the next
				// time the property is read.
				var returnValue = new EntityList<DeclarationType>();
				foreach (AllowedCpc allowedCpc in AllowedCpcs)
				{
					returnValue.Add(allowedCpc.DeclarationType);
				}
				return new ReadOnlyEntityList<DeclarationType>(returnValue);
			}
		}
	}
}
