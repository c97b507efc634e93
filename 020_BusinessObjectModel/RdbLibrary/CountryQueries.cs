using FensaFen.Persistence.Rdb;
using FensaFen.Persistence;
using System.Data.SqlClient;


namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
	/// <summary>
	/// This class contains all the queries relating to the Country Entity
	/// Basic logic is setup, the where clauses are not included in these, but in the wrapper methods below.
	/// Uses dynamic queries wherever possible to prevent breaking name changes.
	/// Queries are only returned so that the framework can define paging and sorting options respectively.
	/// </summary>
	public static class CountryQueries
	{
		/// <summary>
		/// Get all Countries in the system.
		/// </summary>
		/// <returns>RdbQuery instance. You can customize this further if required.</returns>
		public static RdbQuery GetAllCountries()
		{
			return new RdbQuery(typeof(Country));
		}

		/// <summary>
		/// Get all Active Countries in the system.
		/// </summary>
		/// <returns>RdbQuery instance.</returns>
		public static RdbQuery GetAllActiveCountries()
		{
			return new RdbQuery(typeof(Country), 
				EntityPropertyDescriptors.Country.IsActive.Name, EntityQueryOp.EQ, 1);
		}

		/// <summary>
		/// Get all Countries in the system with the primary currency included.
		/// </summary>
		/// <returns>RdbQuery instance.</returns>
		public static RdbQuery GetAllCountriesWithCurrencyAndUsers()
		{
			RdbQuery defaultQuery = GetAllActiveCountries();
			defaultQuery.AddSpan(EntityRelations.Currency_Country);
			defaultQuery.AddSpan(EntityRelations.User_Country_CreatedBy);
			defaultQuery.AddSpan(EntityRelations.User_Country_ModifiedBy);
			return defaultQuery;
		}

		/// <summary>
		/// Get all Transhipment Destination Countries for  Countries in the system with the primary currency included.
		///Excludes the passed country as we can never transship back to the current country
		/// </summary>
		/// <returns>RdbQuery instance.</returns>
		public static RdbQuery GetTranshipmentRemovalDestinationCountries(Country currentCountry)
		{
			RdbQuery defaultQuery = new RdbQuery(typeof(Country), EntityPropertyDescriptors.Country.CountryID.Name, EntityQueryOp.NE, currentCountry.CountryID);
			return defaultQuery;
		}

        /// <summary>
        /// Get <seealso cref="Country"/> by ISO code
        /// </summary>
        /// <param name="isoCode">Iso Code</param>
        /// <returns>RdbQuery instance.</returns>
        public static RdbQuery GetCountryByIsoCode(string isoCode)
        {
            return new RdbQuery(typeof(Country), EntityPropertyDescriptors.Country.IsoCode.Name, EntityQueryOp.EQ,
                                isoCode);
        }

        public static RdbQuery GetCountryByChiefCode(string chiefCode)
        {
            return new RdbQuery(typeof(Country), EntityPropertyDescriptors.Country.ChiefCode.Name, EntityQueryOp.EQ, chiefCode);
        }

        public static RdbQuery GetCountryByEuCode(string euCode)
        {
            return new RdbQuery(typeof(Country), EntityPropertyDescriptors.Country.EuCode.Name, EntityQueryOp.EQ, euCode);
        }

        /// <summary>
        /// Get the UK Country
        /// </summary>
        /// <returns></returns>
        public static RdbQuery GetUkCountry()
        {
            return GetCountryByIsoCode("GB");
        }

        /// <summary>
        /// Gets the country that this euCustomsOffice is a part of using the reference
        /// </summary>
        /// <returns></returns>
		public static RdbQuery GetEuCustomsOfficeCountry(EuCustomsOffice euCustomsOffice)
		{
			RdbQuery query = new RdbQuery(typeof (Country));
			query.AddSpan(EntityRelations.Country_CountryGroupMembership);
			query.AddSpan(EntityRelations.Country_CountryGroupMembership, EntityRelations.CountryGroup_CountryGroupMembership);

			query.AddClause(CountryDataRow.IsoCodeEntityColumn, EntityQueryOp.EQ, euCustomsOffice.CustomsOfficeReference.Substring(0,2));
			return query;
		}

		/// <summary>
		/// Gets the Country Groups that the passed Country belongs to
		/// </summary>
		/// <returns></returns>
		public static RdbQuery GetAssociatedCountryGroups(Country country)
		{
			RdbQuery query = new RdbQuery(typeof(CountryGroupMembership), CountryGroupMembershipDataRow.CountryIDEntityColumn, EntityQueryOp.EQ, country.CountryID);
			query.AddSpan(EntityRelations.CountryGroup_CountryGroupMembership);
			return query;
		}
	}
}
