/*
 * Concrete sealed row type for orphaned supplementary summaries, adding only constructors and a
 * factory that delegates to the base Create.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	[Serializable]
	public sealed class CfspOrphanedSupplementarySummary : CfspOrphanedSupplementarySummaryDataRow
	{
        /// <summary>
        /// Parameterless constructor chaining with a null builder.
        /// </summary>
        private CfspOrphanedSupplementarySummary() : this((DataRowBuilder) null) {}

		public CfspOrphanedSupplementarySummary(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}

		internal static CfspOrphanedSupplementarySummary Create(PersistenceManager manager)
		{
			return DeclarationBusinessObjectBase.Create<CfspOrphanedSupplementarySummary>(manager);
		}
	}
}
