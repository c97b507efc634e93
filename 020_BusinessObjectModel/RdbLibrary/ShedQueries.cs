namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
	#region Usings

	using System;

	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;

	#endregion Usings

	/// <summary>
	/// Queries used to retrieve shed records.
	/// </summary>
	public static class ShedQueries
	{
		#region Static Methods

		/// <summary>
		/// Gets all active sheds.
		/// </summary>
		/// <returns>An <see cref="FensaFen.Persistence.Rdb.RdbQuery"/> that when executed will fetch shed records.</returns>
		public static FensaFen.Persistence.Rdb.RdbQuery GetAllSheds()
		{
			var query = new RdbQuery(typeof(Shed), ShedDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
			return query;
		}

		/// <summary>
		/// Function to fetch the shed by the shed's code as passed in.
		/// </summary>
		/// <param name="shedCode">Shed code.</param>
		/// <returns>An RdbQuery that when Executed will fetch the shed.</returns>
		public static FensaFen.Persistence.Rdb.RdbQuery GetShedByCode(string shedCode)
		{
			var query = GetAllSheds();
			query.AddClause(ShedDataRow.CodeEntityColumn, EntityQueryOp.EQ, shedCode);
			return query;
		}

		/// <summary>
		/// Function to fetch the shed by the shed's code as passed in.
		/// </summary>
		/// <param name="shedCode">Shed code.</param>
		/// <param name="iataPort">Iata port for UnLocation.</param>
		/// <returns>An RdbQuery that when Executed will fetch the shed.</returns>
		public static FensaFen.Persistence.Rdb.RdbQuery GetShedByCodeAndIataPort(string shedCode, string iataPort)
		{
			var query = GetAllSheds();
			query.AddClause(ShedDataRow.CodeEntityColumn, EntityQueryOp.EQ, shedCode);

			RdbSubquery unLocation = query.AddSubquery(EntityRelations.UnLocation_Shed);
			unLocation.AddClause(UnLocationDataRow.IataPortCodeEntityColumn, EntityQueryOp.EQ, iataPort);

			return query;
		}

		public static FensaFen.Persistence.Rdb.RdbQuery GetUkShed(string shedCode)
		{
			var query = GetAllSheds();
			query.AddClause(ShedDataRow.CodeEntityColumn, EntityQueryOp.EQ, shedCode);

			RdbSubquery country = query.AddSubquery(EntityRelations.Country_Shed);
			country.AddClause(CountryDataRow.CountryIDEntityColumn, EntityQueryOp.EQ, new Guid("fc2fc923-f511-4ff6-a0a9-934539322749"));
			return query;
		}

		public static FensaFen.Persistence.Rdb.RdbQuery GetAllUkSheds()
		{
			var query = GetAllSheds();

			RdbSubquery country = query.AddSubquery(EntityRelations.Country_Shed);
			country.AddClause(CountryDataRow.CountryIDEntityColumn, EntityQueryOp.EQ, new Guid("fc2fc923-f511-4ff6-a0a9-934539322749"));
			return query;
		}

		/// <summary>
		/// Function to fetch the shed by the provided Location.
		/// </summary>
		/// <param name="shedLocation">Shed location.</param>
		/// <returns>An RdbQuery that when Executed will fetch the shed.</returns>
		public static FensaFen.Persistence.Rdb.RdbQuery GetShedByLocation(string shedLocation)
		{
			var query = GetAllSheds();
			query.AddClause(EntityPropertyDescriptors.Shed.ShedLocation.Name, EntityQueryOp.EQ, shedLocation);
			return query;
		}

		/// <summary>
		/// Function to fetch the shed by its iatA port name.
		/// </summary>
		/// <param name="iataPort">Iata port name for sheds.</param>
		/// <returns>An RdbQuery that when Executed will fetch the shed.</returns>
		public static FensaFen.Persistence.Rdb.RdbQuery GetShedsByIataPort(string iataPort)
		{
			var query = GetAllSheds();
			RdbSubquery unLocation = query.AddSubquery(EntityRelations.UnLocation_Shed);
			unLocation.AddClause(UnLocationDataRow.IataPortCodeEntityColumn, EntityQueryOp.EQ, iataPort);
			return query;
		}

		public static FensaFen.Persistence.Rdb.RdbQuery GetAllInterAirportRemovalSheds()
		{
			var query = GetAllSheds();
			RdbSubquery unLocation = query.AddSubquery(EntityRelations.UnLocation_Shed);
			unLocation.AddClause(UnLocationDataRow.IsInterAirportDestinationEntityColumn, EntityQueryOp.EQ, true);
			RdbSubquery country = unLocation.AddSubquery(EntityRelations.Country_UnLocation);
			country.AddClause(CountryDataRow.IsoCodeEntityColumn, EntityQueryOp.EQ, "GB");
			return query;
		}

		public static FensaFen.Persistence.Rdb.RdbQuery GetInterAirportRemovalShedsByIataPort(string iataPort)
		{
			var query = GetAllSheds();
			RdbSubquery unLocation = query.AddSubquery(EntityRelations.UnLocation_Shed);
			unLocation.AddClause(UnLocationDataRow.IsInterAirportDestinationEntityColumn, EntityQueryOp.EQ, true);
			unLocation.AddClause(UnLocationDataRow.IataPortCodeEntityColumn, EntityQueryOp.EQ, iataPort);
			RdbSubquery country = unLocation.AddSubquery(EntityRelations.Country_UnLocation);
			country.AddClause(CountryDataRow.IsoCodeEntityColumn, EntityQueryOp.EQ, "GB");
			return query;
		}

		public static FensaFen.Persistence.Rdb.RdbQuery GetInterAirportRemovalShedsByShedCode(string shedCode)
		{
			var query = GetAllSheds();
			query.AddClause(ShedDataRow.CodeEntityColumn, EntityQueryOp.EQ, shedCode);
			RdbSubquery unLocation = query.AddSubquery(EntityRelations.UnLocation_Shed);
			unLocation.AddClause(UnLocationDataRow.IsInterAirportDestinationEntityColumn, EntityQueryOp.EQ, true);
			RdbSubquery country = unLocation.AddSubquery(EntityRelations.Country_UnLocation);
			country.AddClause(CountryDataRow.IsoCodeEntityColumn, EntityQueryOp.EQ, "GB");
			return query;
		}

		public static FensaFen.Persistence.Rdb.RdbQuery GetInterAirportRemovalShedsByCodeAndIataPort(string shedCode, string iataPort)
		{
			var query = GetAllSheds();
			query.AddClause(ShedDataRow.CodeEntityColumn, EntityQueryOp.EQ, shedCode);
			RdbSubquery unLocation = query.AddSubquery(EntityRelations.UnLocation_Shed);
			unLocation.AddClause(UnLocationDataRow.IsInterAirportDestinationEntityColumn, EntityQueryOp.EQ, true);
			unLocation.AddClause(UnLocationDataRow.IataPortCodeEntityColumn, EntityQueryOp.EQ, iataPort);
			RdbSubquery country = unLocation.AddSubquery(EntityRelations.Country_UnLocation);
			country.AddClause(CountryDataRow.IsoCodeEntityColumn, EntityQueryOp.EQ, "GB");
			return query;
		}

		/// <summary>
		/// Function to fetch all active shed records with their UN location and country.
		/// </summary>
		/// <returns>All active shed records.</returns>
		public static FensaFen.Persistence.Rdb.RdbQuery GetAllShedsWithLocationAndCountry()
		{
			var query = GetAllSheds();
			query.AddSpan(EntityRelations.Shed_UnLocation);
			query.AddSpan(EntityRelations.Shed_Country);
			return query;
		}

		/// <summary>
		/// Function to fetch the other shed records with the same Code and UN location.
		/// May not be more than one, but will return everything needed to display them on screen together comparatively.
		/// </summary>
		/// <param name="shed">Shed.</param>
		/// <returns>An RdbQuery that when Executed will fetch the shed.</returns>
		public static FensaFen.Persistence.Rdb.RdbQuery GetShedsWithSameNameAndLocation(Shed shed)
		{
			var query = new RdbQuery(typeof(Shed), ShedDataRow.CodeEntityColumn, EntityQueryOp.EQ, shed.Code);
			query.AddClause(new EntityQueryClause(ShedDataRow.UnLocationIDEntityColumn, EntityQueryOp.EQ, shed.UnLocationID));
			query.AddOperator(EntityBooleanOp.And);
			query.AddClause(new EntityQueryClause(ShedDataRow.ShedIDEntityColumn, EntityQueryOp.NE, shed.ShedID));
			query.AddOperator(EntityBooleanOp.And);

			return query;
		}

		#endregion Static Methods
	}
}
