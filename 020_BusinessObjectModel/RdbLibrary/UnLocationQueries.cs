/*
 * Builds UnLocation queries for port and airport lists and lookups. Many methods start from
 * GetAllUnLocations (active, non-pseudo) or GetUkPorts and add clauses, so a change to those base
 * filters reaches every derived query. Filters combine IsActive, IsPseudoPort and
 * IsInterAirportDestination with checks that the IATA or location code is present. Country
 * conditions test the country's ISO code or id through a subquery over Country_UnLocation, and
 * spans bring related countries and users with the results.
 */
using System;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary {
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    public static class UnLocationQueries {
        public static RdbQuery GetAllUnLocations() {
            // This is the base filter reused by many methods below: active locations that are not
            // pseudo ports. Each call returns a new RdbQuery, so clauses a caller adds do not leak
            // into other queries.
            var query = new RdbQuery(typeof (UnLocation), UnLocationDataRow.IsPseudoPortEntityColumn, EntityQueryOp.EQ, false);
            query.AddClause(UnLocationDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
            return query;
        }

        // Gets all UnLocations
        public static RdbQuery GetAllUnLocationsWithCountries() {
            RdbQuery query = GetAllUnLocations();

            // Get country
            query.AddSpan(EntityRelations.Country_UnLocation);

            return query;
        }

        // Gets all UnLocations
        public static RdbQuery GetAllUnLocationsWithCountriesAndUsers() {
            RdbQuery query = GetAllUnLocationsWithCountries();

            // Get users
            query.AddSpan(EntityRelations.UnLocation_CreatedBy);
            // Both user relations are spanned, on top of the country span inherited from
            // GetAllUnLocationsWithCountries.
            query.AddSpan(EntityRelations.UnLocation_ModifiedBy);

            return query;
        }

        public static RdbQuery GetAirportOfDestinationForErts() {
            var query = GetAllUnLocations();
            // An airport here is a location whose IATA code is neither null nor a single space.
            // The same pair of clauses recurs in the airport methods below.
            query.AddClause(EntityPropertyDescriptors.UnLocation.IataPortCode.Name, EntityQueryOp.IsNotNull, true);
            query.AddClause(EntityPropertyDescriptors.UnLocation.IataPortCode.Name, EntityQueryOp.NE, " ");
            return query;
        }

        public static RdbQuery GetAirportOfOriginForErts() {
            RdbQuery query = GetAllUnLocations();
            // The subquery restricts on the related Country, keeping only locations whose ISO code
            // is not GB, so UK airports are left out of this origin list.
            query.AddSubquery(EntityRelations.Country_UnLocation).AddClause(EntityPropertyDescriptors.Country.IsoCode.Name, EntityQueryOp.NE, "GB");
            query.AddClause(EntityPropertyDescriptors.UnLocation.IataPortCode.Name, EntityQueryOp.IsNotNull, true);
            query.AddClause(EntityPropertyDescriptors.UnLocation.IataPortCode.Name, EntityQueryOp.NE, " ");
            return query;
        }

        public static RdbQuery GetAirportOfOriginForJob() {
            RdbQuery query = GetAllUnLocations();
            query.AddClause(EntityPropertyDescriptors.UnLocation.IataPortCode.Name, EntityQueryOp.IsNotNull, true);
            query.AddClause(EntityPropertyDescriptors.UnLocation.IataPortCode.Name, EntityQueryOp.NE, " ");
            return query;
        }

        /// <summary>
        /// This builds the same filter as GetIataAirports() and GetAirportOfOriginForJob(), but as
        /// a separate query, so editing one does not change the others.
        /// </summary>
        public static RdbQuery GetAirportOfOriginForExportJob() {
            RdbQuery query = GetAllUnLocations();
            query.AddClause(EntityPropertyDescriptors.UnLocation.IataPortCode.Name, EntityQueryOp.IsNotNull, true);
            query.AddClause(EntityPropertyDescriptors.UnLocation.IataPortCode.Name, EntityQueryOp.NE, " ");
            return query;
        }

        public static RdbQuery GetAirportOfDestinationForExportJob() {
            RdbQuery query = GetAllUnLocations();
            // This gives the same result set as GetAirportOfOriginForErts: non-GB, active,
            // non-pseudo locations with an IATA code.
            query.AddSubquery(EntityRelations.Country_UnLocation).AddClause(EntityPropertyDescriptors.Country.IsoCode.Name, EntityQueryOp.NE, "GB");
            query.AddClause(EntityPropertyDescriptors.UnLocation.IataPortCode.Name, EntityQueryOp.IsNotNull, true);
            query.AddClause(EntityPropertyDescriptors.UnLocation.IataPortCode.Name, EntityQueryOp.NE, " ");
            return query;
        }

        public static RdbQuery GetIataAirports() {
            var query = GetAllUnLocations();
            query.AddClause(EntityPropertyDescriptors.UnLocation.IataPortCode.Name, EntityQueryOp.IsNotNull, true);
            query.AddClause(EntityPropertyDescriptors.UnLocation.IataPortCode.Name, EntityQueryOp.NE, " ");
            return query;
        }

        public static RdbQuery GetIataAirports(string iataPort) {
            var query = GetIataAirports();
            // This narrows the airport list to one IATA code. For example, "LHR" returns only
            // active, non-pseudo locations carrying that code.
            query.AddClause(EntityPropertyDescriptors.UnLocation.IataPortCode.Name, EntityQueryOp.EQ, iataPort);
            return query;
        }

        public static RdbQuery GetInterAirportRemovalDestinationPorts() {
            RdbQuery query = GetUkPorts();
            // Because this starts from GetUkPorts rather than GetAllUnLocations, the results are
            // active GB locations flagged as inter-airport destinations, and pseudo ports are not
            // excluded.
            query.AddClause(UnLocationDataRow.IsInterAirportDestinationEntityColumn, EntityQueryOp.EQ, true);
            return query;
        }

        public static RdbQuery GetUkPorts() {
            // This query is built from scratch rather than from GetAllUnLocations, so pseudo ports
            // are included. The IATA test here compares against string.Empty instead of a single
            // space and has no null clause.
            var query = new RdbQuery(typeof (UnLocation));
            query.AddClause(UnLocationDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
            query.AddClause(EntityPropertyDescriptors.UnLocation.IataPortCode.Name, EntityQueryOp.NE, string.Empty);
            query.AddSubquery(EntityRelations.Country_UnLocation).AddClause(EntityPropertyDescriptors.Country.IsoCode.Name, EntityQueryOp.EQ, "GB");
            return query;
        }

        // ReSharper disable UnusedMethodReturnValue.Global
        public static RdbQuery GetUnLocationFromIataPortCode(string iataPortCode) {
            // ReSharper restore UnusedMethodReturnValue.Global

            var query = new RdbQuery(typeof (UnLocation), EntityPropertyDescriptors.UnLocation.IataPortCode.Name, EntityQueryOp.EQ, iataPortCode);
            // Only the IATA code and IsActive are checked, so pseudo ports and locations in any
            // country can match, and more than one row may come back.
            query.AddClause(UnLocationDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
            return query;
        }

        public static RdbQuery GetUnLocationFromChiefCode(string chiefCode) {
            // The chief code lookup has the same shape: any country, and pseudo ports included.
            var query = new RdbQuery(typeof (UnLocation), EntityPropertyDescriptors.UnLocation.ChiefCode.Name, EntityQueryOp.EQ, chiefCode);
            query.AddClause(UnLocationDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
            return query;
        }

        public static RdbQuery GetUkPortsFromIataPortCode(string iataPortCode) {
            RdbQuery query = GetUkPorts();
            // This is an exact IATA match within GetUkPorts, so a non-GB location with the same
            // code is not returned.
            query.AddClause(EntityPropertyDescriptors.UnLocation.IataPortCode.Name, EntityQueryOp.EQ, iataPortCode);
            return query;
        }

        public static RdbQuery GetTranshipmentRemovalDestinationPorts(Country currentCountry) {
            var query = new RdbQuery(typeof (UnLocation));
            query.AddClause(UnLocationDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
            query.AddClause(EntityPropertyDescriptors.UnLocation.IataPortCode.Name, EntityQueryOp.NE, string.Empty);
            // currentCountry must not be null. Its CountryID is read while the query is built, so
            // a null throws NullReferenceException here rather than when the query runs.
            query.AddSubquery(EntityRelations.Country_UnLocation).AddClause(EntityPropertyDescriptors.Country.CountryID.Name, EntityQueryOp.NE, currentCountry.CountryID);
            return query;
        }

        public static RdbQuery GetTranshipmentRemovalShipmentPorts(Country currentCountry) {
            var query = new RdbQuery(typeof (UnLocation));
            query.AddClause(UnLocationDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
            query.AddClause(EntityPropertyDescriptors.UnLocation.IataPortCode.Name, EntityQueryOp.NE, string.Empty);
            // This is the same filter as the destination query except for EQ: shipment ports are
            // inside currentCountry, while destination ports are outside it.
            query.AddSubquery(EntityRelations.Country_UnLocation).AddClause(EntityPropertyDescriptors.Country.CountryID.Name, EntityQueryOp.EQ, currentCountry.CountryID);
            return query;
        }

        public static RdbQuery GetUnLocationsByUnLocationCode(string code) {
            // This matches the location code, not the IATA code, and keeps only active rows.
            var query = new RdbQuery(typeof (UnLocation), UnLocationDataRow.CodeEntityColumn, EntityQueryOp.EQ, code);
            query.AddClause(UnLocationDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
            return query;
        }

        public static RdbQuery GetUnLocationById(Guid id) {
            // Even a lookup by UnLocationID requires IsActive, so the id of an inactive location
            // yields no row.
            var query = new RdbQuery(typeof (UnLocation), EntityPropertyDescriptors.UnLocation.UnLocationID.Name, EntityQueryOp.EQ, id);
            query.AddClause(UnLocationDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
            return query;
        }

        public static RdbQuery ImportAirportOfLoading(string enterpriseCountry) {
            var query = new RdbQuery(typeof (UnLocation));
            query.AddClause(UnLocationDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
            // enterpriseCountry is compared with the country's ISO code, so it must be in that
            // form; for example, "GB" leaves out UK locations. No IATA or pseudo-port filter is
            // applied.
            query.AddSubquery(EntityRelations.Country_UnLocation).AddClause(CountryDataRow.IsoCodeEntityColumn, EntityQueryOp.NE, enterpriseCountry);
            return query;
        }

        public static RdbQuery GetPortsInAnAirTransportZoneOrAoaOr999Query() {
            var query = new RdbQuery(typeof (UnLocation));
            query.AddClause(UnLocationDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
            query.AddClause(UnLocationDataRow.AirTransportZoneIDEntityColumn, EntityQueryOp.IsNotNull);
            query.AddClause(UnLocationDataRow.IataPortCodeEntityColumn, EntityQueryOp.EQ, "AOA");
            // Each Or follows the clause it joins to the one before it, so a location qualifies by
            // having an air transport zone, or the IATA code AOA, or 999. The IsActive clause is
            // added ahead of this chain.
            query.AddOperator(EntityBooleanOp.Or);
            query.AddClause(UnLocationDataRow.IataPortCodeEntityColumn, EntityQueryOp.EQ, "999");
            query.AddOperator(EntityBooleanOp.Or);
            return query;
        }

        public static RdbQuery GetPortsInAnAirTransportZoneOrAoaOr999Query(string code) {
            var query = new RdbQuery(typeof (UnLocation));
            query.AddClause(UnLocationDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
            query.AddClause(UnLocationDataRow.AirTransportZoneIDEntityColumn, EntityQueryOp.IsNotNull);
            query.AddClause(UnLocationDataRow.IataPortCodeEntityColumn, EntityQueryOp.EQ, "AOA");
            query.AddOperator(EntityBooleanOp.Or);
            query.AddClause(UnLocationDataRow.IataPortCodeEntityColumn, EntityQueryOp.EQ, "999");
            query.AddOperator(EntityBooleanOp.Or);
            query.AddClause(UnLocationDataRow.IataPortCodeEntityColumn, EntityQueryOp.EQ, code);
            // The caller's code is joined by And to the Or chain, which restricts the same set to
            // one IATA code. For example, "AOA" keeps only that location, provided it is active.
            query.AddOperator(EntityBooleanOp.And);
            return query;
        }

        public static RdbQuery GetUkPortsFromChiefCode(string chiefCode) {
            RdbQuery query = GetAllUnLocations();
            // This chief code lookup is limited to active, non-pseudo GB locations, whereas
            // GetUnLocationFromChiefCode accepts any country and pseudo ports.
            query.AddSubquery(EntityRelations.Country_UnLocation).AddClause(CountryDataRow.IsoCodeEntityColumn, EntityQueryOp.EQ, "GB");

            query.AddClause(EntityPropertyDescriptors.UnLocation.ChiefCode.Name, EntityQueryOp.EQ, chiefCode);
            return query;
        }

        public static RdbQuery GetNonUkOceanPorts() {
            var query = GetAllUnLocations();
            query.AddSubquery(EntityRelations.Country_UnLocation).AddClause(EntityPropertyDescriptors.Country.IsoCode.Name, EntityQueryOp.NE, "GB");
            // Ocean ports are identified by a location code that is present and not a single
            // space, where the airport queries test the IATA code instead.
            query.AddClause(EntityPropertyDescriptors.UnLocation.Code.Name, EntityQueryOp.IsNotNull, true);
            query.AddClause(EntityPropertyDescriptors.UnLocation.Code.Name, EntityQueryOp.NE, " ");
            return query;
        }

        public static RdbQuery GetUkOceanPorts() {
            var query = GetAllUnLocations();
            // This differs from GetNonUkOceanPorts only in using EQ, which keeps GB locations.
            query.AddSubquery(EntityRelations.Country_UnLocation).AddClause(EntityPropertyDescriptors.Country.IsoCode.Name, EntityQueryOp.EQ, "GB");
            query.AddClause(EntityPropertyDescriptors.UnLocation.Code.Name, EntityQueryOp.IsNotNull, true);
            query.AddClause(EntityPropertyDescriptors.UnLocation.Code.Name, EntityQueryOp.NE, " ");
            return query;
        }

        public static RdbQuery GetOceanPorts() {
            var query = GetAllUnLocations();
            // There is no country condition, so UK and non-UK ocean ports are both returned.
            query.AddClause(EntityPropertyDescriptors.UnLocation.Code.Name, EntityQueryOp.IsNotNull, true);
            query.AddClause(EntityPropertyDescriptors.UnLocation.Code.Name, EntityQueryOp.NE, " ");
            return query;
        }
    }
}
