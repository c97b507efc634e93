/*
 * Shows an account's primary address as one comma-separated line, through either FensaFen
 * formatting or an unbound grid string column. Convert takes the first address flagged primary and
 * formats it with GetFormattedAddress.Build. When no address is flagged, it falls back to a
 * resource caption.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Common.Resources;
using DevExpress.Data;
using FensaFen.UI;
using Account = CYRETIX.Sequoia.BusinessObjectModel.Account;

namespace CYRETIX.Sequoia.Client.Crm.DataConverters
{
	public class AccountMainAddressDataConverter : FensaFen.UI.DataConverter, IGridDataConverter
	{
		public UnboundColumnType ConvertsTo
		{
			get { return UnboundColumnType.String; }
		}

		public override Type DataType
		{
			get { return typeof (Account); }
		}

		protected override object FormatCore( Type pDesiredType, object pValue )
		{
			if ( pValue is string )
				return pValue;

			var currentAccount = pValue as Account;
			return Convert( currentAccount );
		}

		public object Convert( object rowData )
		{
			var account = rowData as Account;

			if ( account == null )
				return string.Empty;

			// If several addresses are flagged primary, only the first in collection order is
			// shown.
			AccountAddress address = account.Addresses.Where( accountAddress => accountAddress.IsPrimaryAddress ).FirstOrDefault();

			if ( !address.IsBusinessObjectNull() )
				return GetFormattedAddress.Build( address );

			return Resources.PrimaryAddressNotSetCaption;
		}
	}
}
