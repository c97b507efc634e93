/*
 * Concrete, sealed row type for GoodsLocation records that the typed table builds in
 * NewRowFromBuilder; all column and relation access comes from GoodsLocationDataRow.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	[Serializable]
	public sealed class GoodsLocation : GoodsLocationDataRow
	{

		#region Private Constructors ================== 

		private GoodsLocation() : this(null)
		{
		}

		#endregion

		#region Public Constructors ==================

		public GoodsLocation(System.Data.DataRowBuilder pRowBuilder)
			: base(pRowBuilder)
		{
		}

		#endregion // Constructors

	}
}
