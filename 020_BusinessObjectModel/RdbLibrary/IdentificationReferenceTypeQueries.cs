using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary {

  public static class IdentificationReferenceTypeQueries {

    /// <summary>
    /// Returns a query that gets a list of all IdentificationReferenceTypes.
    /// </summary>
    /// <returns></returns>
    public static RdbQuery GetAllIdentificationReferenceTypesQuery() {
      return new RdbQuery(typeof(IdentificationReferenceType));
    }
  }
}
