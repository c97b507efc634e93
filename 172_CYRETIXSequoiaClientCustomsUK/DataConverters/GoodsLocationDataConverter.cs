/*
 * Grid column converter that builds a goods-location string for a declaration list item from its
 * country code, port code and shed code.
 */
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
	public class GoodsLocationDataConverter : IGridDataConverter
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
			var declarationListItem = rowData as IDeclarationListItem;
			if (declarationListItem != null)
			{
				// The three parts are joined with no separator. For example, GB, ABC and 001 give
				// GBABC001, and a null part adds nothing. Rows that are not an
				// IDeclarationListItem get an empty string.
				return string.Format("{0}{1}{2}", declarationListItem.GoodsLocationCountryCode,
				                     declarationListItem.GoodsLocationPortCode,
				                     declarationListItem.ShedCode);
			}
			return string.Empty;
		}
	}
}
