using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    /// <summary>
    /// Library storing queries used by the Entity Services in the Static Data Management subsystem.
    /// </summary>
    public static class StaticDataQueryLibrary
    {
        /// <summary>
        /// Gets the list query condition based upon the type argument supplied.  Uses the generic
        /// type argument to accomodate/prevent subtle bug forms that would be present if alternative
        /// approaches were used, and also allows changing the queries that are part of Static Data
        /// Management subsystem easily.
        /// </summary>
        /// <typeparam name="TEntity">Generic type argument.</typeparam>
        /// <returns>Query that is used to return all records/items.</returns>
        /// <exception cref="ArgumentException">Thrown if the type argument is unknown.</exception>
        public static RdbQuery GetStandingDataListQuery<TEntity>()
            where TEntity : Entity
        {
            if (typeof(TEntity) == typeof(AirCarrier))
                return AirCarrierQueries.GetAllAirCarriersWithUsers();
            else if (typeof(TEntity) == typeof(Country))
                return CountryQueries.GetAllCountriesWithCurrencyAndUsers();
            else if (typeof(TEntity) == typeof(EuCustomsOffice))
                return EuCustomsOfficeQueries.GetAllEuCustomsOffices();
            else if (typeof(TEntity) == typeof(OceanCarrier))
                return OceanCarrierQueries.GetAllOceanCarriersWithAddressesAndUsers();
            else if (typeof(TEntity) == typeof(UnLocation))
                return UnLocationQueries.GetAllUnLocationsWithCountriesAndUsers();
            else if (typeof(TEntity) == typeof(WarehousePremises))
                return WarehousePremisesQueries.GetAllWarehousePremisesWithSupervisingOffice();
            else if (typeof(TEntity) == typeof(Shed))
                return ShedQueries.GetAllShedsWithLocationAndCountry();
            else if (typeof(TEntity) == typeof(Agent))
            {
                RdbQuery query = new RdbQuery(typeof(Agent), AgentDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
                query.AddClause(AgentDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
                return query;
            }
            else if (typeof(TEntity) == typeof (QuasalixSupervisingOffice))
                return QuasalixSupervisingOfficeQueries.GetAllQuasalixSupervisingOffices();            

            throw new ArgumentException("Invalid type parameter");
        }
    }
}
