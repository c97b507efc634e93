/*
 * Entity over DanPrefixDataRow whose ToString formats Value and Description for display.
 */
using System;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[Serializable]
	public sealed class DanPrefix : DanPrefixDataRow
	{
		private DanPrefix() : this(null) { }

		public DanPrefix(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

		/// <summary>
		/// Returns an empty string unless both parts are present. For example, Value "X" with
		/// Description "Y" gives "X - Y", but a missing Description gives "" rather than "X".
		/// </summary>
		public override string ToString()
		{
			if (string.IsNullOrEmpty(Value) || string.IsNullOrEmpty(Description))
			{
				return string.Empty;
			}
			return string.Format("{0} - {1}", Value, Description);
		}
	}
}
