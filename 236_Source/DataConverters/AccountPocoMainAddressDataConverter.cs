/*
 * Builds one comma-separated address line from an IAccountLookup row for an unbound grid string
 * column. Every part is appended with a trailing comma and space, and empty parts are skipped. The
 * final two characters are cut off at the end.
 */
using System.Text;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Resources;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Crm.DataConverters
{
	public class AccountPocoMainAddressDataConverter : DataConverter, IGridDataConverter
	{
		public UnboundColumnType ConvertsTo
		{
			get { return UnboundColumnType.String; }
		}

		public object Convert( object rowData )
		{
			IAccountLookup currentRecord = rowData as IAccountLookup;

			if ( currentRecord == null )
				return string.Empty;

			var resultBuilder = new StringBuilder();
			// Street is written even when empty, so the text always ends in a comma and space for
			// the trim below; null later parts format to empty text and are skipped.
			resultBuilder.AppendFormat( string.Format( "{0}, ", currentRecord.Street ) );

			AppendAddressDetail( resultBuilder, string.Format( "{0}", currentRecord.Street2 ) );
			AppendAddressDetail( resultBuilder, string.Format( "{0}", currentRecord.Street3 ) );
			AppendAddressDetail( resultBuilder, string.Format( "{0}", currentRecord.City ) );
			AppendAddressDetail( resultBuilder, string.Format( "{0}", currentRecord.State ) );
			AppendAddressDetail( resultBuilder, string.Format( "{0}", currentRecord.PostCode ) );
			AppendAddressDetail( resultBuilder, string.Format( "{0}", currentRecord.CountryName ) );
			
			string temp = resultBuilder.ToString();
			// Example: Street "1 High St", City "Leeds" and all other parts empty give "1 High St,
			// Leeds, ", which is trimmed to "1 High St, Leeds".
			return temp.Length > 0 ? temp.Substring( 0, temp.Length - 2 ) : string.Empty;
		}

		private static void AppendAddressDetail( StringBuilder builder, string propertyValue )
		{
			if ( !string.IsNullOrEmpty( propertyValue ) )
				builder.AppendFormat( "{0}, ", propertyValue );
		}
	}
}
