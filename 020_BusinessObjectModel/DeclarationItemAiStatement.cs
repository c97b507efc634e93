using System;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
/// <summary>
/// A strongly-typed Entity representing a record from the "DeclarationItemAiStatement" database table
/// </summary>
	[Serializable]
	public sealed class DeclarationItemAiStatement : DeclarationItemAiStatementDataRow
	{
		/// <summary>
		/// Private constructor to prevent creation of the object without use of the EntityManager
		/// </summary>
		private DeclarationItemAiStatement() : this((System.Data.DataRowBuilder)null)
		{
		}

		/// <summary>
		/// Creates the entity from the given row builder.
		/// </summary>
		public DeclarationItemAiStatement(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}
	}
}
