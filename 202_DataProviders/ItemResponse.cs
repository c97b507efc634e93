using System;
using System.Data;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	/// <summary>

	/// This type supports the <i>DevForce</i> infrastructure and is not intended to be used directly from your code.

	/// </summary>

	[Serializable]

	public sealed class ItemResponse: ItemResponseDataRow
	{
		/// <summary>

		/// This type supports the <i>DevForce</i> infrastructure and is not intended to be used directly from your code.

		/// </summary>

		private ItemResponse(): this(null) {}

		/// <summary>

		/// This type supports the <i>DevForce</i> infrastructure and is not intended to be used directly from your code.

		/// </summary>

		public ItemResponse (DataRowBuilder pRowBuilder) : base(pRowBuilder){}
	}
}
