/*
 * Builds RdbQuery objects for sites, customs offices, package kinds, badges and badge functions.
 * Each method only constructs and returns the query, leaving its execution to the caller.
 */
using System;
using FensaFen.Persistence.Rdb;

using FensaFen.Persistence;

using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.SecurityObjectModel {
  /// <summary>
  /// A class to manage all static RDB queries. 
  /// </summary>
  public static class RdbQueryLibrary {

    /// <summary>
    /// Reads user.SiteID directly, so a null user throws NullReferenceException before any query is
    /// returned.
    /// </summary>
    public static RdbQuery AvailableSitesForUser(User user) {
      RdbQuery query = new RdbQuery(typeof(Site));

      // Only active sites
      query.AddClause(EntityPropertyDescriptors.Site.IsActive.Name, EntityQueryOp.EQ, true);

      // Exclude the currently active site
      query.AddClause(EntityPropertyDescriptors.Site.SiteID.Name, EntityQueryOp.NE, user.SiteID);
      return query;
    }

    public static RdbQuery GetEuCustomsOfficeByReference(string reference) {
      return new RdbQuery(typeof(EuCustomsOffice), EuCustomsOfficeDataRow.CustomsOfficeReferenceEntityColumn, EntityQueryOp.EQ, reference);
    }

    public static RdbQuery GetPackageKindByCode(string code) {
      return new RdbQuery(typeof(PackageKind), PackageKindDataRow.CodeEntityColumn, EntityQueryOp.EQ, code);
    }

    /// <summary>
    /// Matches Badge rows whose Role equals badgeCode and whose type and mode equal two fixed
    /// Guids. It then adds a subquery over the UnLocation_Badge relation that filters on the IATA
    /// port code given as location.
    /// </summary>
    public static RdbQuery GetAgentAtLocation(string badgeCode, string location) {
      var agentBadgeTypeGuid = new Guid("d21323b2-c3c7-4d00-b193-9a9d00feedf6");
      var activeModeGuid = new Guid("be6d9a44-182d-4d89-9a9b-9e8a009c9b7a"); 
      
      var query = new RdbQuery(typeof(Badge), BadgeDataRow.RoleEntityColumn, EntityQueryOp.EQ, badgeCode); 
      query.AddClause(BadgeDataRow.BadgeTypeIDEntityColumn, EntityQueryOp.EQ, agentBadgeTypeGuid); 
      query.AddClause(BadgeDataRow.BadgeModeIDEntityColumn, EntityQueryOp.EQ, activeModeGuid); 
      var subQuery = query.AddSubquery(EntityRelations.UnLocation_Badge);
      subQuery.AddClause(UnLocationDataRow.IataPortCodeEntityColumn, EntityQueryOp.EQ, location);
      return query; 
    }
    
    /// <summary>
    /// Walks from BadgeFunctions through BadgeTypeFunctions to BadgeType by two chained subqueries,
    /// filtering only at the innermost level on the given type's ID; a null badgeType throws
    /// NullReferenceException.
    /// </summary>
    public static RdbQuery GetBadgeFunctionsForType(BadgeType badgeType) {
      var badgeTypeFunctionQuery = new RdbQuery(typeof(BadgeFunctions)); 
      var badgeTypeFunctionSubQuery1 = badgeTypeFunctionQuery.AddSubquery(EntityRelations.BadgeFunctions_BadgeTypeFunctions);
      var badgeTypeFunctionSubQuery2 = badgeTypeFunctionSubQuery1.AddSubquery(EntityRelations.BadgeType_BadgeTypeFunctions);
      badgeTypeFunctionSubQuery2.AddClause(BadgeTypeDataRow.BadgeTypeIDEntityColumn, EntityQueryOp.EQ, badgeType.BadgeTypeID);
      return badgeTypeFunctionQuery; 
    }
  }
}
