// Written for the build: BusinessObjectFunctions names a ChiefAirportCodeHelper that no file of this part declares. It
// converts between an airport's IATA code and its CHIEF code (the letter an air UCR starts with) as this model's
// UnLocation reference data records them.
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System.Linq;
  using FensaFen.Persistence;

  public static class ChiefAirportCodeHelper {
    public static string GetChiefAirportCode(string iataAirportCode) {
      var airport = FindAirport(UnLocationDataRow.IataPortCodeEntityColumn, iataAirportCode);
      return airport == null ? string.Empty : airport.ChiefCode;
    }

    public static string GetIataAirportCode(string chiefAirportCode) {
      var airport = FindAirport(UnLocationDataRow.ChiefCodeEntityColumn, chiefAirportCode);
      return airport == null ? string.Empty : airport.IataPortCode;
    }

    private static UnLocation FindAirport(EntityColumn column, string code) {
      if (string.IsNullOrEmpty(code)) {
        return null;
      }
      var query = new EntityQuery(typeof(UnLocation), column, EntityQueryOp.EQ, code);
      query.AddClause(UnLocationDataRow.IsAirPortEntityColumn, EntityQueryOp.EQ, true);
      query.AddOperator(EntityBooleanOp.And);
      return PersistenceManager.DefaultManager.GetEntities<UnLocation>(query).FirstOrDefault();
    }
  }
}
