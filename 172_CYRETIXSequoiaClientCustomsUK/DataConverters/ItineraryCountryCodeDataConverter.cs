/*
 * Shows a Country by its ChiefCode. The class serves both as a display-only DataConverter and as a
 * grid column converter, and both routes funnel into DoConversion.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
	public class ItineraryCountryCodeDataConverter : DataConverter, IGridDataConverter
	{
		public override System.Type DataType
		{
			get
			{
				return typeof (Country);
			}
		}

		public UnboundColumnType ConvertsTo
		{
			get
			{
				return UnboundColumnType.String;
			}
		}

		public override bool CanParse
		{
			get
			{
				return false;
			}
		}

		protected override object FormatCore(System.Type pDesiredType, object pValue)
		{
			if (pValue is string)
			{
				return pValue;
			}
			// A non-Country value reaches DoConversion as null.
			return DoConversion(pValue as Country);
		}

		public object Convert(object rowData)
		{
			// Rows that are not a Country are cast to null here.
			return DoConversion(rowData as Country);
		}

		private string DoConversion(Country country)
		{
			// When IsBusinessObjectNull reports true, the cell is empty.
			if (country.IsBusinessObjectNull())
			{
				return string.Empty;
			}
			return country.ChiefCode;
		}
	}
}
