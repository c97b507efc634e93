/*
 * Supplies the text builders for contact names and main addresses carried directly on
 * CrmListViewObject rows. GetFormattedCrmListItemName joins title, first name and last name with
 * spaces. GetFormattedCrmListItemAddress offers a comma-separated single line through Build and a
 * newline-separated block through BuildList.
 */
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Crm.AccountsMainPage;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.Client.Crm.DataConverters
{
	internal static class GetFormattedCrmListItemName
	{
		public static string Build( CrmListViewObject contact )
		{
			var builder = new StringBuilder();

			if ( !string.IsNullOrEmpty( contact.ContactTitle ) )
				builder.AppendFormat( "{0} ", contact.ContactTitle );

			if ( !string.IsNullOrEmpty( contact.ContactFirstName ) )
				builder.AppendFormat( "{0} ", contact.ContactFirstName );

			// The last name is always appended, so a row with title "Mr", no first name and last
			// name "Jones" gives "Mr Jones".
			builder.Append( contact.ContactLastName );
			return builder.ToString();
		}
	}

	internal static class GetFormattedCrmListItemAddress
	{
		public static string Build( CrmListViewObject crmListItem )
		{
			var builder = new StringBuilder();
			// Street1 always gets a comma and space, so the text ends in a separator that the
			// final Substring removes; for example, Street1 "5 Elm Rd" and city "York" give "5 Elm
			// Rd, York".
			builder.AppendFormat( "{0}, ", crmListItem.MainAddressStreet1 );

			AppendAddressDetail( builder, crmListItem.MainAddressStreet2 );
			AppendAddressDetail( builder, crmListItem.MainAddressStreet3 );
			AppendAddressDetail( builder, crmListItem.MainAddressCity );
			AppendAddressDetail( builder, crmListItem.MainAddressState );
			AppendAddressDetail( builder, crmListItem.MainAddressPostCode );
			if ( !string.IsNullOrEmpty( crmListItem.MainAddressCountryName ) )
				AppendAddressDetail( builder, crmListItem.MainAddressCountryName );

			var addressString = builder.ToString();
			return addressString.Length > 0 ? addressString.Substring( 0, addressString.Length - 2 ) : string.Empty;
		}

		public static string BuildList( CrmListViewObject crmListItem )
		{
			var builder = new StringBuilder();
			// Street1 is written with no leading newline, and each later non-empty part starts on
			// a new line, so no trailing separator needs trimming.
			builder.AppendFormat( "{0}", crmListItem.MainAddressStreet1 );

			if ( !string.IsNullOrEmpty( crmListItem.MainAddressStreet2 ) )
				builder.AppendFormat( "{0}{1}", System.Environment.NewLine, crmListItem.MainAddressStreet2 );

			if ( !string.IsNullOrEmpty( crmListItem.MainAddressStreet3 ) )
				builder.AppendFormat( "{0}{1}", System.Environment.NewLine, crmListItem.MainAddressStreet3 );

			if ( !string.IsNullOrEmpty( crmListItem.MainAddressCity ) )
				builder.AppendFormat( "{0}{1}", System.Environment.NewLine, crmListItem.MainAddressCity );

			if ( !string.IsNullOrEmpty( crmListItem.MainAddressState ) )
				builder.AppendFormat( "{0}{1}", System.Environment.NewLine, crmListItem.MainAddressState );

			if ( !string.IsNullOrEmpty( crmListItem.MainAddressPostCode ) )
				builder.AppendFormat( "{0}{1}", System.Environment.NewLine, crmListItem.MainAddressPostCode );

			if ( !string.IsNullOrEmpty( crmListItem.MainAddressCountryName ) )
				builder.AppendFormat( "{0}{1}", System.Environment.NewLine, crmListItem.MainAddressCountryName );

			return builder.ToString();
		}

		/// <summary>
		/// Skips null or empty parts so that no empty segments appear between commas.
		/// </summary>
		private static void AppendAddressDetail( StringBuilder builder, string propertyValue )
		{
			if ( !string.IsNullOrEmpty( propertyValue ) )
				builder.AppendFormat( "{0}, ", propertyValue );
		}
	}
}
