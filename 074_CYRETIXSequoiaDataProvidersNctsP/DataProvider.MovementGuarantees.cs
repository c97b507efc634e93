/*
 * Reads and changes NCTS movement guarantee, shipment and status history rows for the provider.
 * Each public method builds a PetaPoco Sql query and opens a database from m_DatabaseProvider that
 * a using block disposes. It then maps rows to contract data objects with ValueInjecter's
 * InjectFrom. On failure it logs the input id and rethrows. Both guarantee lookups share
 * GetMovementGuaranteeData and skip rows with IsDeleted set, the flag that DeleteMovementGuarantee
 * writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco
{
	/// <summary>
	/// This the Ncts Data Access Providers for the Database
	/// </summary>
	public partial class DataProvider : INctsDataProvider
	{
		/// <summary>
		/// This is a method to retrieve the Shipment Id associated to an existing Ncts Movement
		/// </summary>
		/// <param name="nctsMovementId">Ncts Movement Identification</param>
		/// <returns>Shipment Id, Null if not existing</returns>
		public IList<Guid> GetShipmentIdsAssociatedToNctsMovement(Guid nctsMovementId)
		{
			// Returns one entry per matching consignment row with no DISTINCT, so two consignments
			// tied to the same shipment give that shipment id twice; rows with a null ShipmentID
			// are dropped by the query itself.
			var query = Sql.Builder
				.Select("[ShipmentID]")
				.From("[Ncts].[NctsShipmentConsignment]")
				.Where("[NctsMovementID] = @0 AND [ShipmentID] Is Not Null", nctsMovementId);

			try
			{
				// A new database object is opened for each call and disposed when the using block
				// ends, so no connection is shared between methods.
				using (var database = m_DatabaseProvider.GetDatabase())
				{
					return database.Fetch<Guid>(query);
				}
			}
			catch (Exception exception)
			{
				Logger.Error(x => x.Message(string.Format("An unexpected exception occured when GetShipmentIdsAssociatedToNctsMovement invoked for NctsMovementID: [{0}]", nctsMovementId)).Exception(exception));
				// A bare throw rethrows the original exception with its stack trace after logging,
				// so callers still see the database error.
				throw;
			}
		}


		/// <summary>
		/// Gets the Movement Guarantee associated to the given ncts movement id
		/// </summary>
		/// <param name="nctsMovementId"></param>
		/// <returns></returns>
		public IMovementGuaranteeData GetMovementGuaranteeAssociatedToNctsMovement(Guid nctsMovementId)
		{
			try
			{
				// The IsDeleted = 0 filter hides guarantees soft-deleted by
				// DeleteMovementGuarantee, so a deleted guarantee reads as not found.
				var query = Sql.Builder
					.Select("*")
					.From("[Ncts].[MovementGuarantee]")
					.Where("[NctsMovementID] = @0 AND IsDeleted = 0", nctsMovementId);

				var movementGuarantee = GetMovementGuaranteeData(query);

				if (movementGuarantee != null) return movementGuarantee;

				// A missing guarantee is logged only at debug level and returned as null, because
				// not finding one is an expected outcome rather than an error.
				Logger.Debug(x => x.Message(string.Format("Did not find MovementGuarantee in [Ncts].[MovementGuarantee] with NctsMovementID: [{0}]", nctsMovementId)));

				return null;
			}
			catch (Exception exception)
			{
				Logger.Error(x => x.Message(string.Format("An unexpected exception occured when GetMovementGuaranteeAssociatedToNctsMovement invoked for MovementID: [{0}].", nctsMovementId)).Exception(exception));
				throw;
			}
		}


		/// <summary>
		/// Runs the given query and maps the single row it finds into a new MovementGuaranteeData,
		/// or returns null when no row matches.
		/// </summary>
		private IMovementGuaranteeData GetMovementGuaranteeData(Sql query)
		{
			using (var database = m_DatabaseProvider.GetDatabase())
			{
				// SingleOrDefault throws when more than one row matches, for example two live
				// guarantees on one movement; the exception reaches the caller's catch block,
				// which logs and rethrows it.
				var movementGuarantee = database.SingleOrDefault<MovementGuaranteePoco>(query);
				if (movementGuarantee == null) return null;
				IMovementGuaranteeData movementGuaranteeData = new MovementGuaranteeData();
				// Copies the values of same-named properties from the POCO onto the new data
				// object, so the caller gets a contract type rather than the table mapping.
				movementGuaranteeData.InjectFrom(movementGuarantee);
				return movementGuaranteeData;
			}
		}

		/// <summary>
		/// Gets the Movement Guarantee associated to the given guarantee id
		/// </summary>
		/// <param name="nctsMovementGuaranteeId"></param>
		/// <returns></returns>
		public IMovementGuaranteeData GetMovementGuaranteeById(Guid nctsMovementGuaranteeId)
		{
			try
			{
				var query = Sql.Builder
					.Select("*")
					.From("[Ncts].[MovementGuarantee]")
					.Where("[MovementGuaranteeID] = @0 AND IsDeleted = 0", nctsMovementGuaranteeId);

				var movementGuarantee = GetMovementGuaranteeData(query);

				if (movementGuarantee != null) return movementGuarantee;

				Logger.Debug(x => x.Message(string.Format("Did not find MovementGuarantee in [Ncts].[MovementGuarantee] with NctsMovementID: [{0}]", nctsMovementGuaranteeId)));

				return null;
			}
			catch (Exception exception)
			{
				Logger.Error(x => x.Message(string.Format("An unexpected exception occured when GetMovementGuaranteeById invoked for MovementGuaranteeID: [{0}].", nctsMovementGuaranteeId)).Exception(exception));
				throw;
			}
		}

		/// <summary>
		/// Gets the Movements Status History based on the given movement Identifier (NctsMovementId)
		/// </summary>
		/// <param name="movementIdentifier">Movement Identifier (Id)</param>
		/// <returns>The Movement Status History associated to the Movement</returns>
		public IList<IMovementStatusHistoryData> GetMovementStatusHistory(Guid movementIdentifier)
		{
			// This query has no IsDeleted filter and no ORDER BY, so all history rows for the
			// movement come back in whatever order the database returns them.
			var query = Sql.Builder
			 .Select("*")
			 .From("[Ncts].[NctsMovementStatusHistory]")
			 .Where("[NctsMovementID] = @0", movementIdentifier);
			try
			{
				using (var database = m_DatabaseProvider.GetDatabase())
				{
					var result = database.Fetch<MovementStatusHistoryPoco>(query);
					var movementStatusHistoryRecords = new List<IMovementStatusHistoryData>();
					// When no rows come back, the caller gets an empty list rather than null.
					if (result == null || !result.Any())
					{
						Logger.Debug(x => x.Message(string.Format("Database returned no movement status history items associated to Ncts Movement: [{0}]", movementIdentifier)));
						return movementStatusHistoryRecords;
					}
					Logger.Debug(x => x.Message(string.Format("Database returned {0} movement status history items associated to Ncts Movement: [{1}]", result.Count, movementIdentifier)));
					foreach (var movementStatusHistory in result)
					{
						// Each row gets its own new data object, so the returned list holds no
						// references to the fetched POCOs.
						IMovementStatusHistoryData movementStatusHistoryRecord = new MovementStatusHistoryData();
						movementStatusHistoryRecord.InjectFrom(movementStatusHistory);
						movementStatusHistoryRecords.Add(movementStatusHistoryRecord);
					}
					return movementStatusHistoryRecords;
				}
			}
			catch (Exception exception)
			{
				Logger.Error(x => x.Message(string.Format("An unexpected exception occured when GetMovementStatusHistory invoked for Movement ID: [{0}].", movementIdentifier)).Exception(exception));
				throw;
			}
		}

		/// <summary>
		/// Deletes the movement guarantee record and associated guarantee items for the given guarantee id
		/// </summary>
		/// <param name="movementGuaranteeId">The Id of the movement guarantee recored to delete</param>
		/// <param name="modifiedBy"></param>
		/// <param name="modifiedOn"></param>
		public void DeleteMovementGuarantee(Guid movementGuaranteeId, Guid modifiedBy, DateTime modifiedOn)
		{
			Logger.Debug(x => x.Message(string.Format("Deleting all Movement Guarantee record with Guarantee ID: {0}", movementGuaranteeId)));

			try
			{
				// The guarantee header is kept but flagged IsDeleted = 1 with the given ModifiedBy
				// and ModifiedOn, so the lookups above stop returning it.
				var updateMovementGuaranteeSqlBuilderQuery = Sql.Builder
					.Append("UPDATE [Ncts].[MovementGuarantee] SET [IsDeleted]=1, [ModifiedBy]=@0, [ModifiedOn]=@1", modifiedBy, modifiedOn)
					.Where("[MovementGuaranteeID] = @0", movementGuaranteeId);

				// Guarantee items are removed outright rather than flagged.
				var deleteMovementGuaranteeItemsSqlBuilderQuery = Sql.Builder
					.Append("DELETE FROM [Ncts].[MovementGuaranteeItem]")
					.Where("[MovementGuaranteeID] = @0", movementGuaranteeId);

				using (var database = m_DatabaseProvider.GetDatabase())
				{
					// The two statements run one after the other with no transaction here. If the
					// delete fails, the header stays flagged deleted while its items remain. An
					// unknown id affects zero rows and raises no error.
					database.Execute(updateMovementGuaranteeSqlBuilderQuery);
					database.Execute(deleteMovementGuaranteeItemsSqlBuilderQuery);
				}
			}
			catch (Exception exception)
			{
				Logger.Error(x => x.Message(string.Format("Unexpected exception occurred deleting Movement Guarantee with Movement Guarantee ID: {0}", movementGuaranteeId)).Exception(exception));
				throw;
			}
		}
	}
}
