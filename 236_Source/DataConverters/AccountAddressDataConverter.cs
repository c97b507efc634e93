/*
 * Turns an AccountAddress into one comma-separated address line. FormatCore serves FensaFen
 * display formatting and Convert serves an unbound grid string column. Both hand the text to
 * GetFormattedAddress.Build.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Common.Resources;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Crm.DataConverters
{
	public class AccountAddressDataConverter : FensaFen.UI.DataConverter, IGridDataConverter
	{
		public UnboundColumnType ConvertsTo
		{
			get { return UnboundColumnType.String; }
		}

		public override Type DataType
		{
			get { return typeof (AccountAddress); }
		}

		protected override object FormatCore( Type pDesiredType, object pValue )
		{
			// Values already formatted as text pass through unchanged.
			if ( pValue is string )
				return pValue;

			return GetFormattedAddress.Build( pValue as AccountAddress );
		}

		#region IGridDataConverter Members

		public object Convert( object rowData )
		{
			AccountAddress address = rowData as AccountAddress;
			
			// Rows that are null business objects show an empty cell rather than an address.
			if ( !address.IsBusinessObjectNull() )
				return GetFormattedAddress.Build( address );

			return string.Empty;
		}

		#endregion
	}
}
