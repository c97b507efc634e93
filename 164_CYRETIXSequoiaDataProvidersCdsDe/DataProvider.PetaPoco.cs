/*
 * Reads and maintains CDS declaration data through PetaPoco. It lists unassigned declarations,
 * reads the maximum item count setting and loads a message log. It also finds the agent inventory
 * linked to a declaration, and lists, deletes, versions, saves and loads declaration templates.
 * Each method gets its own database from m_DatabaseProvider inside a using block and releases it
 * before returning. Rows are turned into contract data objects by an object initializer,
 * MessageLogMapper, ValueInjecter's InjectFrom, or the SaveDeclarationImpl and GetDeclarationImpl
 * helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.DataAccess.PetaPoco;
using PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.CdsDeclarationImplementation;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
	public partial class DataProvider : ICdsDeclarationDataProvider
	{
		/// <summary>
		/// Gets the declarations not linked to job.
		/// </summary>
		/// <param name="badges">The badges.</param>
		/// <param name="direction">The direction.</param>
		/// <param name="excludeDeclarationsLinkedToAgentInventory">Determines whether or not to exclude declarations linked to an agent inventory</param>
		/// <returns>IList``1.</returns>
		public IList<IUnassignedCdsDeclarationSummaryData> GetDeclarationsNotLinkedToJob(IList<string> badges,
			CdsDeclarationDirectionEnum direction, bool excludeDeclarationsLinkedToAgentInventory)
		{
			// The filter text comes from BuildWhereClause, built from all three arguments, and the
			// query selects every column of Job.UnassignedCdsDeclarationView.
			using (var database = this.m_DatabaseProvider.GetDatabase())
			{
				// ReSharper disable InconsistentNaming
				var query = Sql.Builder
					.Select("*")
					.From("Job.UnassignedCdsDeclarationView")
					.Where(BuildWhereClause(badges, direction, excludeDeclarationsLinkedToAgentInventory));
				// ReSharper restore InconsistentNaming

				DataProvider.Logger.Debug(x => x.Message("About to query data provider to with the following query: [{0}]", query.SQL));
				// Each view row becomes a summary object, and the view's Status column feeds
				// DeclarationStatus. ToList runs the query and copies the results while the
				// database is still open, before the using block disposes it.
				return database.Fetch<UnassignedCdsDeclarationViewPoco>(query)
					.Select(x => new UnassignedCdsDeclarationSummaryData
					{
						CdsDeclarationId = x.CdsDeclarationId,
						DeclarationUcr = x.DeclarationUcr,
						LocalReferenceNumber = x.LocalReferenceNumber,
						TraderReference = x.TraderReference,
						Consignee = x.Consignee,
						CreationDate = x.CreationDate,
						DeclarationStatus = x.Status,
						DeclarationType = x.DeclarationType,
						DeclarationUcrPartNumber = x.DeclarationUcrPartNumber,
						Exporter = x.Exporter,
						Importer = x.Importer,
						MasterUcr = x.MasterUcr
					})
					.Cast<IUnassignedCdsDeclarationSummaryData>().ToList();
			}
		}

		/// <summary>
		/// Gets the maximum number of declaration items allowed for a single declaration
		/// </summary>
		/// <returns>System.Int32.</returns>
		public int GetMaximumNumberOfDeclarationItemsAllowed()
		{
			// The setting is looked up by its fixed key in [System].[DistributedClientSetting],
			// and only the first matching row is read.
			var query = Sql.Builder.Select("[Setting]").From("[System].[DistributedClientSetting]").Where("[UniqueKey] = 'MaxCdsDeclarationItems'");
			Logger.Debug(x => x.Message("About to query database to Get DistributedClientSetting for UniqueKey [MaxCdsDeclarationItems]"));

			using (IDatabase database = this.m_DatabaseProvider.GetDatabase())
			{
				// FirstOrDefault gives null when no setting row exists.
				var resultSet = database.FirstOrDefault<string>(query);

				int maximumNumberOfItemsAllowed;
				// The TryParse result is ignored. A missing row, non-numeric text, or a value too
				// large for int all leave the out value at 0, so the caller gets 0. For example,
				// "25" returns 25, while "3000000000" returns 0.
				int.TryParse(resultSet, out maximumNumberOfItemsAllowed);

				return maximumNumberOfItemsAllowed;
			}
		}

		/// <summary>
		/// Gets the cds message.
		/// </summary>
		/// <param name="messageLogId">The message id.</param>
		/// <returns>ICdsMessageData.</returns>
		public ICdsMessageData GetCdsMessage(Guid messageLogId)
		{
			var cdsMessageLogId = messageLogId;

			using (IDatabase database = this.m_DatabaseProvider.GetDatabase())
			{
				DataProvider.Logger.Debug(x => x.Message("Querying Database to see if an existing message log exists for MessageId: [{0}]", cdsMessageLogId));

				// GetMessageLogs is given the open database, a WHERE fragment, and the id bound to
				// @0.
				IList<CdsMessageLogPoco> messageLogs = this.GetMessageLogs(database, "[CdsMessageLog].[CdsMessageLogID] = @0", cdsMessageLogId);

				// An empty CdsMessageData is returned instead of null when nothing matches, so
				// callers receive an object in both cases.
				if (messageLogs == null || messageLogs.Count < 1)
				{
					DataProvider.Logger.Debug(x => x.Message("Database returned no message log for MessageId [{0}]", cdsMessageLogId));
					return new CdsMessageData();
				}

				Logger.Debug(x => x.Message("About to map database object(s) to data"));
				// If several logs matched, only the first one is mapped.
				return new MessageLogMapper().MapPocoToData(messageLogs.First());
			}
		}

		/// <summary>
		/// Gets the associated agent inventory id.
		/// </summary>
		/// <param name="cdsDeclarationId">The CDS declaration id.</param>
		/// <returns>System.Guid.</returns>
		public Guid GetAssociatedAgentInventoryId(Guid cdsDeclarationId)
		{
			DataProvider.Logger.Debug(x => x.Message("Querying database to retrieve agent inventory associated with the cds declaration:[]{0}", cdsDeclarationId));

			// The left join to [Ccsuk].[AgentInventory] is combined with [CAI].[IsDeleted] = 0 in
			// the WHERE clause. This drops links whose inventory row is deleted or absent. When no
			// row survives, FirstOrDefault<Guid> yields default(Guid).
			using (var database = this.m_DatabaseProvider.GetDatabase())
			{
				// ReSharper disable ConvertToConstant.Local
				// ReSharper disable InconsistentNaming
				var SQL = Sql.Builder.Select("[System].[AgentInventoryCdsDeclaration].[AgentInventoryID]").From("[System].[AgentInventoryCdsDeclaration]")
					.LeftJoin("[Ccsuk].[AgentInventory] [CAI]").On("[CAI].[AgentInventoryID] = [System].[AgentInventoryCdsDeclaration].[AgentInventoryID]")
					.Where("[DeclarationID] = @0 AND [CAI].[IsDeleted] = 0", cdsDeclarationId);
				// ReSharper restore ConvertToConstant.Local
				// ReSharper restore InconsistentNaming

				return database.FirstOrDefault<Guid>(SQL);
			}
		}

		/// <summary>
		/// Gets the CDS declaration templates.
		/// </summary>
		/// <param name="accountId">The account id.</param>
		/// <returns>ICdsDeclarationTemplateInformationData.</returns>
		public IList<ICdsDeclarationTemplateInformationData> GetCdsDeclarationTemplates(Guid? accountId)
		{
			DataProvider.Logger.Debug(x => x.Message("Querying database to retrieve all available  CDS declaration templates"));

			// This list is returned as it stands, so an empty result gives an empty list and never
			// null.
			var collection = new List<ICdsDeclarationTemplateInformationData>();

			// ReSharper disable ConvertToConstant.Local
			// ReSharper disable InconsistentNaming
			Sql query = Sql.Builder.Select(
				"[CDT].[CdsDeclarationTemplateID], [CDT].CdsInternalDeclarationTypeID, [CDT].[AccountID],[CDT].[Name],[CDT].[Description],[User].[FullName] as CreatedBy")
				.From("[Cds].[CdsDeclarationTemplate] CDT")
				.InnerJoin("[System].[User]").On("[User].[UserID] = [CDT].[CreatedBy]");
			
			// With a null accountId no WHERE clause is added, so templates from every account are
			// returned. Each template is joined to the user who created it.
			if (accountId != null)
			{
				query.Where("[CDT].[AccountID] = @0", accountId);
			}
			// ReSharper restore ConvertToConstant.Local
			// ReSharper restore InconsistentNaming

			using (var database = this.m_DatabaseProvider.GetDatabase())
			{
				var results = database.Fetch<CdsDeclarationTemplateInformationPoco>(query);

				// This guard returns the empty list if Fetch gives back null.
				if (results == null)
				{
					return collection;
				}

				foreach (var result in results)
				{
					ICdsDeclarationTemplateInformationData dataObject = new CdsDeclarationTemplateInformationData();
					// InjectFrom copies properties whose names match. CreatedBy is the creating
					// user's FullName, aliased in the SELECT so that it lands in the CreatedBy
					// property.
					dataObject.InjectFrom(result);
					collection.Add(dataObject);
				}

				return collection;
			}
		}

		/// <summary>
		/// Saves the CDS declaration template.
		/// </summary>
		/// <param name="declarationTemplateData">The declaration template data.</param>
		/// <returns>ISaveCdsDeclarationTemplateResultData.</returns>
		public ISaveCdsDeclarationTemplateResultData SaveDeclarationTemplate(
			ICdsDeclarationTemplateData declarationTemplateData)
		{
			// Saving is handed to a new SaveDeclarationImpl built on each call from the same
			// database provider and mapper factory.
			return new SaveDeclarationImpl(m_DatabaseProvider, m_MapperFactory).
				SaveDeclarationTemplate(declarationTemplateData);
		}

		/// <summary>
		/// Deletes the CDS declaration template and its associated declaration item(s).
		/// </summary>
		/// <param name="cdsDeclarationTemplateId">The CDS declaration template id.</param>
		public void DeleteCdsDeclarationTemplate(Guid cdsDeclarationTemplateId)
		{
			// ReSharper disable InconsistentNaming
			// ReSharper disable ConvertToConstant.Local
			try
			{
				using (var database = this.m_DatabaseProvider.GetDatabase())
				{
					// Both DELETE statements run inside the Enlist scope. The item templates are
					// removed first, so no [Cds].[CdsDeclarationItemTemplate] rows are left
					// carrying the id of a deleted template.
					using (database.Enlist())
					{
						Logger.Debug(x => x.Message("Invoking database to Delete CDS declaration template item(s) with the template ID: [{0}]", cdsDeclarationTemplateId));

						var deleteDeclarationItemSql = "DELETE FROM [Cds].[CdsDeclarationItemTemplate] WHERE [CdsDeclarationTemplateID]=@0";
						// Deleting a template that has no items affects zero rows and raises no
						// error.
						database.Execute(deleteDeclarationItemSql, cdsDeclarationTemplateId);

						Logger.Debug(x => x.Message("Invoking database to Delete CDS declaration template with the ID: [{0}]", cdsDeclarationTemplateId));

						var deleteDeclarationSql = "DELETE FROM [Cds].[CdsDeclarationTemplate] WHERE [CdsDeclarationTemplateID]=@0";
						database.Execute(deleteDeclarationSql, cdsDeclarationTemplateId);
					}
				}
			}
			catch (Exception ex)
			{
				// The failure is logged with the template id and the exception, and then rethrown
				// with throw; so that the caller still sees the original exception and stack
				// trace.
				Logger.Error(x => x.Message("An unexpected exception occured whilst deleting CDS declaration template with ID: [{0}]", cdsDeclarationTemplateId).Exception(ex));
				throw;
			}
			// ReSharper restore ConvertToConstant.Local
			// ReSharper restore InconsistentNaming
		}


		/// <summary>
		/// Gets the row version for the declaration template.
		/// </summary>
		/// <param name="templateId">The template id.</param>
		/// <returns>System.Int32.</returns>
		public int? GetRowVersionOfDeclarationTemplate(Guid templateId)
		{
			Logger.Debug(x => x.Message("Querying [Cds].[CdsDeclarationTemplate] for CdsDeclarationTemplateID: [{0}]", templateId));

			// The result is a nullable int, so a template id with no row gives null instead of 0.
			using (var database = this.m_DatabaseProvider.GetDatabase())
			{
				// ReSharper disable InconsistentNaming
				var sql = Sql.Builder.Select("[RowVersion]").From("[Cds].[CdsDeclarationTemplate]")
					.Where("CdsDeclarationTemplateID = @0", templateId);
				// ReSharper restore InconsistentNaming

				return database.FirstOrDefault<int?>(sql);
			}
		}

		/// <summary>
		/// Loading a template is handed to a new GetDeclarationImpl, built on each call from the
		/// same provider and mapper factory that SaveDeclarationTemplate uses.
		/// </summary>
		public ICdsDeclarationTemplateData GetCdsDeclarationTemplate(Guid cdsDeclarationTemplateId)
		{
			return new GetDeclarationImpl(m_DatabaseProvider, m_MapperFactory).GetDeclarationTemplate(cdsDeclarationTemplateId);
		}
	}
}
