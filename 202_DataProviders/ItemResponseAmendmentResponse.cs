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

	public sealed class ItemResponseAmendmentResponse: ItemResponseAmendmentResponseDataRow
	{
		/// <summary>

		/// This type supports the <i>DevForce</i> infrastructure and is not intended to be used directly from your code.

		/// </summary>

		private ItemResponseAmendmentResponse(): this(null) {}

		/// <summary>

		/// This type supports the <i>DevForce</i> infrastructure and is not intended to be used directly from your code.

		/// </summary>

		public ItemResponseAmendmentResponse (DataRowBuilder pRowBuilder) : base(pRowBuilder){}
	}
}
