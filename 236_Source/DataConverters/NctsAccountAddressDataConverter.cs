/*
 * Shows the primary address of the account behind a LookupNctsAccount row in an unbound grid
 * string column. It formats the first address flagged primary with GetFormattedAddress.Build. It
 * returns a resource caption when no address is flagged and empty text for null business objects.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Common.Resources;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.Crm.DataConverters
{
	public class NctsAccountAddressDataConverter : IGridDataConverter
	{
		public UnboundColumnType ConvertsTo
		{
			get { return UnboundColumnType.String; }
		}

		public object Convert( object rowData )
		{
			LookupNctsAccount record = rowData as LookupNctsAccount;

			if ( record.IsBusinessObjectNull() )
				return string.Empty;

			AccountAddress address = record.Account.Addresses.Where( accountAddress => accountAddress.IsPrimaryAddress ).FirstOrDefault();

			if ( !address.IsBusinessObjectNull() )
				return GetFormattedAddress.Build( address );

			return Resources.PrimaryAddressNotSetCaption;
		}
	}
}
