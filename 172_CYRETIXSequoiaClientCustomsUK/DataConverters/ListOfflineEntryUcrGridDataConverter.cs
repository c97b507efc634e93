/*
 * Grid column converter that shows an offline entry's consignment reference and blanks references
 * of length 35 that fail a pattern check.
 */
using CYRETIX.Sequoia.Client.Customs.UK.OleDeclarationMainPage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Common;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
	public class ListOfflineEntryUcrGridDataConverter : IGridDataConverter
	{
		public UnboundColumnType ConvertsTo
		{
			get
			{
				return UnboundColumnType.String;
			}
		}

		public object Convert(object rowData)
		{
			var listOfflineEntry = rowData as OfflineEntryListViewObject;
			// A null row, a row of another type, or an empty reference shows empty.
			if(listOfflineEntry == null || string.IsNullOrEmpty(listOfflineEntry.ConsignmentReference))
				return string.Empty;
	
			// Same 35-character pattern check as ListOfflineEntryUcrDataConverter. Unlike that
			// converter, the part number is never appended here.
			if (listOfflineEntry.ConsignmentReference.Length == 35 && !RegexLibrary.TestValid("^[0-9][A-Z][A-Z][\\-A-Z0-9\\(\\)]{1,32}$", listOfflineEntry.ConsignmentReference.Trim()))
				return string.Empty;
			
			return listOfflineEntry.ConsignmentReference;
		}
	}
}
