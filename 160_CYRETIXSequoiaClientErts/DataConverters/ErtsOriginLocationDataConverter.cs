/*
 * DataConverter that formats a list row's origin as its port code followed by the name in
 * brackets, for example "ABC [Origin]". It is format-only, since CanParse returns false.
 */
using CYRETIX.Sequoia.Client.Erts.ConsignmentsPage;
using FensaFen.UI;
using System;

namespace CYRETIX.Sequoia.Client.Erts.DataConverters
{
	public class ErtsOriginLocationDataConverter : DataConverter
	{
		#region constructors

		#endregion

		#region public properties
		public override bool CanParse
		{
			get { return false; }
		}

		public override Type DataType
		{
			get { return typeof(ErtsInventoryListViewObject); }
		}
		#endregion

		#region protected methods
		protected override object FormatCore(Type pDesiredType, object pValue)
		{
			// A string passes through unchanged, so text that is already formatted is not
			// reformatted.
			if (pValue is string) return pValue;
			return FormatOriginDetails(pValue as ErtsInventoryListViewObject);
		}
		#endregion

		#region private members
		private static string FormatOriginDetails(ErtsInventoryListViewObject pValue)
		{
			// Only the port code is checked. A null name still formats, giving for example "ABC
			// []".
			if (pValue == null || string.IsNullOrEmpty(pValue.OriginPortCode))
			{
				return string.Empty;
			}
			return string.Format("{0} [{1}]", pValue.OriginPortCode, pValue.OriginName);

		}
		#endregion

	}
}
