/*
 * Grid converter that fills an unbound string column by joining a row's shed code and shed
 * location with a space. For example, "S1" and "North" give "S1 North".
 */
using CYRETIX.Sequoia.Client.Erts.ConsignmentsPage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Erts.DataConverters
{
	/// <summary>
	/// This class is responsible for displaying the shed code and shed location as a combined string instead of being split.
	/// </summary>
	public class ErtsShedDataConverter : CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.IGridDataConverter, CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.IGridDataConverter
	{
		#region public properties
		public UnboundColumnType ConvertsTo
		{
			get { return UnboundColumnType.String; }
		}

		/// <summary>
		/// A non-row value becomes null through the "as" cast, which gives an empty string.
		/// </summary>
		public object Convert(object rowData)
		{
			return FormattedShedDetails(rowData as ErtsInventoryListViewObject);
		}
		#endregion

		#region private members
		private static string FormattedShedDetails(ErtsInventoryListViewObject listErtsInventoryViewObject)
		{
			// Both the code and the location must be non-empty. Otherwise the cell shows an empty
			// string rather than one part.
			if (listErtsInventoryViewObject == null ||
				string.IsNullOrEmpty(listErtsInventoryViewObject.ShedCode) ||
				string.IsNullOrEmpty(listErtsInventoryViewObject.ShedLocation))
			{
				return string.Empty;
			}
			return string.Format("{0} {1}", listErtsInventoryViewObject.ShedCode, listErtsInventoryViewObject.ShedLocation);
		} 
		#endregion
	}
}
