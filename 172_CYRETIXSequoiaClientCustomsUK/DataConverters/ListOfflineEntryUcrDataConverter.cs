/*
 * Display-only converter that shows an offline entry's consignment reference, with its part number
 * appended when one is set. It blanks references of length 35 that fail a pattern check.
 */
using CYRETIX.Sequoia.Client.Customs.UK.OleDeclarationMainPage;
using CYRETIX.Sequoia.Common;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
	public class ListOfflineEntryUcrDataConverter : DataConverter
	{
		public override bool CanParse
		{
			get
			{
				return false;
			}
		}

		public override System.Type DataType
		{
			get
			{
				return typeof (OfflineEntryListViewObject);
			}
		}

		protected override object FormatCore(System.Type pDesiredType, object pValue)
		{
			if(pValue is string)
			{
				return pValue;
			}
			// A value of another type is cast to null and shows empty.
			return GetFormattedUcr(pValue as OfflineEntryListViewObject);
		}

		private static string GetFormattedUcr(OfflineEntryListViewObject listOfflineEntry)
		{
			// No entry, or no consignment reference, gives an empty cell.
			if(listOfflineEntry == null || string.IsNullOrEmpty(listOfflineEntry.ConsignmentReference))
				return string.Empty;

			// Only references exactly 35 characters long are checked. After trimming, they must
			// start with a digit and two uppercase letters, then 1 to 32 hyphens, uppercase
			// letters, digits or parentheses. A reference that fails is blanked. Shorter or longer
			// references skip the check.
			if (listOfflineEntry.ConsignmentReference.Length == 35 && !RegexLibrary.TestValid("^[0-9][A-Z][A-Z][\\-A-Z0-9\\(\\)]{1,32}$", listOfflineEntry.ConsignmentReference.Trim()))
				return string.Empty;

			// A part number is appended after a hyphen. For example, reference R with part 2 gives
			// R-2.
			if (!string.IsNullOrEmpty(listOfflineEntry.PartNumber))
				return string.Format("{0}-{1}", listOfflineEntry.ConsignmentReference, listOfflineEntry.PartNumber);
			
			return listOfflineEntry.ConsignmentReference;
		}
	}
}
