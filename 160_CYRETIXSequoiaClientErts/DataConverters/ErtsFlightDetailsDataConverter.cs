using CYRETIX.Sequoia.Client.Erts.ConsignmentsPage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Erts.DataConverters
{
	/// <summary>
	/// This class is responsible for displaying the flight details (carrier code flight number and flight date) as a combined string instead of being split.
	/// </summary>
	public class ErtsFlightDetailsDataConverter : CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.IGridDataConverter, CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.IGridDataConverter
	{
		#region public properties
		public UnboundColumnType ConvertsTo
		{
			get { return UnboundColumnType.String; }
		}

		public object Convert(object rowData)
		{
			return FormattedFlightDetails(rowData as ErtsInventoryListViewObject);
		}
		#endregion

		#region private members
		private static string FormattedFlightDetails(ErtsInventoryListViewObject record)
		{
			if(record == null) return string.Empty;
			if (string.IsNullOrEmpty(record.CarrierCode) ||
				string.IsNullOrEmpty(record.FlightNumber) ||
				!record.FlightDate.HasValue)
			{
				return string.Empty;
			}
			return string.Format("{0} {1} {2}", record.CarrierCode, record.FlightNumber, record.FlightDate.Value.ToShortDateString());
		}
		#endregion
	}
}
