/*
 * Formats a CrmListViewObject as an active or inactive status description taken from resources,
 * for FensaFen display formatting. Strings pass through, and values of other types give empty
 * text.
 */
using System;
using CYRETIX.Sequoia.Client.Crm.AccountsMainPage;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Crm.DataConverters
{
	public class AccountStatusDataConverter : FensaFen.UI.DataConverter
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
				return GetStatus( currentRecord );

			return string.Empty;
		}

		private static string GetStatus( CrmListViewObject recordToDisplay )
		{
			// IsActive alone decides the text; there is no third state.
			return recordToDisplay.IsActive ? Client.Crm.Properties.Resources.StatusActiveDescription : Client.Crm.Properties.Resources.StatusInactiveDescription;
		}
	}
}
