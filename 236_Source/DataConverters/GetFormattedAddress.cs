/*
 * Provides the shared text builders for contacts and account addresses used by the grid
 * converters. GetFormattedName joins title, first name and last name with spaces, and
 * GetFormattedAddress joins address parts with commas.
 */
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.Client.Crm.DataConverters
{
	internal static class GetFormattedName
	{
		public static string Build( Contact contact )
		{
			var builder = new StringBuilder();

			if ( !string.IsNullOrEmpty( contact.Title ) )
				builder.AppendFormat( "{0} ", contact.Title );

			if ( !string.IsNullOrEmpty( contact.FirstName ) )
				builder.AppendFormat( "{0} ", contact.FirstName );

			// The last name is appended unconditionally; for example, title "Dr", no first name
			// and last name "Smith" give "Dr Smith".
			builder.Append( contact.LastName );
			return builder.ToString();
		}
	}

	internal static class GetFormattedAddress
	{
		public static string Build( AccountAddress address )
		{
			var builder = new StringBuilder();
			// Street1 is always written with a trailing comma and space, and each non-empty later
			// part adds its own, so trimming two characters at the end removes the last separator.
			builder.AppendFormat( "{0}, ", address.Street1 );

			AppendAddressDetail( builder, address.Street2 );
			AppendAddressDetail( builder, address.Street3 );
			AppendAddressDetail( builder, address.City );
			AppendAddressDetail( builder, address.State );
			AppendAddressDetail( builder, address.PostCode );
			if ( !address.Country.IsBusinessObjectNull() )
				AppendAddressDetail( builder, address.Country.CountryName );

			var addressString = builder.ToString();
			return addressString.Length > 0 ? addressString.Substring( 0, addressString.Length - 2 ) : string.Empty;
		}

		private static void AppendAddressDetail( StringBuilder builder, string propertyValue )
		{
			if ( !string.IsNullOrEmpty( propertyValue ) )
				builder.AppendFormat( "{0}, ", propertyValue );
		}
	}
}
