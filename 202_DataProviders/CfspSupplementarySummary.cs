using System;
using Omu.ValueInjecter;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;


namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	/// <summary>
	/// Strongly typed class for working with rows in the <c>CfspSupplementarySummary</c> table.
	/// <para>
	/// Row class for <see cref="CfspSupplementarySummary" />
	/// </para>
	/// </summary>
	[Serializable]
	public sealed class CfspSupplementarySummary : CfspSupplementarySummaryDataRow
	{
		#region Private Constructors

		CfspSupplementarySummary()
			: this(null)
		{

		}

		/// <summary>
		/// Constructor required by DataRow.
		/// </summary>
		/// <param name="pRowBuilder">Builder used by framework</param>
		public CfspSupplementarySummary(System.Data.DataRowBuilder pRowBuilder)
			: base(pRowBuilder)
		{

		}

		#endregion

		internal static CfspSupplementarySummary Create(Declaration declaration)
		{
			var summary = Create<CfspSupplementarySummary>(declaration.PersistenceManager);
			summary.SupplementaryDeclaration = declaration;
			return summary;
		}

	}
}
