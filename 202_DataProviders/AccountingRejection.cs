/*
 * Sealed, serializable row type that passes a DataRowBuilder straight to its base row class.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{

	[Serializable]
	public sealed class AccountingRejection : AccountingRejectionDataRow
	{
		/// <summary>
		/// Private; chains to the public constructor with a null builder.
		/// </summary>
		private AccountingRejection() : this(null) {  }

		public AccountingRejection(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
	}
}
