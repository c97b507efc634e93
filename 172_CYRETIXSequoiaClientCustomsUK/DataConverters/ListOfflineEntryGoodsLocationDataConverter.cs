/*
 * Shows an offline entry's goods location followed by its shed identity. It serves both as a
 * display-only DataConverter and as a grid column converter, and both routes share
 * GetGoodsLocation.
 */
using CYRETIX.Sequoia.Client.Customs.UK.OleDeclarationMainPage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
	public class ListOfflineEntryGoodsLocationDataConverter : DataConverter, IGridDataConverter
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

		protected override object FormatCore(System.Type pDesiredType, object pValue)
		{
			if (pValue is string)
			{
				return pValue;
			}
			// A value of another type reaches GetGoodsLocation as null.
			return GetGoodsLocation(pValue as OfflineEntryListViewObject);
		}

		public object Convert(object rowData)
		{
			return GetGoodsLocation(rowData as OfflineEntryListViewObject);
		}

		private static string GetGoodsLocation(OfflineEntryListViewObject listOfflineEntry)
		{
			if(listOfflineEntry == null)
			{
				// A null entry shows an empty cell.
				return string.Empty;
			}

			// The two parts are concatenated with no separator. A null part contributes nothing,
			// so the other part is shown alone.
			return listOfflineEntry.GoodsLocation + listOfflineEntry.ShedIdentity;
		}
	}
}
