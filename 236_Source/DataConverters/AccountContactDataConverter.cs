/*
 * Renders a Contact as a display name for both FensaFen formatting and an unbound grid string
 * column. FormatCore forwards non-string values to Convert, which builds the name with
 * GetFormattedName.Build.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Common.Resources;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Crm.DataConverters
{
	public class AccountContactDataConverter : FensaFen.UI.DataConverter, IGridDataConverter
	{
		public UnboundColumnType ConvertsTo
		{
			get { return UnboundColumnType.String; }
		}

		public override Type DataType
		{
			get { return typeof (Contact); }
		}

		protected override object FormatCore( Type pDesiredType, object pValue )
		{
			if ( pValue is string )
				return pValue;

			Contact currentContact = pValue as Contact;
			return Convert( currentContact );
		}

		public object Convert( object rowData )
		{
			Contact contact = rowData as Contact;

			// Null or non-Contact input gives an empty string, and so does a null business object
			// below.
			if (contact == null)
				return string.Empty;

			if ( !contact.IsBusinessObjectNull() )
				return GetFormattedName.Build( contact );

			return string.Empty;
		}
	}
}
