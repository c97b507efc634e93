/*
 * Supplies the image for a grid column that marks which account address is primary. Convert
 * returns the primary-marker resource image for a primary address and a blank 1x1 bitmap
 * otherwise, so every cell holds an Image.
 */
using System.Drawing;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Common.Resources;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.Crm.DataConverters
{
	public class AccountAddressPrimaryIndicatorDataConverter : IGridDataConverter
	{
		/// <summary>
		/// Blank placeholder, one per converter instance, reused for every non-primary or null row.
		/// </summary>
		private readonly Image m_NoImage = new Bitmap( 1, 1 );
		private readonly Image m_PrimaryImage = Resources.crmSetAsPrimaryImage;

		public UnboundColumnType ConvertsTo
		{
			get { return UnboundColumnType.Object; }
		}

		public object Convert( object rowData )
		{
			AccountAddress accountAddress = rowData as AccountAddress;

			if ( accountAddress.IsBusinessObjectNull() )
				return m_NoImage;

			return GetImageForPrimaryContactRecord( accountAddress );
		}

		private object GetImageForPrimaryContactRecord( AccountAddress accountAddress )
		{
			if ( accountAddress.IsPrimaryAddress == false )
				return m_NoImage;
			return m_PrimaryImage;
		}
	}
}
