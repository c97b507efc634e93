/*
 * Builds RdbQuery objects over DepHeader rows. One set of methods produces a header list, and the
 * others search by DUCR, MUCR, MAWB, HAWB, shipper, consignee, id or shipment. Each method creates
 * a fresh query, so a caller can add clauses to one result without touching another.
 * GetDepHeaderListForUser starts from GetDepHeaderListBaseQuery, which only adds spans, and then
 * adds the badge and deletion filters; the search methods build their own query without those
 * spans. Most searches restrict results to one badge and drop headers flagged deleted. They reach
 * shipment or account data by chaining subqueries from Declaration through JobDeclaration and
 * JobHeader to Shipment or an Account.
 */
using System;
using System.Linq;
using FensaFen.Persistence.Rdb;
using FensaFen.Persistence;


namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary {
  public static class DepHeaderQueries {

    /// <summary>
    /// Returns the spanned base query limited to headers that are not flagged deleted and whose
    /// badge is one of the user's DepRole badges.
    /// </summary>
    public static RdbQuery GetDepHeaderListForUser(User user) {
      // Collects every badge the user reaches through DepRole settings and their role badges.
      // Nothing is de-duplicated, so a badge reached through two settings yields two identical
      // clauses.
      Badge[] roleBadgesForUser = user.RolesOfType<DepRole>().SelectMany(depRole => depRole.Settings).SelectMany(depRoleSetting => depRoleSetting.DepRoleBadges).Select(depRoleBadge => depRoleBadge.Badge).ToArray();

      var rdbQuery = GetDepHeaderListBaseQuery();
      var badgeClauseCount = 0;
      foreach (var depHeaderBadge in roleBadgesForUser) {
        rdbQuery.AddClause(DepHeaderDataRow.BadgeIDEntityColumn, EntityQueryOp.EQ, depHeaderBadge.BadgeID);
        // The post-increment compares before counting, so the first badge adds only its clause and
        // each later badge adds an Or after its clause; three badges give three clauses and two Or
        // operators.
        if (badgeClauseCount++ > 0) {
          rdbQuery.AddOperator(EntityBooleanOp.Or);
        }
      }
      // Without any badge no header may match.
      if (badgeClauseCount == 0) {
        // This true clause takes the place of the badge group and is later joined by And to the
        // IsDeleted false clause below, a condition no row can meet.
        rdbQuery.AddClause(DepHeaderDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, true);
      }
      //Filter out deleted transactions e.g. converted from offline sads
      rdbQuery.AddClause(DepHeaderDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);
      // This And joins the badge group, or the IsDeleted true clause, with the not-deleted clause,
      // so it has to come after both of them.
      rdbQuery.AddOperator(EntityBooleanOp.And);

      return rdbQuery;
    }

    /// <summary>
    /// Adds no filter clauses, only spans; each AddSpan lists a chain of relations that starts from
    /// DepHeader's Badge or Declaration.
    /// </summary>
    public static RdbQuery GetDepHeaderListBaseQuery() {
      var depHeaderQuery = new RdbQuery(typeof(DepHeader));

      depHeaderQuery.AddSpan(EntityRelations.Badge_DepHeader, EntityRelations.UnLocation_Badge);

      // These two spans share the path down to SadAcceptanceResponse and differ only in the last
      // relation, IcsCode versus StatusOfExportEntry.
      depHeaderQuery.AddSpan(EntityRelations.Declaration_DepHeader, EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_SadResponse, EntityRelations.SadResponse_SadAcceptanceResponse, EntityRelations.IcsCode_SadAcceptanceResponse);
      depHeaderQuery.AddSpan(EntityRelations.Declaration_DepHeader, EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_SadResponse, EntityRelations.SadResponse_SadAcceptanceResponse, EntityRelations.StatusOfExportEntry_SadAcceptanceResponse);

      depHeaderQuery.AddSpan(EntityRelations.Declaration_DepHeader, EntityRelations.Declaration_OfflineEntry, EntityRelations.OfflineEntry_OfflineEntryResponse, EntityRelations.OfflineEntryResponse_OfflineEntryAcceptanceResponse);

      depHeaderQuery.AddSpan(EntityRelations.Declaration_DepHeader, EntityRelations.Declaration_JobDeclaration, EntityRelations.JobHeader_JobDeclaration);

      // The span above is the prefix of these four, which share the path to Shipment and end in
      // its delivery destination location, shed, transport mode and transport country.
      depHeaderQuery.AddSpan(EntityRelations.Declaration_DepHeader, EntityRelations.Declaration_JobDeclaration, EntityRelations.JobHeader_JobDeclaration, EntityRelations.Shipment_JobHeader, EntityRelations.DeliveryDestinationUnLocation_Shipment);
      depHeaderQuery.AddSpan(EntityRelations.Declaration_DepHeader, EntityRelations.Declaration_JobDeclaration, EntityRelations.JobHeader_JobDeclaration, EntityRelations.Shipment_JobHeader, EntityRelations.DeliveryDestinationShed_Shipment);
      depHeaderQuery.AddSpan(EntityRelations.Declaration_DepHeader, EntityRelations.Declaration_JobDeclaration, EntityRelations.JobHeader_JobDeclaration, EntityRelations.Shipment_JobHeader, EntityRelations.DeliveryDestinationTransportMode_Shipment);
      depHeaderQuery.AddSpan(EntityRelations.Declaration_DepHeader, EntityRelations.Declaration_JobDeclaration, EntityRelations.JobHeader_JobDeclaration, EntityRelations.Shipment_JobHeader, EntityRelations.DeliveryTransportCountry_Shipment);
      return depHeaderQuery;
    }

    /// <summary>
    /// Matches headers on one badge that have the given declaration UCR and no part number, while
    /// the overload below requires an equal part number. A null depBadge throws
    /// NullReferenceException when BadgeID is read, as in every badge-filtered search here.
    /// </summary>
    public static RdbQuery GetDepHeadersByDucrQuery(string ducr, Badge depBadge) {
      var depHeaderQuery = new RdbQuery(typeof(DepHeader));
      depHeaderQuery.AddClause(DepHeaderDataRow.BadgeIDEntityColumn, EntityQueryOp.EQ, depBadge.BadgeID);
      depHeaderQuery.AddClause(DepHeaderDataRow.DeclarationUcrEntityColumn, EntityQueryOp.EQ, ducr);
      //Header only will not have a ducr part.
      depHeaderQuery.AddClause(DepHeaderDataRow.DeclarationUcrPartNumberEntityColumn, EntityQueryOp.IsNull);
      //Filter out deleted transactions e.g. converted from offline sads
      depHeaderQuery.AddClause(DepHeaderDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);
      return depHeaderQuery;
    }

    public static RdbQuery GetDepHeadersByDucrQuery(string ducr, string ducrPart, Badge depBadge) {
      var depHeaderQuery = new RdbQuery(typeof(DepHeader));
      depHeaderQuery.AddClause(DepHeaderDataRow.BadgeIDEntityColumn, EntityQueryOp.EQ, depBadge.BadgeID);
      depHeaderQuery.AddClause(DepHeaderDataRow.DeclarationUcrEntityColumn, EntityQueryOp.EQ, ducr);
      depHeaderQuery.AddClause(DepHeaderDataRow.DeclarationUcrPartNumberEntityColumn, EntityQueryOp.EQ, ducrPart);
      //Filter out deleted transactions e.g. converted from offline sads
      depHeaderQuery.AddClause(DepHeaderDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);
      return depHeaderQuery;
    }

    public static RdbQuery GetDepHeadersByMucrQuery(string mucr, Badge depBadge) {
      var depHeaderQuery = new RdbQuery(typeof(DepHeader));
      var subQuery = depHeaderQuery.AddSubquery(EntityRelations.Declaration_DepHeader);
      var sadHeaderQuery = subQuery.AddSubquery(EntityRelations.Declaration_SadHeader);
      sadHeaderQuery.AddClause(SadHeaderDataRow.MasterUcrEntityColumn, EntityQueryOp.EQ, mucr);
      // Despite its name, jobHeaderQuery is the Shipment-level subquery, which is why its clause
      // uses ShipmentDataRow.
      var jobHeaderQuery = subQuery.AddSubquery(EntityRelations.Declaration_JobDeclaration).AddSubquery(EntityRelations.JobHeader_JobDeclaration).AddSubquery(EntityRelations.Shipment_JobHeader);
      jobHeaderQuery.AddClause(ShipmentDataRow.MasterUcrEntityColumn, EntityQueryOp.EQ, mucr);
      // Or joins the SadHeader and Shipment MasterUcr matches, so a declaration qualifies through
      // either path.
      subQuery.AddOperator(EntityBooleanOp.Or);

      depHeaderQuery.AddClause(DepHeaderDataRow.DeclarationUcrEntityColumn, EntityQueryOp.EQ, mucr);
      // A header also qualifies when its own declaration UCR equals the MUCR. This Or joins that
      // clause with the declaration subquery, and the And after the badge clause then requires the
      // badge on top of either match.
      depHeaderQuery.AddOperator(EntityBooleanOp.Or);
      depHeaderQuery.AddClause(DepHeaderDataRow.BadgeIDEntityColumn, EntityQueryOp.EQ, depBadge.BadgeID);
      depHeaderQuery.AddOperator(EntityBooleanOp.And);
      //Filter out deleted transactions e.g. converted from offline sads
      depHeaderQuery.AddClause(DepHeaderDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);
      return depHeaderQuery;
    }

    public static RdbQuery GetDepHeadersByMawbQuery(string mawb, Badge depBadge) {

      var depHeaderQuery = new RdbQuery(typeof(DepHeader));
      depHeaderQuery.AddClause(DepHeaderDataRow.BadgeIDEntityColumn, EntityQueryOp.EQ, depBadge.BadgeID);

      var shipmentQuery = depHeaderQuery.AddSubquery(EntityRelations.Declaration_DepHeader).AddSubquery(EntityRelations.Declaration_JobDeclaration).AddSubquery(EntityRelations.JobHeader_JobDeclaration).AddSubquery(EntityRelations.Shipment_JobHeader);
      // The MAWB has to equal the shipment's Master value exactly, whereas the HAWB search below
      // matches by prefix.
      shipmentQuery.AddClause(ShipmentDataRow.MasterEntityColumn, EntityQueryOp.EQ, mawb);
      //Filter out deleted transactions e.g. converted from offline sads
      depHeaderQuery.AddClause(DepHeaderDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);
      return depHeaderQuery;
    }

    public static RdbQuery GetDepHeadersByHawbQuery(string hawb, Badge depBadge) {
      var depHeaderQuery = new RdbQuery(typeof(DepHeader));
      depHeaderQuery.AddClause(DepHeaderDataRow.BadgeIDEntityColumn, EntityQueryOp.EQ, depBadge.BadgeID);
      var shipmentQuery = depHeaderQuery.AddSubquery(EntityRelations.Declaration_DepHeader).AddSubquery(EntityRelations.Declaration_JobDeclaration).AddSubquery(EntityRelations.JobHeader_JobDeclaration).AddSubquery(EntityRelations.Shipment_JobHeader);
      // StartsWith makes this a prefix search: hawb "123" matches House values "123" and "1234".
      shipmentQuery.AddClause(ShipmentDataRow.HouseEntityColumn, EntityQueryOp.StartsWith, hawb);
      //Filter out deleted transactions e.g. converted from offline sads
      depHeaderQuery.AddClause(DepHeaderDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);
      return depHeaderQuery;
    }

    public static RdbQuery GetDepHeadersByShipperQuery(string shipper, Badge depBadge) {
      var depHeaderQuery = new RdbQuery(typeof(DepHeader));
      depHeaderQuery.AddClause(DepHeaderDataRow.BadgeIDEntityColumn, EntityQueryOp.EQ, depBadge.BadgeID);
      // The last subquery is the consignor Account, not a JobHeader, so the shipper text is
      // matched as a prefix of that account's name.
      var jobHeaderQuery = depHeaderQuery.AddSubquery(EntityRelations.Declaration_DepHeader).AddSubquery(EntityRelations.Declaration_JobDeclaration).AddSubquery(EntityRelations.JobHeader_JobDeclaration).AddSubquery(EntityRelations.ConsignorAccount_JobHeader);
      jobHeaderQuery.AddClause(AccountDataRow.NameEntityColumn, EntityQueryOp.StartsWith, shipper);
      //Filter out deleted transactions e.g. converted from offline sads
      depHeaderQuery.AddClause(DepHeaderDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);
      return depHeaderQuery;
    }

    public static RdbQuery GetDepHeadersByConsigneeQuery(string consignee, Badge depBadge) {
      var depHeaderQuery = new RdbQuery(typeof(DepHeader));
      depHeaderQuery.AddClause(DepHeaderDataRow.BadgeIDEntityColumn, EntityQueryOp.EQ, depBadge.BadgeID);
      // As in the shipper search, the prefix is matched against the consignee Account's name.
      var jobHeaderQuery = depHeaderQuery.AddSubquery(EntityRelations.Declaration_DepHeader).AddSubquery(EntityRelations.Declaration_JobDeclaration).AddSubquery(EntityRelations.JobHeader_JobDeclaration).AddSubquery(EntityRelations.ConsigneeAccount_JobHeader);
      jobHeaderQuery.AddClause(AccountDataRow.NameEntityColumn, EntityQueryOp.StartsWith, consignee);
      //Filter out deleted transactions e.g. converted from offline sads
      depHeaderQuery.AddClause(DepHeaderDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);
      return depHeaderQuery;
    }

    public static RdbQuery GetDepHeaderFromId(Guid depHeaderId) {
      // Passes the single id clause through the constructor. Unlike the searches, it adds no badge
      // or IsDeleted filter, so a header flagged deleted is still returned.
      var depHeaderQuery = new RdbQuery(typeof(DepHeader), DepHeaderDataRow.DepHeaderIDEntityColumn, EntityQueryOp.EQ, depHeaderId);
      return depHeaderQuery;
    }


    /// <summary>
    /// Requires the DepHeader, its Declaration and its JobHeader each to be not deleted, with no
    /// badge restriction; the Shipment is matched on id only. A null parentShipment throws when
    /// ShipmentID is read.
    /// </summary>
    public static RdbQuery GetDepHeadersAssociatedWithShipment(Shipment parentShipment) {
      var depHeaderQuery = new RdbQuery(typeof(DepHeader), DepHeaderDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);
      var declarationQuery = depHeaderQuery.AddSubquery(EntityRelations.Declaration_DepHeader);
      declarationQuery.AddClause(DeclarationDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);
      var jobHeaderQuery = declarationQuery.AddSubquery(EntityRelations.Declaration_JobDeclaration).AddSubquery(EntityRelations.JobHeader_JobDeclaration);
      jobHeaderQuery.AddClause(JobHeaderDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);
      var shipmentQuery = jobHeaderQuery.AddSubquery(EntityRelations.Shipment_JobHeader);

      shipmentQuery.AddClause(ShipmentDataRow.ShipmentIDEntityColumn, EntityQueryOp.EQ, parentShipment.ShipmentID);
      return depHeaderQuery;
    }

  }
}
