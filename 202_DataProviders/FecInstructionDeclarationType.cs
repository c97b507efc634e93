using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	/// <summary>
	/// Represents a single row of the 'FecInstructionDeclarationType' underlying database table.
	/// </summary>
	[Serializable]
	public sealed class FecInstructionDeclarationType : FecInstructionDeclarationTypeDataRow
	{
		private FecInstructionDeclarationType() : this(null) {}
		public FecInstructionDeclarationType(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
	}
}
