/*
 * Turns a CrmListViewObject's packed account-type keys into a readable, comma-separated list for
 * FensaFen formatting. Each key is looked up in client resources. When no text is found, the key
 * is replaced with an unknown-type caption.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CYRETIX.Sequoia.Client.Crm.AccountsMainPage;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Crm.DataConverters
{
	public class AccountTypeDataConverter : FensaFen.UI.DataConverter
	{
		public override Type DataType
		{
			get { return typeof( CrmListViewObject ); }
		}

		protected override object FormatCore( Type pDesiredType, object pValue )
		{
            if (pValue is string)
            {
                return pValue;
            }

            var currentRecord = pValue as CrmListViewObject;
			if ( currentRecord != null )
				return GetAccountType( currentRecord );

			return string.Empty;
		}

		private static string GetAccountType( CrmListViewObject recordToDisplay )
		{
			var builder = new StringBuilder();

			if ( !string.IsNullOrEmpty( recordToDisplay.AccountTypes ) )
			{
				// Keys are separated by the pilcrow character. For example, "A¶B" with both keys
				// known yields "descA, descB, ", and the final comma and space are removed below.
				var accountTypes = recordToDisplay.AccountTypes.Split( '¶' );
				foreach ( var accountType in accountTypes )
				{
					var typeDescription = ClientResources.GetString( accountType );
					if ( string.IsNullOrEmpty( typeDescription ) )
						typeDescription = Resources.resUnknownType;
					builder.Append( typeDescription );
					builder.Append( ", " );
				}
			}
			if ( builder.Length > 0 )
				builder.Remove( builder.Length - 2, 2 );

			return builder.ToString();
		}
	}
}
