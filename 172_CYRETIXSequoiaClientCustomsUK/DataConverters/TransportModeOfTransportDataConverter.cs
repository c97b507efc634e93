/*
 * Grid column converter that shows a declaration list row's border transport mode as its code and
 * description joined by a hyphen.
 */
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationMainPage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
	public class BorderModeOfTransportDataConverter : IGridDataConverter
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
			// Rows that are null or not a DeclarationListViewObject show an empty cell.
			if (rowData == null || !(rowData is DeclarationListViewObject))
			{
				return string.Empty;
			}
			var declarationListItem = rowData as DeclarationListViewObject;

			// Both parts must be present. For example, code 4 with description Air gives 4-Air,
			// while an empty code or description blanks the cell.
			if (!string.IsNullOrEmpty(declarationListItem.BorderTransportModeCode) &&
			    !string.IsNullOrEmpty(declarationListItem.BorderTransportModeDescription))
			{
				return string.Format("{0}-{1}", declarationListItem.BorderTransportModeCode,
				                     declarationListItem.BorderTransportModeDescription);
			}
			return string.Empty;
		}
	}
}
