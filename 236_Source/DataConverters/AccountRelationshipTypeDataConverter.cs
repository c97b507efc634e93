/*
 * Describes a CrmListViewObject's relationship types for FensaFen formatting. It joins the
 * customer, supplier and prospect descriptions whose flags are true, in that order, and strips the
 * final two characters. Strings pass through unchanged, and other values become empty text.
 */
using System;
using System.Text;
using CYRETIX.Sequoia.Client.Crm.AccountsMainPage;
using CYRETIX.Sequoia.Client.Crm.Properties;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Crm.DataConverters
{
	public class AccountRelationshipTypeDataConverter : FensaFen.UI.DataConverter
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
				return GetRelationshipType( currentRecord );

			return string.Empty;
		}

		private static string GetRelationshipType( CrmListViewObject recordToDisplay )
		{
			var builder = new StringBuilder();

			if ( recordToDisplay.IsCustomer == true )
				builder.Append( Resources.RelationshipTypeCustomerDescription );

			if ( recordToDisplay.IsSupplier == true )
				builder.Append( Resources.RelationshipTypeSupplierDescription );

			if ( recordToDisplay.IsProspect == true )
				builder.Append( Resources.RelationshipTypeProspectDescription );

			// No separator is added here, so each description resource is expected to end with its
			// own two-character separator; with no flags set, the result is empty.
			if ( builder.Length > 0 )
				builder.Remove( builder.Length - 2, 2 );

			return builder.ToString();
		}
	}
}
