/*
 * Formats the contact name carried on a CrmListViewObject for both FensaFen formatting and an
 * unbound grid string column. FormatCore forwards non-string values to Convert, which builds the
 * name with GetFormattedCrmListItemName.Build.
 */
using System;
using CYRETIX.Sequoia.Client.Crm.AccountsMainPage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Common.Resources;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Crm.DataConverters
{
	public class CrmListItemContactDataConverter : FensaFen.UI.DataConverter, IGridDataConverter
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
			if ( pValue is string )
				return pValue;

			var currentCrmListItem = pValue as CrmListViewObject;
			return Convert( currentCrmListItem );
		}

		public object Convert( object rowData )
		{
			var crmListItem = rowData as CrmListViewObject;
			// Null or other-typed rows give empty text instead of a name.
			if ( crmListItem != null )
				return GetFormattedCrmListItemName.Build( crmListItem );

			return string.Empty;
		}
	}
}
