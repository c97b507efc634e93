using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// Represents the DataRow class for the <see cref="DeclarationPartyBase"/> entity.
	/// </summary>
	[Serializable]
	public abstract class DeclarationPartyBaseDataRow : CYRETIXBusinessObject
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DeclarationPartyBaseDataRow"/> class
		/// with the specified <see cref="DataRowBuilder"/>.
		/// </summary>
		/// <param name="pRowBuilder">The DataRowBuilder that will construct the DataRow that
		/// contains the data.</param>
		protected DeclarationPartyBaseDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		/// <summary>
		/// Gets a strongly typed <see cref="DeclarationPartyBaseDataTable"/> containing
		/// all of current <see cref="DeclarationPartyBase"/> entities.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public DeclarationPartyBaseDataTable TypedTable
		{
			get
			{
				return (DeclarationPartyBaseDataTable) Table;
			}
		}

	}

}
