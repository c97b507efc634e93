using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
	/// <summary>
	/// An object to hold queries for AirCarriers
	/// </summary>
	public static class AirCarrierQueries
	{
		#region Public Static Methods and Queries

		public static RdbQuery GetAllAirCarriers()
		{
			var rdbQuery = new RdbQuery(typeof(AirCarrier), AirCarrierDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
			return rdbQuery;
		}


		public static RdbQuery GetAllAirCarriersWithUsers()
		{
			var rdbQuery = GetAllAirCarriers();
			rdbQuery.AddSpan(EntityRelations.AirCarrier_CreatedBy);
			rdbQuery.AddSpan(EntityRelations.AirCarrier_ModifiedBy);
			return rdbQuery;
		}


		/// <summary>
		/// Gets the specified AirCarrier by Code
		/// </summary>
		/// <param name="airCarrierCode">The airCarrier code.</param>
		/// <returns></returns>
		public static RdbQuery GetAirCarrierFromCode(string airCarrierCode)
		{
			var rdbQuery = GetAllAirCarriers();
			rdbQuery.AddClause(EntityPropertyDescriptors.AirCarrier.Code.Name, EntityQueryOp.EQ, airCarrierCode);
			return rdbQuery;
		}


		/// <summary>
		/// Gets the specified AirCarrier by AirWaybill Prefix
		/// </summary>
		/// <param name="airWaybillPrefix">The airWaybill Prefix.</param>
		/// <returns></returns>
		public static RdbQuery GetAirCarriersFromAirwaybillPrefix(string airWaybillPrefix)
		{
			var rdbQuery = GetAllAirCarriers();
			rdbQuery.AddClause(EntityPropertyDescriptors.AirCarrier.AirWaybillPrefix.Name, EntityQueryOp.EQ, airWaybillPrefix);
			return rdbQuery;
		}


		public static RdbQuery GetAirCarriersForErts()
		{
			var rdbQuery = GetAllAirCarriers();
			return rdbQuery;
		}
		#endregion
	}
}
