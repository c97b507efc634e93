/*
 * Formats a CrmListViewObject's main address as one comma-separated line through
 * GetFormattedCrmListItemAddress.Build. It serves both FensaFen formatting and an unbound grid
 * string column.
 */
using System;
using CYRETIX.Sequoia.Client.Crm.AccountsMainPage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Common.Resources;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Crm.DataConverters
{
	public class CrmListItemAddressDataConverter : FensaFen.UI.DataConverter, IGridDataConverter
	{
		public UnboundColumnType ConvertsTo
		{
			get { return UnboundColumnType.String; }
		}

		public override Type DataType
		{
			get { return typeof( CrmListViewObject ); }
		}

		protected override object FormatCore( Type pDesiredType, object pValue )
		{
			// Strings pass through, and anything that is not a CrmListViewObject becomes empty
			// text, matching how Convert handles the same input.
			if ( pValue is string )
				return pValue;

			CrmListViewObject crmListItem = pValue as CrmListViewObject;
			if ( crmListItem == null )
				return string.Empty;

			return GetFormattedCrmListItemAddress.Build( crmListItem );
		}

		#region IGridDataConverter Members

		public object Convert( object rowData )
		{
			CrmListViewObject crmListItem = rowData as CrmListViewObject;
			if ( crmListItem != null )
				return GetFormattedCrmListItemAddress.Build( crmListItem );

			return string.Empty;
		}

		#endregion
	}
}
