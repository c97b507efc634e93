/*
 * Formats a CrmListViewObject's main address for FensaFen formatting or an unbound grid string
 * column. The layout is fixed at construction: either a single comma-separated line from Build or
 * one part per line from BuildList.
 */
using System;
using CYRETIX.Sequoia.Client.Crm.AccountsMainPage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Common.Resources;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Crm.DataConverters
{
	public class CrmListItemMainAddressDataConverter : DataConverter, IGridDataConverter
	{
		/// <summary>
		/// Set once by the constructor; the parameterless constructor chooses the single-line
		/// layout.
		/// </summary>
		private readonly bool m_BuildAsList;

		public CrmListItemMainAddressDataConverter() : this( false )
		{
		}

		public CrmListItemMainAddressDataConverter( bool buildAsList )
		{
			m_BuildAsList = buildAsList;
		}

		public UnboundColumnType ConvertsTo
		{
			get { return UnboundColumnType.String; }
		}

		public override Type DataType
		{
			get { return typeof( CrmListViewObject ); }
		}

		protected override object FormatCore( Type pDesiredType, object pValue )
		{
			if ( pValue is string )
				return pValue;

			var currentCrmListItem = pValue as CrmListViewObject;
			return Convert( currentCrmListItem );
		}

		public object Convert( object rowData )
		{
			var crmListItem = rowData as CrmListViewObject;

			if ( crmListItem == null )
				return string.Empty;

			// The list layout separates parts with Environment.NewLine rather than commas.
			if ( m_BuildAsList )
				return GetFormattedCrmListItemAddress.BuildList( crmListItem );

			return GetFormattedCrmListItemAddress.Build( crmListItem );
		}
	}
}
