using System;
using System.Data;
using System.Linq;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[Serializable]
	public sealed class DeclarationItemFecFailure : DeclarationItemFecFailureDataRow
	{
		#region Construction

		/// <summary>
		/// Prevents a default instance of the <see cref="DeclarationItemFecFailure"/> class from being created.
		/// </summary>
    private DeclarationItemFecFailure()
			: this(null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DeclarationItemFecFailure"/> class
		/// with the specified <see cref="DataRowBuilder"/>.
		/// </summary>
		/// <param name="pRowBuilder">The DataRowBuilder that will construct the DataRow that
		/// contains the data.</param>
		public DeclarationItemFecFailure(DataRowBuilder pRowBuilder)
			: base(pRowBuilder)
		{
		}

		#endregion
	}
}
