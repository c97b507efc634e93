using System.Linq;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Converts between an airport's IATA code and its CHIEF code (the one-letter code that starts an air UCR),
    /// as the UnLocation reference data records them.
    /// </summary>
    public static class ChiefAirportCodeHelper
    {
        public static string GetChiefAirportCode(string iataAirportCode)
        {
            var airport = FindAirport(UnLocationDataRow.IataPortCodeEntityColumn, iataAirportCode);
            return airport == null ? string.Empty : airport.ChiefCode;
        }

        public static string GetIataAirportCode(string chiefAirportCode)
        {
            var airport = FindAirport(UnLocationDataRow.ChiefCodeEntityColumn, chiefAirportCode);
            return airport == null ? string.Empty : airport.IataPortCode;
        }

        private static UnLocation FindAirport(EntityColumn column, string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }

            var query = new EntityQuery(typeof(UnLocation), column, EntityQueryOp.EQ, code);
            query.AddClause(UnLocationDataRow.IsAirPortEntityColumn, EntityQueryOp.EQ, true);
            query.AddOperator(EntityBooleanOp.And);
            return PersistenceManager.DefaultManager.GetEntities<UnLocation>(query).FirstOrDefault();
        }
    }
}
