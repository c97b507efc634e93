/*
 * Shows an offline entry's creation time as text, both as a display-only DataConverter and as a
 * grid column converter. FormatCore and Convert share FormattedCreationDate.
 */
using CYRETIX.Sequoia.Client.Customs.UK.OleDeclarationMainPage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
	public class ListOfflineEntryCreationDateDataConverter : DataConverter, IGridDataConverter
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

		public UnboundColumnType ConvertsTo
		{
			get
			{
				return UnboundColumnType.String;
			}
		}

		public object Convert(object rowData)
		{
			// Rows that are not an OfflineEntryListViewObject are cast to null and show empty.
			return FormattedCreationDate(rowData as OfflineEntryListViewObject);
		}

		protected override object FormatCore(System.Type pDesiredType, object pValue)
		{
			if (pValue is string)
			{
				return pValue;
			}
			return FormattedCreationDate(pValue as OfflineEntryListViewObject);
		}

		private static string FormattedCreationDate(OfflineEntryListViewObject listOfflineEntry)
		{
			// A null entry, including a row of the wrong type, shows an empty cell.
			if(listOfflineEntry == null)
			{
				return string.Empty;
			}
			// The g format gives the current culture's short date followed by its short time,
			// without seconds.
			return listOfflineEntry.CreatedOn.ToString("g");
		}
	}
}
