/*
 * Reads and writes the rows that tie CDS declarations to jobs, stock headers, DEP headers, safety
 * and security declarations and ICS declarations. Each method opens its own database from
 * m_DatabaseProvider inside a using block, so no connection outlives a call; the methods share
 * only that provider and m_Logger. Reads return an empty list or null when nothing matches, and
 * the two DEP methods log any exception and rethrow it unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco
{
	public partial class DataProvider : IEntityLinkingDataProvider
	{
		#region CDS - OLE
		/// <summary>
		/// Filters through the join to JobTaskStatus to reach the job header, and returns only the
		/// declaration ID column. Fetch gives an empty list, not null, when the job has no rows.
		/// The NOLOCK hint is written on the offline export table alone.
		/// </summary>
		public List<Guid> GetOfflineExportCdsDeclarationsLinkedToJob(Guid jobIdentifier)
		{
			m_Logger.Debug(x => x.Message("About to query database to get CDS declarations for job id [{0}]", jobIdentifier));
			var query = Sql.Builder
				.Select("[CdsOfflineExportDeclarationID]")
				.From("[Job].[JobTaskStatusCdsOfflineExport] [JTSCOE] WITH (NOLOCK)")
				.InnerJoin("[Job].[JobTaskStatus] [JTS]").On("[JTS].[JobTaskStatusID] = [JTSCOE].[JobTaskStatusID]")
				.Where("[JobHeaderID] = @0 AND [IsDeleted] = 0", jobIdentifier);

			using (var database = m_DatabaseProvider.GetDatabase())
				return database.Fetch<Guid>(query);
		}
		#endregion

		#region Stock - OLI
		/// <summary>
		/// Walks from the offline import declaration through AssociatedStockDeclaration and
		/// StockDeclaration up to StockHeader. FirstOrDefault gives null when no row joins. With
		/// several matching stock declarations, the first returned row wins, and with no ORDER BY
		/// that row is not fixed.
		/// </summary>
		public Guid? GetStockHeaderLinkedToCdsOfflineImportDeclaration(Guid cdsOliId)
		{
			using (var database = m_DatabaseProvider.GetDatabase())
			{
				var query =
					Sql.Builder.Select("[SH].[StockHeaderID]")
					   .From("[CustomsWarehouse].[StockHeader] [SH]")
					   .InnerJoin("[CustomsWarehouse].[StockDeclaration] [SD]")
					   .On("[SD].[StockHeaderID] = [SH].[StockHeaderID]")
					   .InnerJoin("[CustomsWarehouse].[AssociatedStockDeclaration] [ASD]")
					   .On("[ASD].[StockDeclarationID] = [SD].[StockDeclarationID]")
					   .Where("[ASD].[CdsOfflineImportDeclarationID] = @0", cdsOliId);

				m_Logger.Debug(x => x.Message("About to query database to get StockHeaderID associated to CDS OLI Declaration ID: [{0}]", cdsOliId));
				return database.FirstOrDefault<Guid?>(query);
			}

		}
		#endregion

		#region CDS - DEP
		/// <summary>
		/// Detaches by writing null into the DEP header's CdsDeclarationID column and stamps
		/// ModifiedOn with local time. An ID that matches no row updates zero rows and raises no
		/// error.
		/// </summary>
		public void UnlinkCdsDeclarationFromDep(Guid depHeaderId)
		{
			try
			{
				m_Logger.Debug(x => x.Message("Unlinking CdsDeclaration from DEP header matching DepHeaderId: [{0}]", depHeaderId));
				using (var database = m_DatabaseProvider.GetDatabase())
				using (database.Enlist())
				{
					var query = Sql.Builder.Append("UPDATE [Dep].[DepHeader] SET [CdsDeclarationID] = null, [ModifiedOn] = @0", DateTime.Now)
						.Where("[DepHeaderID] = @0", depHeaderId);

					m_Logger.Debug(x => x.Message("About to execute the following query:[{0}] With args: DEP Header ID: [{1}]", query, depHeaderId));
					database.Execute(query);
				}
			}
			catch (Exception ex)
			{
				m_Logger.Error(
					x => x.Message("Unexpected error occurred when attempting to unlink Cds Declaration ID [{0}] from DEP record", depHeaderId)
						.Exception(ex));
				// A bare throw keeps the original stack trace for the caller.
				throw;
			}
		}
		#endregion

		#region CDS - DEP
		/// <summary>
		/// Reads only the DepHeaderID column into DepHeaderPoco and then projects the IDs, so no
		/// other fields of the poco are filled. A declaration with no DEP headers gets a new empty
		/// list rather than null.
		/// </summary>
		public IList<Guid> GetDepHeaderIdsLinkedToCdsDecalration(Guid cdsDeclarationId)
		{
			m_Logger.Debug(x => x.Message("Getting all DEP Header IDs for given Cds Declaration ID [{0}]", cdsDeclarationId));
			try
			{
				using (var database = m_DatabaseProvider.GetDatabase())
				using (database.Enlist())
				{
					var query = Sql.Builder
						.Select("DepHeaderID")
						.From("[Dep].[DepHeader]")
						.Where("[CdsDeclarationID] = @0", cdsDeclarationId);

					m_Logger.Debug(x => x.Message(string.Format("About to execute the following query:[{0}]", query) +
						string.Format("With args: Cds Declaration ID: [{0}]", cdsDeclarationId)));

					var results = database.Fetch<DepHeaderPoco>(query);
					if (results != null && results.Any())
						return results.Select(x => x.DepHeaderId).ToList();

					m_Logger.Debug(x => x.Message("No DEP Headers found matching CDS Declaration ID: [{0}]", cdsDeclarationId));
					return new List<Guid>();
				}
			}
			catch (Exception ex)
			{
				m_Logger.Error(
					x => x.Message("Unexpected error occurred when attempting to get DEP Header IDs for CDS Declaration ID " +
						"matching CDS declaration ID:[{0}]", cdsDeclarationId)
						.Exception(ex));
				throw;
			}
		}
		#endregion

		#region CDS - S&S
		/// <summary>
		/// The link row gets a fresh key from GuidComb.NewComb(). The method does not look for an
		/// existing link first, so calling it twice with the same pair inserts two rows.
		/// </summary>
		public void LinkSafetyAndSecurityDeclarationToCdsDeclaration(Guid cdsDeclarationId, Guid safetyAndSecurityDeclarationId)
		{
			using (var database = m_DatabaseProvider.GetDatabase())
			{
				var dto = new CdsDeclarationSafetyAndSecurityDeclarationPoco
				{
					CdsDeclarationSafetyAndSecurityDeclarationId = GuidComb.NewComb(),
					CdsDeclarationId = cdsDeclarationId,
					SafetyAndSecurityDeclarationId = safetyAndSecurityDeclarationId
				};
				
				m_Logger.Debug(x => x.Message(
					"Invoking database to insert link between safety and security declaration ID: [{0}] and CDS declaration ID: [{1}]",
					safetyAndSecurityDeclarationId, cdsDeclarationId));

				database.Insert(dto);
			}
		}

		/// <summary>
		/// Gives null when the CDS declaration has no link. With several links, the first returned
		/// row is used, and there is no ORDER BY to fix which one.
		/// </summary>
		public Guid? GetSafetyAndSecurityDeclarationLinkedToCdsDeclaration(Guid cdsDeclarationId)
		{
			using (var database = m_DatabaseProvider.GetDatabase())
			{
				m_Logger.Debug(x => x.Message("Invoking database to get safety and security declaration ID associated with CDS " +
					"declaration ID: [{0}]", cdsDeclarationId));

				var query = Sql.Builder
					.Select("[SafetyAndSecurityDeclarationID]")
					.From("[System].[CdsDeclarationSafetyAndSecurityDeclaration]")
					.Where("[CdsDeclarationID] = @0", cdsDeclarationId);

				return database.FirstOrDefault<Guid?>(query);
			}
		}
		#endregion

		#region CDS - ICS
		/// <summary>
		/// The parameters come ICS ID first and CDS ID second, the reverse of the safety and
		/// security link method above, so callers must mind the order.
		/// </summary>
		public void LinkIcsDeclarationToCdsDeclaration(Guid icsDeclarationId, Guid cdsDeclarationId)
		{
			using (var database = m_DatabaseProvider.GetDatabase())
			{
				var dto = new CdsDeclarationIcsDeclarationPoco
				{
					CdsDeclarationIcsDeclarationId = GuidComb.NewComb(),
					CdsDeclarationId = cdsDeclarationId,
					IcsDeclarationId = icsDeclarationId
				};
				
				m_Logger.Debug(x => x.Message(
					"Invoking database to insert link between ICS declaration ID: [{0}] and CDS declaration ID: [{1}]",
					icsDeclarationId, cdsDeclarationId));

				database.Insert(dto);
			}
		}
		#endregion
	}
}
