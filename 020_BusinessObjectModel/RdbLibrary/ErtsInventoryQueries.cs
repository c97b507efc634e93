/*
 * Builds persistence queries for ERTS inventory entities; each public method returns an RdbQuery
 * without running it, so callers can still add clauses, spans or ordering. Most filters pass
 * through a Badge subquery that matches the badge role against the shed code, and a nested
 * UnLocation subquery that matches the badge's IATA port code. Boolean operators are placed after
 * the clauses they join, so the order of AddClause and AddOperator calls sets how the clauses
 * group. Several methods build on others: BuildErtsInventoryQuery, GetBaseErtsInventoryQuery and
 * GetErtsInventoryById each serve as a base that other methods extend.
 */
using System;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Common;


namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class ErtsInventoryQueries
    {
        /// <summary>
        /// Matches records by house waybill alone, scoped to a shed and airport through the badge
        /// chain; prefix and master are not filtered.
        /// </summary>
        public static RdbQuery GetHouseErtsInventory(string shed, string airportCode, string airWaybillHouse)
        {
            Guard.Check.PropertyNotNullString(shed, "shed");
            Guard.Check.PropertyNotNullString(airportCode, "airportCode");
            Guard.Check.PropertyNotNullString(airWaybillHouse, "airWaybillHouse", 8);

            var query = new RdbQuery(typeof(ErtsInventory));

            query.AddClause (ErtsInventoryDataRow.AirWaybillHouseEntityColumn, EntityQueryOp.EQ, airWaybillHouse);
            // Comparing the split reference with null keeps unsplit house records and leaves out
            // their splits.
            query.AddClause(ErtsInventoryDataRow.AirWaybillSplitReferenceEntityColumn, EntityQueryOp.EQ, null);

            // The subquery follows the Badge relation, so the role clause limits results to
            // inventory whose badge has that role.
            RdbSubquery badgeQuery = query.AddSubquery(EntityRelations.Badge_ErtsInventory);

            badgeQuery.AddClause(BadgeDataRow.RoleEntityColumn, EntityQueryOp.EQ, shed);

            // This subquery is nested under the badge subquery, so the port code is checked on the
            // badge's location, not on the inventory row.
            RdbSubquery unLocationQuery = badgeQuery.AddSubquery(EntityRelations.UnLocation_Badge);

            unLocationQuery.AddClause(UnLocationDataRow.IataPortCodeEntityColumn, EntityQueryOp.EQ, airportCode);

            return query;
        }

        /// <summary>
        /// Only shed and airport are required; null or empty waybill parts are handled by
        /// BuildErtsInventoryQuery rather than rejected. The ArgumentException carries the
        /// parameter name as its message.
        /// </summary>
        public static RdbQuery GetErtsInventory(string shed, string airportOfArrival, string airlinePrefix, string airWaybillNumber, string houseAirWaybillNumber, string splitNumber)
        {
            if (string.IsNullOrEmpty(shed))
                throw new ArgumentException("shed");

            if (string.IsNullOrEmpty(airportOfArrival))
                throw new ArgumentException("airportOfArrival");

            return BuildErtsInventoryQuery(shed, airportOfArrival, airlinePrefix, airWaybillNumber, houseAirWaybillNumber, splitNumber);
        }

        /// <summary>
        /// Same as GetErtsInventory with one more required filter on the agent code.
        /// </summary>
        public static RdbQuery GetErtsInventoryForNominatedAgent(string shed, string airportOfArrival, string nominatedAgent, string airlinePrefix, string airWaybillNumber, string houseAirWaybillNumber, string splitNumber)
        {
            if (string.IsNullOrEmpty(shed))
                throw new ArgumentException("shed");

            if (string.IsNullOrEmpty(airportOfArrival))
                throw new ArgumentException("airportOfArrival");

            if (string.IsNullOrEmpty(nominatedAgent))
                throw new ArgumentException("nominatedAgent");

            RdbQuery query = BuildErtsInventoryQuery(shed, airportOfArrival, airlinePrefix, airWaybillNumber, houseAirWaybillNumber, splitNumber);

            // The agent subquery is added after the shared build, so it sits beside the badge
            // subquery on the same root query.
            RdbSubquery agentSubquery = query.AddSubquery(EntityRelations.Agent_ErtsInventory);
            agentSubquery.AddClause(AgentDataRow.CodeEntityColumn, EntityQueryOp.EQ, nominatedAgent);

            return query;

        }

        /// <summary>
        /// Shared builder for GetErtsInventory and GetErtsInventoryForNominatedAgent; it assumes
        /// shed and airport are already validated.
        /// </summary>
        private static RdbQuery BuildErtsInventoryQuery(string shed, string airportOfArrival, string airlinePrefix, string airWaybillNumber, string houseAirWaybillNumber, string splitNumber)
        {
            var query = new RdbQuery(typeof(ErtsInventory));

            //Add master query items if present, packages wont have a prefix for example
            if (!string.IsNullOrEmpty(airlinePrefix))
            {
                // Prefix and master are added together, so when the prefix is empty any master
                // number is ignored as well.
                query.AddClause(ErtsInventoryDataRow.AirWaybillPrefixEntityColumn, EntityQueryOp.EQ, airlinePrefix); 
                query.AddClause(ErtsInventoryDataRow.AirWaybillMasterEntityColumn, EntityQueryOp.EQ, airWaybillNumber);
            }

            // An empty house number becomes null here so that the clause matches rows with no
            // house value.
            query.AddClause(ErtsInventoryDataRow.AirWaybillHouseEntityColumn, EntityQueryOp.EQ, string.IsNullOrEmpty(houseAirWaybillNumber) ? null : houseAirWaybillNumber);
            // With no house number, a second clause for the empty string is joined by Or, so a
            // house column that is either null or empty matches.
            if (string.IsNullOrEmpty(houseAirWaybillNumber))
            {
                query.AddClause(ErtsInventoryDataRow.AirWaybillHouseEntityColumn, EntityQueryOp.EQ, string.Empty);
                query.AddOperator(EntityBooleanOp.Or);
            }

            // An empty split number turns into a null comparison, which matches null split
            // references only; rows holding an empty string are not added by an Or here, unlike
            // the house test above.
            query.AddClause(ErtsInventoryDataRow.AirWaybillSplitReferenceEntityColumn, EntityQueryOp.EQ, string.IsNullOrEmpty(splitNumber) ? null : splitNumber);

            // The badge and location chain repeats the one in GetHouseErtsInventory, with the
            // airport of arrival as the port code.
            RdbSubquery badgeQuery = query.AddSubquery(EntityRelations.Badge_ErtsInventory);

            badgeQuery.AddClause(BadgeDataRow.RoleEntityColumn, EntityQueryOp.EQ, shed);

            RdbSubquery unLocationQuery = badgeQuery.AddSubquery(EntityRelations.UnLocation_Badge);
            unLocationQuery.AddClause(UnLocationDataRow.IataPortCodeEntityColumn, EntityQueryOp.EQ, airportOfArrival);

            return query;
        }

        /// <summary>
        /// Helper to generate a base ERTS inventory query that span's it's associated lookup items.
        /// </summary>
        /// <returns></returns>
        public static RdbQuery GetBaseErtsInventoryQuery()
        {
            // No filters are added here; callers add their own clauses to the returned query.
            var query = new RdbQuery(typeof(ErtsInventory));

	        // Each AddSpan names one relation of ErtsInventory to bring back with the results.
	        // Eight relations are spanned, two of them to UnLocation through separate relations.
	        query.AddSpan(EntityRelations.Badge_ErtsInventory);
	        query.AddSpan(EntityRelations.UnLocation_ErtsInventory);
	        query.AddSpan(EntityRelations.UnLocation_ErtsInventory_1);
	        query.AddSpan(EntityRelations.ErtsInventoryStatus_ErtsInventory);
	        query.AddSpan(EntityRelations.SdcCode_ErtsInventory);
	        query.AddSpan(EntityRelations.Agent_ErtsInventory);
            query.AddSpan(EntityRelations.AirCarrier_ErtsInventory);
            query.AddSpan(EntityRelations.CustomsStatus_ErtsInventory);

            return query;
        }

        /// <summary>
        /// Helper to generate a base ERTS inventory query that span's it's associated lookup items.
        /// </summary>
        /// <returns></returns>
        public static RdbQuery GetBasePrearrivalErtsInventoryQuery()
        {
            // Starts from the base query so the pre-arrival results keep all eight spans.
            RdbQuery query=GetBaseErtsInventoryQuery();

            // The filter uses the property descriptor name rather than a data row column, matching
            // only rows flagged as pre-arrival.
            query.AddClause(EntityPropertyDescriptors.ErtsInventory.IsPreArrival.Name, EntityQueryOp.EQ, true);

            return query;
        }


        /// <summary>
        /// Gets the query of the unidentified freight for the current day.
        /// </summary>
        /// <returns></returns>
        public static RdbQuery GetUnidentifiedFreightForToday(Badge badge)
        {

            // The date is written as two-digit year, month and day, six characters in all, and
            // serves as a master number prefix.
            var today = DateTime.Today.ToString("yyMMdd");

            ErtsInventoryStatusDataRow.UnidentifiedFreight(badge.PersistenceManager);

            var unidentifiedFreight = new RdbQuery(typeof(ErtsInventory));
            // StartsWith keeps only records whose master waybill begins with today's date string.
            // The query needs a non-null badge, since its PersistenceManager and Role are read.
            unidentifiedFreight.AddClause(EntityPropertyDescriptors.ErtsInventory.AirWaybillMaster.Name, EntityQueryOp.StartsWith, today);

            var badgeSubQuery = unidentifiedFreight.AddSubquery(EntityRelations.Badge_ErtsInventory);
            badgeSubQuery.AddClause(BadgeDataRow.RoleEntityColumn, EntityQueryOp.EQ, badge.Role);

            // Descending order on the master number lists the latest numbers for the day first.
            unidentifiedFreight.AddOrderBy(ErtsInventoryDataRow.AirWaybillMasterEntityColumn, ListSortDirection.Descending);

            return unidentifiedFreight;
        }

        /// <summary>
        /// Gets the query of ERTS Inventory records for a specific ERTS badge/station, waybill prefix and master.
        /// </summary>
        /// <param name="shed">The shed.</param>
        /// <param name="port">The port.</param>
        /// <param name="prefix">The prefix.</param>
        /// <param name="master">The master.</param>
        /// <returns></returns>
        public static RdbQuery GetErtsInventoryRecordsByPrefixAndMaster(string shed, string port, string prefix, string master)
        {

            // Prefix and master must both be given; unlike BuildErtsInventoryQuery, empty values
            // are not skipped and are compared as they are.
            RdbQuery query = new RdbQuery(typeof(ErtsInventory));

            RdbSubquery badgeSubQuery = query.AddSubquery(EntityRelations.Badge_ErtsInventory);
            badgeSubQuery.AddClause(BadgeDataRow.RoleEntityColumn, EntityQueryOp.EQ, shed);

            RdbSubquery unLocationSubQuery = badgeSubQuery.AddSubquery(EntityRelations.UnLocation_Badge);
            unLocationSubQuery.AddClause(UnLocationDataRow.IataPortCodeEntityColumn, EntityQueryOp.EQ, port);

            // The house and split columns are not filtered, so masters, houses and splits under
            // this waybill all match.
            query.AddClause(EntityPropertyDescriptors.ErtsInventory.AirWaybillPrefix.Name, EntityQueryOp.EQ, prefix);
            query.AddClause(EntityPropertyDescriptors.ErtsInventory.AirWaybillMaster.Name, EntityQueryOp.EQ, master);

            return query;
        }

        /// <summary>
        /// Gets the query of ERTS Inventory records that match exact SHED, PORT, PREFIX, MASTER, HOUSE with no Splits.
        /// </summary>
        /// <param name="shed">The Shed.</param>
        /// <param name="port">Port -- Airport Of Arrival.</param>
        /// <param name="prefix">The Airline Prefix.</param>
        /// <param name="master">Master -- Air Waybill Number.</param>
        /// <param name="house">House -- House Air Waybill.</param>
        /// <returns></returns>
        public static RdbQuery GetErtsInventoryHouseRecordWithoutSplits(string shed, string port, string prefix, string master, string house)
        {
            // Filters an exact house under one master and keeps only the unsplit row for it.
            RdbQuery query = new RdbQuery(typeof(ErtsInventory));

            RdbSubquery badgeSubQuery = query.AddSubquery(EntityRelations.Badge_ErtsInventory);
            badgeSubQuery.AddClause(BadgeDataRow.RoleEntityColumn, EntityQueryOp.EQ, shed);

            RdbSubquery unLocationSubQuery = badgeSubQuery.AddSubquery(EntityRelations.UnLocation_Badge);
            unLocationSubQuery.AddClause(UnLocationDataRow.IataPortCodeEntityColumn, EntityQueryOp.EQ, port);

            query.AddClause(EntityPropertyDescriptors.ErtsInventory.AirWaybillPrefix.Name, EntityQueryOp.EQ, prefix);
            query.AddClause(EntityPropertyDescriptors.ErtsInventory.AirWaybillMaster.Name, EntityQueryOp.EQ, master);

            query.AddClause(EntityPropertyDescriptors.ErtsInventory.AirWaybillHouse.Name, EntityQueryOp.EQ, house);
            // This And follows the master and house clauses, tying them together before the split
            // test is added.
            query.AddOperator(EntityBooleanOp.And);

            // The split test accepts both null and the empty string through the Or that follows.
            query.AddClause(EntityPropertyDescriptors.ErtsInventory.AirWaybillSplitReference.Name, EntityQueryOp.IsNull);
            query.AddClause(EntityPropertyDescriptors.ErtsInventory.AirWaybillSplitReference.Name, EntityQueryOp.EQ, string.Empty);
            query.AddOperator(EntityBooleanOp.Or);

            return query;
        }

        /// <summary>
        /// Gets the query of ERTS Inventory records that match exact SHED, PORT, PREFIX, and MASTER with no Houses or Splits. 
        /// This should give a master record.
        /// </summary>
        /// <param name="shed">The Shed.</param>
        /// <param name="port">Port -- Airport Of Arrival.</param>
        /// <param name="prefix">The Airline Prefix.</param>
        /// <param name="master">Master -- Air Waybill Number.</param>
        /// <returns></returns>
        public static RdbQuery GetErtsInventoryBasicRecordWithoutSplits(string shed, string port, string prefix, string master)
        {
            // Despite the summary, only the split reference is restricted here; the house column
            // is not filtered.
            RdbQuery query = new RdbQuery(typeof(ErtsInventory));

            RdbSubquery badgeSubQuery = query.AddSubquery(EntityRelations.Badge_ErtsInventory);
            badgeSubQuery.AddClause(BadgeDataRow.RoleEntityColumn, EntityQueryOp.EQ, shed);

            RdbSubquery unLocationSubQuery = badgeSubQuery.AddSubquery(EntityRelations.UnLocation_Badge);
            unLocationSubQuery.AddClause(UnLocationDataRow.IataPortCodeEntityColumn, EntityQueryOp.EQ, port);

            query.AddClause(EntityPropertyDescriptors.ErtsInventory.AirWaybillPrefix.Name, EntityQueryOp.EQ, prefix);
            query.AddClause(EntityPropertyDescriptors.ErtsInventory.AirWaybillMaster.Name, EntityQueryOp.EQ, master);
            query.AddOperator(EntityBooleanOp.And);

            // As in the house query, a null or empty split reference both count as no split.
            query.AddClause(EntityPropertyDescriptors.ErtsInventory.AirWaybillSplitReference.Name, EntityQueryOp.IsNull);
            query.AddClause(EntityPropertyDescriptors.ErtsInventory.AirWaybillSplitReference.Name, EntityQueryOp.EQ, string.Empty);
            query.AddOperator(EntityBooleanOp.Or);

            return query;
        }

        /// <summary>
        /// Gets the query of ERTS Inventory records that match exact SHED, PORT, PREFIX, and MASTER with no Houses or Splits. 
        /// This should give a master record.
        /// </summary>
        /// <param name="shed">The Shed.</param>
        /// <param name="port">Port -- Airport Of Arrival.</param>
        /// <param name="prefix">The Airline Prefix.</param>
        /// <param name="master">Master -- Air Waybill Number.</param>
        /// <returns></returns>
        public static RdbQuery GetErtsInventoryMasterRecordWithoutHouses(string shed, string port, string prefix, string master)
        {
            // Keeps the master row by requiring an empty house; the split column is not filtered.
            RdbQuery query = new RdbQuery(typeof(ErtsInventory));

            RdbSubquery badgeSubQuery = query.AddSubquery(EntityRelations.Badge_ErtsInventory);
            badgeSubQuery.AddClause(BadgeDataRow.RoleEntityColumn, EntityQueryOp.EQ, shed);

            RdbSubquery unLocationSubQuery = badgeSubQuery.AddSubquery(EntityRelations.UnLocation_Badge);
            unLocationSubQuery.AddClause(UnLocationDataRow.IataPortCodeEntityColumn, EntityQueryOp.EQ, port);

            query.AddClause(EntityPropertyDescriptors.ErtsInventory.AirWaybillPrefix.Name, EntityQueryOp.EQ, prefix);
            query.AddClause(EntityPropertyDescriptors.ErtsInventory.AirWaybillMaster.Name, EntityQueryOp.EQ, master);
            query.AddOperator(EntityBooleanOp.And);

            // The Or after these two clauses lets a null or empty house both count as no house.
            query.AddClause(EntityPropertyDescriptors.ErtsInventory.AirWaybillHouse.Name, EntityQueryOp.IsNull);
            query.AddClause(EntityPropertyDescriptors.ErtsInventory.AirWaybillHouse.Name, EntityQueryOp.EQ, string.Empty);
            query.AddOperator(EntityBooleanOp.Or);

            return query;
        }

        /// <summary>
        /// Gets the child inventory records.
        /// </summary>
        /// <param name="ertsBadgeId">The ERTS badge ID.</param>
        /// <param name="prefix">The prefix.</param>
        /// <param name="master">The master.</param>
        /// <param name="house">The house.</param>
        /// <returns></returns>
        public static RdbQuery GetChildInventoryRecords(Guid ertsBadgeId, string prefix, string master, string house)
        {
            // The prefix clause goes in through the constructor; master and badge ID follow. The
            // badge is matched by ID directly, without a subquery.
            RdbQuery query = new RdbQuery(typeof(ErtsInventory), ErtsInventoryDataRow.AirWaybillPrefixEntityColumn, EntityQueryOp.EQ, prefix);

            query.AddClause(ErtsInventoryDataRow.AirWaybillMasterEntityColumn, EntityQueryOp.EQ, master);
            query.AddClause(ErtsInventoryDataRow.BadgeIDEntityColumn, EntityQueryOp.EQ, ertsBadgeId);

            // With no house, the children of a master are house rows without splits plus split
            // rows with no house.
            if (string.IsNullOrEmpty(house))
            {
                // This part reads in order: house not null, split null, split empty, Or, And,
                // which gives house set and split null or empty.
                query.AddClause(ErtsInventoryDataRow.AirWaybillHouseEntityColumn, EntityQueryOp.IsNotNull, null);
                query.AddClause(ErtsInventoryDataRow.AirWaybillSplitReferenceEntityColumn, EntityQueryOp.IsNull, null);
                query.AddClause(ErtsInventoryDataRow.AirWaybillSplitReferenceEntityColumn, EntityQueryOp.EQ, string.Empty);
                query.AddOperator(EntityBooleanOp.Or);
                query.AddOperator(EntityBooleanOp.And);
                // This part reads: house null, house empty, Or, split not null, And, which gives
                // no house and a split set; the last Or joins it with the part above.
                query.AddClause(ErtsInventoryDataRow.AirWaybillHouseEntityColumn, EntityQueryOp.IsNull, null);
                query.AddClause(ErtsInventoryDataRow.AirWaybillHouseEntityColumn, EntityQueryOp.EQ, string.Empty);
                query.AddOperator(EntityBooleanOp.Or);
                query.AddClause(ErtsInventoryDataRow.AirWaybillSplitReferenceEntityColumn, EntityQueryOp.IsNotNull, null);
                query.AddOperator(EntityBooleanOp.And);
                query.AddOperator(EntityBooleanOp.Or);
                
            }
            else
            {
                // With a house given, the children are that house's split rows, those with a split
                // reference present.
                query.AddClause(ErtsInventoryDataRow.AirWaybillHouseEntityColumn, EntityQueryOp.EQ, house);
                query.AddClause(ErtsInventoryDataRow.AirWaybillSplitReferenceEntityColumn, EntityQueryOp.IsNotNull, null);
            }

            return query;
        }

        public static RdbQuery GetErtsInventoryAndAssociatedReceiptsByErtsInventoryId(Guid ertsInventroyId)
        {
            // Spans a two-step path, from inventory to its receipt links and from each link to the
            // receipt.
            RdbQuery query = new RdbQuery(typeof(ErtsInventory), ErtsInventoryDataRow.ErtsInventoryIDEntityColumn, EntityQueryOp.EQ, ertsInventroyId);

            query.AddSpan(EntityRelations.ErtsInventory_ErtsInventoryReceipt, EntityRelations.ErtsReceipt_ErtsInventoryReceipt);

            return query;
        }

        public static RdbQuery GetErtsInventoryRecords(string[] badgeCodes, string prefix, string master, string house, string split)
        {
            // The prefix and master are always compared, while house and split are added only when
            // present, so an empty house returns every house and split under the master.
            RdbQuery query = new RdbQuery(typeof(ErtsInventory), ErtsInventoryDataRow.AirWaybillPrefixEntityColumn, EntityQueryOp.EQ, prefix);

            query.AddClause(ErtsInventoryDataRow.AirWaybillMasterEntityColumn, EntityQueryOp.EQ, master);

            //Only search for house if there is house.
            if (!string.IsNullOrEmpty(house))
            {
                query.AddClause(ErtsInventoryDataRow.AirWaybillHouseEntityColumn, EntityQueryOp.EQ, house);
            }

            //Only search for split if there is a split.
            if (!string.IsNullOrEmpty(split))
            {
                query.AddClause(ErtsInventoryDataRow.AirWaybillSplitReferenceEntityColumn, EntityQueryOp.EQ, split);
            }

            //Order so we get the houses and splits. This helps with multibadge inventory listing since we are splitting off the house records and
            query.AddOrderBy(ErtsInventoryDataRow.AirWaybillHouseEntityColumn);
            // Sorting by house and then split places each house's rows together, with their splits
            // after the house row.
            query.AddOrderBy(ErtsInventoryDataRow.AirWaybillSplitReferenceEntityColumn);

            // The badge subquery holds one role clause per badge code.
            RdbSubquery badgeSubQuery = query.AddSubquery(EntityRelations.Badge_ErtsInventory);

            // The counter adds an Or from the second code on, so codes A, B, C give A, B, Or, C,
            // Or, which means any of them. An empty array adds no role clause, and a null array
            // throws when the foreach starts.
            int clauseCount = 0;
            foreach (string currentCode in badgeCodes)
            {
                badgeSubQuery.AddClause(BadgeDataRow.RoleEntityColumn, EntityQueryOp.EQ, currentCode);
                if (clauseCount++ > 0)
                    badgeSubQuery.AddOperator(EntityBooleanOp.Or);
            }

            return query;
        }

        public static RdbQuery GetErtsInventoryById(Guid ertsInventoryId)
        {
            return new RdbQuery(typeof(ErtsInventory), ErtsInventoryDataRow.ErtsInventoryIDEntityColumn, EntityQueryOp.EQ, ertsInventoryId);
        }

        public static RdbQuery GetErtsInventories(Guid[] ertsInventoryIds)
        {
            // The In operator matches any ID in the array.
            return new RdbQuery(typeof(ErtsInventory), ErtsInventoryDataRow.ErtsInventoryIDEntityColumn, EntityQueryOp.In, ertsInventoryIds);
        }

        static public RdbQuery GetErtsInventoryWithWarehouseLocationsById(Guid ertsInventoryId)
        {
            // The first span loads the receipt links and the second goes on from each link to its
            // warehouse location.
            var query = GetErtsInventoryById(ertsInventoryId);
            query.AddSpan(EntityRelations.ErtsInventory_ErtsInventoryReceipt);
            query.AddSpan(EntityRelations.ErtsInventory_ErtsInventoryReceipt, EntityRelations.ErtsWarehouseLocation_ErtsInventoryReceipt);
            return query;
        }

        public static RdbQuery GetErtsInventoryWithReleaseNotes(ErtsInventory ertsInventory)
        {
            // The inventory argument supplies only its ID, and a null argument throws here.
            var query = GetErtsInventoryById(ertsInventory.ErtsInventoryID);
            query.AddSpan(EntityRelations.ErtsInventory_ErtsInventoryReceipt);
            // Each span extends the previous path by one step, from receipt link to release and
            // from release to its release note.
            query.AddSpan(EntityRelations.ErtsInventory_ErtsInventoryReceipt, EntityRelations.ErtsInventoryReceipt_ErtsInventoryRelease);
            query.AddSpan(EntityRelations.ErtsInventory_ErtsInventoryReceipt, EntityRelations.ErtsInventoryReceipt_ErtsInventoryRelease, EntityRelations.ErtsReleaseNote_ErtsInventoryRelease);
            return query;
        }
    }
}
