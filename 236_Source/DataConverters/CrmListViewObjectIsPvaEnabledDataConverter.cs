/*
 * Shows a CrmListViewObject's IsPvaEnabled flag as the text "True" or "False" in an unbound grid
 * string column, and empty text for rows of any other type.
 */
using CYRETIX.Sequoia.Client.Crm.AccountsMainPage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Common.Resources;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Crm.DataConverters
{
	public class CrmListViewObjectIsPvaEnabledDataConverter : FensaFen.UI.DataConverter, IGridDataConverter
	{
		public object Convert( object rowData )
		{
			CrmListViewObject listViewObject = rowData as CrmListViewObject;
			if ( listViewObject != null )
				return listViewObject.IsPvaEnabled ? "True" : "False";

			return string.Empty;
		}

		public UnboundColumnType ConvertsTo
		{
			get { return UnboundColumnType.String; }
		}
	}
}
