/*
 * Grid converter that fills an unbound string column from a list row by joining the air waybill
 * prefix and master with a hyphen. For example, prefix "123" and master "45678901" give
 * "123-45678901".
 */
using CYRETIX.Sequoia.Client.Erts.ConsignmentsPage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Erts.DataConverters
{
	/// <summary>
	/// This class is responsible for displaying the awb prefix and awb master as a combined string instead of being split.
	/// </summary>
	public class ErtsFullMasterAirwaybillDataConverter : CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.IGridDataConverter, CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.IGridDataConverter
	{
		#region public properties
		public UnboundColumnType ConvertsTo
		{
			get { return UnboundColumnType.String; }
		}

		/// <summary>
		/// rowData that is not an ErtsInventoryListViewObject becomes null through the "as" cast,
		/// which yields an empty string.
		/// </summary>
		public object Convert(object rowData)
		{
			return FormattedFullMasterAirwaybill(rowData as ErtsInventoryListViewObject);
		}
		#endregion

		#region private members
		private static string FormattedFullMasterAirwaybill(ErtsInventoryListViewObject listErtsInventoryViewObject)
		{
			// Both parts are required. A missing prefix or master gives an empty cell, never a
			// partial value such as "123-".
			if (listErtsInventoryViewObject == null ||
				string.IsNullOrEmpty(listErtsInventoryViewObject.AirWaybillPrefix) ||
				string.IsNullOrEmpty(listErtsInventoryViewObject.AirWaybillMaster))
			{
				return string.Empty;
			}
			return string.Format("{0}-{1}", listErtsInventoryViewObject.AirWaybillPrefix, listErtsInventoryViewObject.AirWaybillMaster);
		}
		#endregion
	}
}
