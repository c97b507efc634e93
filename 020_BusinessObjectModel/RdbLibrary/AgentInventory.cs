/*
 * Builds RdbQuery objects that select agent inventory rows, or rows of the
 * ListAgentInventoryViewObject list view, for callers that run them elsewhere. Filters are added
 * as clauses, with AddOperator joining the clauses added just before it. AddSubquery filters
 * through a related entity such as the agent, shed or arrival location, and AddSpan pulls related
 * records in with the result. Most methods exclude rows flagged IsDeleted. The lookups that match
 * an air waybill share one private builder, and one public overload adds a shed filter on top of
 * it.
 */
using System;
using System.Linq;
using CYRETIX.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
	public static class AgentInventoryQueries
	{
		#region RdbQueries

		/// <summary>
		/// Selects every AgentInventory row not flagged IsDeleted, with no other filter.
		/// </summary>
		public static RdbQuery GetBaseAgentInventoryQuery()
		{
			return new RdbQuery(typeof(AgentInventory), EntityPropertyDescriptors.AgentInventory.IsDeleted.Name, EntityQueryOp.EQ, false);
		}

		/// <summary>
		/// badgeCodes must not be null, because the loop reads its Length. An empty array adds no
		/// clause to the agent subquery.
		/// </summary>
		public static RdbQuery GetBaseAgentInventoryQueryForBadgeCodeList(string[] badgeCodes)
		{
			var query = new RdbQuery(typeof(AgentInventory), EntityPropertyDescriptors.AgentInventory.IsDeleted.Name, EntityQueryOp.EQ, false);

			// Rows are kept through their related Agent, matched on the agent's code.
			var baggageReceiversSubQuery = query.AddSubquery(EntityRelations.Agent_AgentInventory);

			// The first code gets no operator, and each later code is followed by Or. For codes A,
			// B and C the clauses are A, B, Or, C, Or, which means (A or B) or C.
			for (var receiverCodeIndex = 0; receiverCodeIndex < badgeCodes.Length; receiverCodeIndex++)
			{
				baggageReceiversSubQuery.AddClause(AgentDataRow.CodeEntityColumn, EntityQueryOp.EQ, badgeCodes[receiverCodeIndex]);
				if (receiverCodeIndex > 0)
				{
					baggageReceiversSubQuery.AddOperator(EntityBooleanOp.Or);
				}
			}

			return query;
		}

		/// <summary>
		/// Pre-arrival rows that are not deleted, with the two conditions added as separate
		/// clauses.
		/// </summary>
		public static RdbQuery GetBasePrearrivalAgentInventoryQuery()
		{
			var query = new RdbQuery(typeof(AgentInventory), EntityPropertyDescriptors.AgentInventory.IsPreArrival.Name, EntityQueryOp.EQ, true);
			query.AddClause(EntityPropertyDescriptors.AgentInventory.IsDeleted.Name, EntityQueryOp.EQ, false);
			return query;
		}

		/// <summary>
		/// Unlike the other view-object queries, this one adds no IsDeleted or pre-arrival clause,
		/// so every view row matches.
		/// </summary>
		public static RdbQuery GetBaseAgentInventoryViewObjectQuery()
		{
			return new RdbQuery(typeof(ListAgentInventoryViewObject));
		}

		/// <summary>
		/// Same pattern as the badge-code query above, applied to the list view through its own
		/// relation to Agent.
		/// </summary>
		public static RdbQuery GetBaseAgentInventoryViewObjectQueryForBadgeCodeList(string[] badgeCodes)
		{
			var query = new RdbQuery(typeof(ListAgentInventoryViewObject), EntityPropertyDescriptors.ListAgentInventoryViewObject.IsDeleted.Name, EntityQueryOp.EQ, false);

			var baggageReceiversSubQuery = query.AddSubquery(EntityRelations.ListAgentInventoryViewObject_Agent);

			for (var receiverCodeIndex = 0; receiverCodeIndex < badgeCodes.Length; receiverCodeIndex++)
			{
				baggageReceiversSubQuery.AddClause(AgentDataRow.CodeEntityColumn, EntityQueryOp.EQ, badgeCodes[receiverCodeIndex]);
				if (receiverCodeIndex > 0)
				{
					baggageReceiversSubQuery.AddOperator(EntityBooleanOp.Or);
				}
			}

			return query;
		}

		public static RdbQuery GetBasePrearrivalAgentInventoryViewObjectQuery()
		{
			var query = new RdbQuery(typeof(ListAgentInventoryViewObject), EntityPropertyDescriptors.ListAgentInventoryViewObject.IsPreArrival.Name, EntityQueryOp.EQ, true);
			query.AddClause(EntityPropertyDescriptors.ListAgentInventoryViewObject.IsDeleted.Name, EntityQueryOp.EQ, false);
			return query;
		}

		/// <summary>
		/// Gets the inventory with the lookup IDs included
		/// </summary>
		/// <param name="agent"></param>
		/// <param name="shedCode"></param>
		/// <param name="airportOfArrival"></param>
		/// <param name="airlinePrefix"></param>
		/// <param name="airWaybillNumber"></param>
		/// <param name="houseAirWaybillNumber">Nullable</param>
		/// <returns></returns>
		public static RdbQuery GetAgentInventory(string agent, string shedCode, string airportOfArrival, string airlinePrefix, string airWaybillNumber, string houseAirWaybillNumber, string splitNumber)
		{
			// Only shedCode is checked here. The other arguments reach the builder without the
			// empty checks made by the overload below.
			Guard.Check.ArgumentNotNullString(shedCode, "shedCode");

			var rdbQuery = BuildAgentInventoryQuery(agent, airportOfArrival, airlinePrefix, airWaybillNumber, houseAirWaybillNumber, splitNumber);
			// Narrows the waybill match to rows whose related shed has this code.
			rdbQuery.AddSubquery(EntityRelations.Shed_AgentInventory)
				.AddClause(ShedDataRow.CodeEntityColumn, EntityQueryOp.EQ, shedCode);
			return rdbQuery;
		}

		public static RdbQuery GetAgentInventory(string agent, string airportOfArrival, string airlinePrefix, string airWaybillNumber, string houseAirWaybillNumber, string splitNumber)
		{
			// Throws if agent, arrival airport, prefix or master number is null or empty. House
			// and split numbers may be empty.
			if (string.IsNullOrEmpty(agent)) { throw new ArgumentException("agent"); }
			if (string.IsNullOrEmpty(airportOfArrival)) { throw new ArgumentException("airportOfArrival"); }
			if (string.IsNullOrEmpty(airlinePrefix)) { throw new ArgumentException("airlinePrefix"); }
			if (string.IsNullOrEmpty(airWaybillNumber)) { throw new ArgumentException("airWaybillNumber"); }

			return BuildAgentInventoryQuery(agent, airportOfArrival, airlinePrefix, airWaybillNumber, houseAirWaybillNumber, splitNumber);
		}


		/// <summary>
		/// Matches one waybill: prefix and master number, house number, split reference, agent code
		/// and arrival port code.
		/// </summary>
		private static RdbQuery BuildAgentInventoryQuery(string agent, string airportOfArrival, string airlinePrefix, string airWaybillNumber, string houseAirWaybillNumber, string splitNumber)
		{
			var rdbQuery = new RdbQuery(typeof(AgentInventory));
			rdbQuery.AddClause(AgentInventoryDataRow.AirWaybillPrefixEntityColumn, EntityQueryOp.EQ, airlinePrefix);
			rdbQuery.AddClause(AgentInventoryDataRow.AirWaybillMasterEntityColumn, EntityQueryOp.EQ, airWaybillNumber);
			// Joins the prefix and master-number clauses.
			rdbQuery.AddOperator(EntityBooleanOp.And);

			// An empty house number is passed as null. In that case the next branch adds an
			// "equals empty string" clause and an Or, so a blank house number in the database
			// matches either way.
			rdbQuery.AddClause(AgentInventoryDataRow.AirWaybillHouseEntityColumn, EntityQueryOp.EQ, string.IsNullOrEmpty(houseAirWaybillNumber) ? null : houseAirWaybillNumber);
			if (string.IsNullOrEmpty(houseAirWaybillNumber))
			{
				rdbQuery.AddClause(AgentInventoryDataRow.AirWaybillHouseEntityColumn, EntityQueryOp.EQ, string.Empty);
				rdbQuery.AddOperator(EntityBooleanOp.Or);
			}

			// Unlike the house number, no empty-string alternative is added for the split
			// reference. An empty splitNumber is passed only as null.
			rdbQuery.AddClause(AgentInventoryDataRow.AirWaybillSplitReferenceEntityColumn, EntityQueryOp.EQ, string.IsNullOrEmpty(splitNumber) ? null : splitNumber);

			// Agent is matched by code and the arrival location by its IATA port code, each
			// through a subquery on the related entity.
			rdbQuery.AddSubquery(EntityRelations.Agent_AgentInventory).AddClause(AgentDataRow.CodeEntityColumn, EntityQueryOp.EQ, agent);
			rdbQuery.AddSubquery(EntityRelations.UnLocation_AgentInventory).AddClause(
				UnLocationDataRow.IataPortCodeEntityColumn, EntityQueryOp.EQ, airportOfArrival);
			return rdbQuery;
		}


		/// <summary>
		/// Finds rows that share the master's shed, receipt location, waybill prefix, master number
		/// and nominated agent, which includes the master row itself. No IsDeleted clause is added.
		/// </summary>
		internal static RdbQuery GetMasterSubordinateRecords(AgentInventory master)
		{
			var rdbQuery = new RdbQuery(typeof(AgentInventory));
			rdbQuery.AddClause(AgentInventoryDataRow.ShedIDEntityColumn, EntityQueryOp.EQ, master.ShedID);
			rdbQuery.AddClause(AgentInventoryDataRow.ReceiptLocationIDEntityColumn, EntityQueryOp.EQ, master.ReceiptLocationID);
			rdbQuery.AddClause(AgentInventoryDataRow.AirWaybillPrefixEntityColumn, EntityQueryOp.EQ, master.AirWaybillPrefix);
			rdbQuery.AddClause(AgentInventoryDataRow.AirWaybillMasterEntityColumn, EntityQueryOp.EQ, master.AirWaybillMaster);
			rdbQuery.AddClause(AgentInventoryDataRow.NominatedAgentIDEntityColumn, EntityQueryOp.EQ, master.NominatedAgentID);
			return rdbQuery;
		}

		/// <summary>
		/// The same match as for a master, plus the house number, so it selects rows under one
		/// house waybill.
		/// </summary>
		internal static RdbQuery GetHouseSubordinateRecords(AgentInventory house)
		{
			var rdbQuery = new RdbQuery(typeof(AgentInventory));
			rdbQuery.AddClause(AgentInventoryDataRow.ShedIDEntityColumn, EntityQueryOp.EQ, house.ShedID);
			rdbQuery.AddClause(AgentInventoryDataRow.ReceiptLocationIDEntityColumn, EntityQueryOp.EQ, house.ReceiptLocationID);
			rdbQuery.AddClause(AgentInventoryDataRow.AirWaybillPrefixEntityColumn, EntityQueryOp.EQ, house.AirWaybillPrefix);
			rdbQuery.AddClause(AgentInventoryDataRow.AirWaybillMasterEntityColumn, EntityQueryOp.EQ, house.AirWaybillMaster);
			rdbQuery.AddClause(AgentInventoryDataRow.AirWaybillHouseEntityColumn, EntityQueryOp.EQ, house.AirWaybillHouse);
			rdbQuery.AddClause(AgentInventoryDataRow.NominatedAgentIDEntityColumn, EntityQueryOp.EQ, house.NominatedAgentID);
			return rdbQuery;
		}

		/// <summary>
		/// Gets the inventory.
		/// </summary>
		/// <param name="agentInventoryId">The agent inventory id.</param>
		/// <returns></returns>
		public static RdbQuery GetAgentInventoryById(Guid agentInventoryId)
		{
			// Looks up one row by its primary key. Deleted rows are not excluded.
			return new RdbQuery(typeof(AgentInventory), AgentInventoryDataRow.AgentInventoryIDEntityColumn, EntityQueryOp.EQ, agentInventoryId);
		}


		/// <summary>
		/// Gets the agent inventory records modified since datetime.
		/// </summary>
		/// <param name="modifiedDateTime">The modified DateTime.</param>
		/// <returns></returns>
		public static RdbQuery GetAgentInventoryRecordsModifiedSinceDateTime(DateTime modifiedDateTime, string[] badgeCodes)
		{
			//Note : We need to select based on badge codes as well as only dataReceiver's agent codes are available in iPad and also most of the list display functionalities are related to reciver's badge codes. 			
			var query = new RdbQuery(typeof(ListAgentInventoryViewObject));
			// GT is strict, so a row whose ModifiedOn equals modifiedDateTime is not returned.
			query.AddClause(ListAgentInventoryViewObjectDataRow.ModifiedOnEntityColumn, EntityQueryOp.GT, modifiedDateTime);
			// Any() throws if badgeCodes is null. An empty array skips the agent filter, so
			// modified rows for all agents are returned.
			if (badgeCodes.Any())
			{
				for (var receiverCodeIndex = 0; receiverCodeIndex < badgeCodes.Count(); receiverCodeIndex++)
				{
					query.AddClause(ListAgentInventoryViewObjectDataRow.AgentCodeEntityColumn, EntityQueryOp.EQ, badgeCodes[receiverCodeIndex]);
					if (receiverCodeIndex > 0)
					{
						query.AddOperator(EntityBooleanOp.Or);
					}
				}
				// Joins the ORed agent-code clauses with the ModifiedOn clause.
				query.AddOperator(EntityBooleanOp.And);
			}
			// Joins the not-deleted clause to what came before, giving modified AND (agent codes)
			// AND not deleted.
			query.AddClause(ListAgentInventoryViewObjectDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);
			query.AddOperator(EntityBooleanOp.And);
			// Ordered by ModifiedOn, so callers see changes in the order they were made.
			query.AddOrderBy(ListAgentInventoryViewObjectDataRow.ModifiedOnEntityColumn);

			return query;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="badgeCodes"></param>
		/// <param name="airlinePrefix"></param>
		/// <param name="airWaybillNumber"></param>
		/// <param name="houseAirWaybillNumber"></param>
		/// <param name="splitNumber"></param>
		/// <returns></returns>
		public static RdbQuery GetGlobalSearchAgentInventoryQuery(string[] badgeCodes, string airlinePrefix, string airWaybillNumber, string houseAirWaybillNumber, string splitNumber)
		{
			// Prefix and master number are required. House and split numbers only narrow the
			// search when given.
			if (string.IsNullOrEmpty(airlinePrefix)) { throw new ArgumentException("airlinePrefix"); }
			if (string.IsNullOrEmpty(airWaybillNumber)) { throw new ArgumentException("airWaybillNumber"); }

			var rdbQuery = new RdbQuery(typeof(AgentInventory));
			rdbQuery.AddClause(AgentInventoryDataRow.AirWaybillPrefixEntityColumn, EntityQueryOp.EQ, airlinePrefix);
			rdbQuery.AddClause(AgentInventoryDataRow.AirWaybillMasterEntityColumn, EntityQueryOp.EQ, airWaybillNumber);
			rdbQuery.AddOperator(EntityBooleanOp.And);

			// When the house or split number is omitted, no clause is added for it, so rows with
			// any value match. This differs from BuildAgentInventoryQuery, which then matches
			// null.
			if (!string.IsNullOrEmpty(houseAirWaybillNumber))
			{
				rdbQuery.AddClause(AgentInventoryDataRow.AirWaybillHouseEntityColumn, EntityQueryOp.EQ, houseAirWaybillNumber);
			}

			if (!string.IsNullOrEmpty(splitNumber))
			{
				rdbQuery.AddClause(AgentInventoryDataRow.AirWaybillSplitReferenceEntityColumn, EntityQueryOp.EQ, splitNumber);
			}

			rdbQuery.AddClause(AgentInventoryDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);
			// Sorted by house number, then split reference, so all parts of one house waybill come
			// out together.
			rdbQuery.AddOrderBy(AgentInventoryDataRow.AirWaybillHouseEntityColumn);
			rdbQuery.AddOrderBy(AgentInventoryDataRow.AirWaybillSplitReferenceEntityColumn);

			// Restricts results to agents whose code is in badgeCodes, joined with Or as in the
			// base badge query. badgeCodes must not be null.
			var baggageReceiversSubQuery = rdbQuery.AddSubquery(EntityRelations.Agent_AgentInventory);

			for (var receiverCodeIndex = 0; receiverCodeIndex < badgeCodes.Length; receiverCodeIndex++)
			{
				baggageReceiversSubQuery.AddClause(AgentDataRow.CodeEntityColumn, EntityQueryOp.EQ, badgeCodes[receiverCodeIndex]);
				if (receiverCodeIndex > 0)
				{
					baggageReceiversSubQuery.AddOperator(EntityBooleanOp.Or);
				}
			}

			return rdbQuery;
		}

		/// <summary>
		/// Gets the inventory with Received Declaration Responses.
		/// </summary>
		/// <param name="agentInventoryId">The agent inventory id.</param>
		/// <returns></returns>
		public static RdbQuery GetAgentInventoryWithRemovalResponses(Guid agentInventoryId)
		{
			// The key column name is taken from a property expression rather than a string, so
			// renaming AgentInventoryID also updates this query.
			var rdbQuery = new RdbQuery(typeof(AgentInventory), Utilities.GetMemberName<AgentInventory>(baggageInventory => baggageInventory.AgentInventoryID), EntityQueryOp.EQ,
																 agentInventoryId);

			// Get AgentInventory -> AgentInventoryDeclaration
			rdbQuery.AddSpan(EntityRelations.AgentInventory_AgentInventoryDeclaration);
			// Get AgentInventory -> AgentInventoryDeclaration -> Declaration
			rdbQuery.AddSpan(EntityRelations.AgentInventory_AgentInventoryDeclaration,
					EntityRelations.Declaration_AgentInventoryDeclaration);
			// Get AgentInventory -> AgentInventoryDeclaration -> Declaration -> Removal
			rdbQuery.AddSpan(EntityRelations.AgentInventory_AgentInventoryDeclaration,
					EntityRelations.Declaration_AgentInventoryDeclaration,
					EntityRelations.Declaration_Removal);

			// Get AgentInventory -> AgentInventoryDeclaration -> Declaration -> Removal -> RemovalResponse
			rdbQuery.AddSpan(EntityRelations.AgentInventory_AgentInventoryDeclaration,
				EntityRelations.Declaration_AgentInventoryDeclaration,
				EntityRelations.Declaration_Removal,
				EntityRelations.Removal_RemovalResponse);

			// Each AddSpan repeats the full relation path from AgentInventory. The related
			// inventory-declaration links, declarations, removals and removal responses come back
			// with the inventory row.
			return rdbQuery;
		}

		#endregion
	}
}
