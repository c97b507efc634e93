/*
 * Saves and reads CDS offline import declarations through PetaPoco, and builds filters and joined
 * queries over CDS message logs. Saving updates the row matching the caller's ID, or else inserts
 * a new row, copying properties between the interface data and the poco with ValueInjecter in both
 * directions. Row version and modified time are set here, not taken from the caller. Reads look up
 * one declaration by ID or by movement reference number and return null when nothing matches. Each
 * public method opens and disposes its own database from m_DatabaseProvider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
	public partial class DataProvider : ICdsDeclarationDataProvider
	{
		public ICdsOfflineImportDeclarationData SaveOfflineImportDeclaration(ICdsOfflineImportDeclarationData offlineImportDeclaration)
		{
			// Any failure is logged with the movement reference number and rethrown unchanged, so
			// callers still see the original exception.
			try
			{
				// Create new database connection.
				using (var database = m_DatabaseProvider.GetDatabase())
				{
					// Wrap any operations in a database transaction.
					using (database.Enlist())
					{
						// Initialise response.
						var response = new CdsOfflineImportDeclarationData();

						// An empty ID skips the lookup and always inserts.
						if (offlineImportDeclaration.CdsOfflineImportDeclarationId != Guid.Empty)
						{
							// Lookup the entry in the database.
							Logger.Debug(x => x.Message(string.Format("About to process request to update an existing CDS import offline declaration for Movement Reference Number: [{0}]", offlineImportDeclaration.MovementReferenceNumber)));
							Logger.Debug(x => x.Message(string.Format("Fetching existing declaration record from database matching CDS import offline declaration ID: [{0}]", offlineImportDeclaration.CdsOfflineImportDeclarationId)));
							// SingleOrDefault, unlike the FirstOrDefault used by the reads, fails
							// if more than one row has this ID.
							var existingDeclarationPoco = database.SingleOrDefault<CdsOfflineImportDeclarationPoco>("WHERE [CdsOfflineImportDeclarationID] = @0"
								, offlineImportDeclaration.CdsOfflineImportDeclarationId);

							// If we find one, update it.
							if (existingDeclarationPoco != null)
							{
								MapDataToExistingOfflineDeclarationPoco(offlineImportDeclaration, existingDeclarationPoco);
								database.Update(existingDeclarationPoco);
								// The response is filled from the saved poco, so it carries the
								// new row version and modified time rather than the caller's
								// values.
								response.InjectFrom(existingDeclarationPoco);
								return response;
							}
						}

						// A non-empty ID that matches no row also ends up here. The inserted row
						// then gets a new comb GUID, not the ID the caller sent.
						var offlineDeclarationPoco = PopulateNewOfflineImportDeclarationPoco(offlineImportDeclaration);
						database.Insert(offlineDeclarationPoco);
						response.InjectFrom(offlineDeclarationPoco);
						return response;
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message(string.Format("Unexpected error occurred in SaveOfflineImportDeclaration with Movement Reference Number {0}", offlineImportDeclaration.MovementReferenceNumber)).Exception(ex));
				throw;
			}
		}

		public ICdsOfflineImportDeclarationData GetOfflineImportDeclaration(Guid cdsOfflineImportDeclarationId)
		{
			// Create new database connection.
			using (var database = m_DatabaseProvider.GetDatabase())
			{
				// Wrap any operations in a database transaction.
				using (database.Enlist())
				{
					// Lookup the entry in the database.
					Logger.Debug(x => x.Message(string.Format("Fetching declaration record from database matching CDS import offline declaration ID: [{0}]", cdsOfflineImportDeclarationId)));
					var declarationPoco = database.FirstOrDefault<CdsOfflineImportDeclarationPoco>("WHERE [CdsOfflineImportDeclarationID] = @0"
						, cdsOfflineImportDeclarationId);

					// Was any record found for the specified declaration ID.
					if (declarationPoco == null)
					{
						Logger.Debug(x => x.Message(string.Format("No match found for CDS import offline declaration ID: [{0}]", cdsOfflineImportDeclarationId)));
						return null;
					}

					// Transform the poco to the response object.
					Logger.Debug(x => x.Message(string.Format("Mapping CDS import offline declaration with ID: [{0}]", cdsOfflineImportDeclarationId)));
					var response = new CdsOfflineImportDeclarationData();
					response.InjectFrom(declarationPoco);
					return response;
				}
			}
		}

		/// <summary>
		/// Unlike the lookup by ID, this read is not wrapped in Enlist. If several rows share the
		/// MRN, only the first one returned is used.
		/// </summary>
		public ICdsOfflineImportDeclarationData GetOfflineImportDeclaration(string movementReferenceNumber)
		{
			// Create new database connection.
			using (var database = m_DatabaseProvider.GetDatabase())
			{
				// Lookup the entry in the database.
				Logger.Debug(x => x.Message(string.Format("Fetching CDS OLI declaration record from database matching Movement Reference Number: [{0}]", movementReferenceNumber)));
				var declarationPoco = database.FirstOrDefault<CdsOfflineImportDeclarationPoco>("WHERE [MovementReferenceNumber] = @0"
					, movementReferenceNumber);

				// Was any record found for the specified movement reference number.
				if (declarationPoco == null)
				{
					Logger.Debug(x => x.Message(string.Format("No match found for CDS import offline declaration with MRN: [{0}]", movementReferenceNumber)));
					return null;
				}

				// Transform the poco to the response object.
				Logger.Debug(x => x.Message(string.Format("Mapping CDS import offline declaration with MRN: [{0}]", movementReferenceNumber)));
				var response = new CdsOfflineImportDeclarationData();
				response.InjectFrom(declarationPoco);
				return response;
			}
		}
		
		#region Helper Methods

		/// <summary>
		/// RowVersion is captured before InjectFrom because the injection copies same-named
		/// properties and could overwrite it with the caller's value. A stored version of 3 becomes
		/// 4, whatever version the caller supplied. ModifiedOn is set after the injection for the
		/// same reason. It uses local time.
		/// </summary>
		private static void MapDataToExistingOfflineDeclarationPoco(ICdsOfflineImportDeclarationData offlineImportDeclaration, CdsOfflineImportDeclarationPoco existingDeclarationPoco)
		{
			var modifiedOn = existingDeclarationPoco.RowVersion;
			existingDeclarationPoco.InjectFrom(offlineImportDeclaration);
			existingDeclarationPoco.RowVersion = modifiedOn + 1; // Update row version
			existingDeclarationPoco.ModifiedOn = DateTime.Now; // Update modified time
		}

		/// <summary>
		/// Any ID, row version or modified time on the input is replaced after the injection. The
		/// row always starts at version 0 and gets a comb GUID.
		/// </summary>
		private static CdsOfflineImportDeclarationPoco PopulateNewOfflineImportDeclarationPoco(ICdsOfflineImportDeclarationData offlineImportDeclaration)
		{
			var newDeclaration = new CdsOfflineImportDeclarationPoco();
			newDeclaration.InjectFrom(offlineImportDeclaration);
			newDeclaration.RowVersion = 0; // Starting row version.
			newDeclaration.CdsOfflineImportDeclarationId = GuidComb.NewComb();
			newDeclaration.ModifiedOn = DateTime.Now; // Update modified time
			return newDeclaration;
		}

		/// <summary>
		/// Badges are inlined as SQL literals, with each single quote doubled and null badges
		/// turned into empty strings. Example: badges A1 and O'B with Import give "Badge IN ('A1',
		/// 'O''B') AND IsImport = 1". An empty list gives "Badge IN ('')", which matches only empty
		/// badges.
		/// </summary>
		private string BuildWhereClause(IList<string> badges, CdsDeclarationDirectionEnum direction, bool excludeDeclarationsLinkedToAgentInventory)
		{
			var where = new StringBuilder();

			where.Append(string.Format("Badge IN ('{0}') ", string.Join("', '", badges.Select(b => (b ?? string.Empty).Replace("'", "''")))));
			where.Append(string.Format("AND {0} = 1", (direction == CdsDeclarationDirectionEnum.Import) ? "IsImport" : "IsExport"));

			// The excluding clause is appended with a leading space, because the direction clause
			// ends without one.
			if (excludeDeclarationsLinkedToAgentInventory)
			{
				where.Append(" AND AgentInventoryID IS NULL");
			}
			return where.ToString();
		}

		private IList<CdsMessageLogPoco> GetMessageLogs(IDatabase database, string whereClause, params object[] parameters)
		{
			// Create the SQL.
			var sql = Sql.Builder
				.Select("[CdsMessageLog].*, [Req].*, [Not].*")
				.From("[Cds].[CdsMessageLog]")
				.LeftJoin("[Cds].[CdsRequestMessage] [Req]").On("[Req].[CdsMessageLogID] = [CdsMessageLog].[CdsMessageLogID]")
				.LeftJoin("[Cds].[CdsNotificationMessage] [Not]").On("[Not].[CdsMessageLogID] = [CdsMessageLog].[CdsMessageLogID]")
				.Where(whereClause, parameters);

			// Use to collect the auto mapped objects.
			var cdsMessageLogPocos = new List<CdsMessageLogPoco>();

			// Debug SQL.
			Logger.Debug(x => x.Message(string.Format("Fetching exsiting messages with where clause: [{0}]", whereClause)));

			// Execute the SQL.
			database.Fetch<CdsMessageLogPoco, CdsRequestMessagePoco, CdsNotificationMessagePoco, CdsMessageLogPoco>((messageLog, request, notification) =>
			{
				var messageLogPoco = messageLog;
				messageLogPoco.Request = request;
				messageLogPoco.Notification = notification;
				cdsMessageLogPocos.Add(messageLogPoco);
				// The callback returns the log it just added. The method returns the list it built
				// inside the callback, not the result of Fetch. Each log row gets its joined
				// request and notification attached.
				return cdsMessageLogPocos.Last();
			}, sql);

			// Debug count.
			Logger.Debug(x => x.Message(string.Format("Database found [{0}] existing message logs", cdsMessageLogPocos.Count)));

			return cdsMessageLogPocos;
		}

		#endregion // Helper Methods
	}
}
