/*
 * Shows the country of a SAD header's goods location as an ISO code, for display only. FormatCore
 * passes strings through and sends a header to GetCountryCode, which reads the country from the
 * goods location's UN location.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
	public class GoodsLocationCountryDataConverter : DataConverter
	{
		public override bool CanParse
		{
			get
			{
				return false;
			}
		}

		public override System.Type DataType
		{
			get
			{
				return typeof (SadHeader);
			}
		}

		protected override object FormatCore(System.Type pDesiredType, object pValue)
		{
			string value = pValue as string;
			if (value != null)
			{
				return value;
			}
			else
			{
				var sadHeader = pValue as SadHeader;
				if (!sadHeader.IsBusinessObjectNull())
				{
					return GetCountryCode(sadHeader);
				}
				return string.Empty;
			}
		}

		private static string GetCountryCode(SadHeader sadHeader)
		{
			// A header without a goods location shows an empty cell.
			if (sadHeader.GoodsLocation.IsBusinessObjectNull())
			{
				return string.Empty;
			}
			if (!sadHeader.GoodsLocation.UnLocation.IsBusinessObjectNull())
			{
				return sadHeader.GoodsLocation.UnLocation.Country.IsoCode;
			}
			else
			{
				// A goods location that has no UN location is shown as GB.
				return "GB";
			}
		}
	}
}
