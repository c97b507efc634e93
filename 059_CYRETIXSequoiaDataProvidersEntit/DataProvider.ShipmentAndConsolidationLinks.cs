/*
 * Reads and maintains links between shipments, consolidations, job headers, consignment security
 * declarations and ocean documents. Every public link, unlink and lookup method for consignment
 * security declarations and ocean documents builds a new helper from the shared database provider
 * and hands the call to it. The shipment lookup and the job header listing query the database
 * directly. The private helpers build job task status, declaration and agent inventory rows keyed
 * by comb GUIDs, and look up existing link rows. They take an already open IDatabase from the
 * caller, so several steps can run on one connection.
 */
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
		/// <summary>
		/// When no shipment row matches, the result is Guid.Empty rather than null, so callers must
		/// check for both. Otherwise the shipment's ConsolidationId is returned as stored.
		/// </summary>
		public System.Guid? GetConsolidationAssociatedToShipment(System.Guid shipmentId)
		{
			try
			{
				using (IDatabase database = m_DatabaseProvider.GetDatabase())
				{
					m_Logger.Debug(x => x.Message("Querying [Shipment].[Shipment] for ShipmentID: [{0}]", shipmentId));
					// PetaPoco builds the SELECT and FROM from the ShipmentPoco mapping around
					// this WHERE clause. SingleOrDefault throws if more than one row matches the
					// id.
					ShipmentPoco shipmentPoco = database.SingleOrDefault<ShipmentPoco>(@"WHERE [ShipmentID] = @0", shipmentId);
					return shipmentPoco == null ? System.Guid.Empty : shipmentPoco.ConsolidationId;
				}
			}
			catch (System.Exception)
			{
				// The using block has already disposed the database by the time this runs.
				// Failures from GetDatabase are caught here as well, and the bare throw keeps the
				// original stack trace.
				m_Logger.Error(x => x.Message("An Unexpected error occured whilst trying to retrieve ShipmentPoco with ID: [{0}]", shipmentId));
				throw;
			}
		}

		/// <summary>
		/// Each of these consignment security declaration methods creates a fresh helper per call
		/// over the same m_DatabaseProvider and returns its result unchanged.
		/// </summary>
		public System.Guid? GetShipmentLinkedToConsignmentSecurityDeclaration(System.Guid consignmentSecurityDeclarationid)
		{
			ConsignmentSecurityDeclarationImpl csdImpl = new ConsignmentSecurityDeclarationImpl(this.m_DatabaseProvider);
			return csdImpl.GetShipmentLinkedToConsignmentSecurityDeclaration(consignmentSecurityDeclarationid);
		}

		public System.Guid? GetConsolidationLinkedToConsignmentSecurityDeclaration(System.Guid consignmentSecurityDeclarationid)
		{
			ConsignmentSecurityDeclarationImpl csdImpl = new ConsignmentSecurityDeclarationImpl(this.m_DatabaseProvider);
			return csdImpl.GetConsolidationLinkedToConsignmentSecurityDeclaration(consignmentSecurityDeclarationid);

		}

		public void LinkConsignmentSecurityDeclarationToShipment(System.Guid consignmentSecurityDeclarationid, System.Guid shipmentId)
		{
			ConsignmentSecurityDeclarationImpl csdImpl = new ConsignmentSecurityDeclarationImpl(this.m_DatabaseProvider);
			csdImpl.LinkConsignmentSecurityDeclarationToShipment(consignmentSecurityDeclarationid,shipmentId);
		}
		
		public void LinkConsignmentSecurityDeclarationToConsolidation(System.Guid consignmentSecurityDeclarationid, System.Guid consolidationId)
		{
			ConsignmentSecurityDeclarationImpl csdImpl = new ConsignmentSecurityDeclarationImpl(this.m_DatabaseProvider);
			csdImpl.LinkConsignmentSecurityDeclarationToConsolidation(consignmentSecurityDeclarationid, consolidationId);
		}

		public void UnlinkConsignmentSecurityDeclarationFromShipment(System.Guid consignmentSecurityDeclarationId)
		{
			ConsignmentSecurityDeclarationImpl csdImpl = new ConsignmentSecurityDeclarationImpl(this.m_DatabaseProvider);
			csdImpl.UnlinkConsignmentSecurityDeclarationFromShipment(consignmentSecurityDeclarationId); 
		}

		public void UnlinkConsignmentSecurityDeclarationFromConsolidation(System.Guid consignmentSecurityDeclarationId)
		{
			ConsignmentSecurityDeclarationImpl csdImpl = new ConsignmentSecurityDeclarationImpl(this.m_DatabaseProvider);
			csdImpl.UnlinkConsignmentSecurityDeclarationFromConsolidation(consignmentSecurityDeclarationId);
		}

		public System.Guid? GetConsignmentSecurityDeclarationLinkedToShipment(System.Guid shipmentId)
		{
			ConsignmentSecurityDeclarationImpl csdImpl = new ConsignmentSecurityDeclarationImpl(this.m_DatabaseProvider);
			return csdImpl.GetConsignmentSecurityDeclarationLinkedToShipment(shipmentId);
		}

		public System.Guid? GetConsignmentSecurityDeclarationLinkedToConsolidation(System.Guid consolidationId)
		{
			ConsignmentSecurityDeclarationImpl csdImpl = new ConsignmentSecurityDeclarationImpl(this.m_DatabaseProvider);
			return csdImpl.GetConsignmentSecurityDeclarationLinkedToConsolidation(consolidationId);
		}

		public System.Collections.Generic.IList<System.Guid> GetJobHeaderIdsRelatedToShipment(System.Guid shipmentId)
		{
			m_Logger.Debug(x => x.Message("Getting all JobHeader IDs related to Shipment ID [{0}]", shipmentId));
			using (IDatabase database = m_DatabaseProvider.GetDatabase())
			{
				// The fetch runs inside the scope returned by Enlist, which is disposed before the
				// database itself.
				using (database.Enlist())
				{
					// Soft-deleted job headers are excluded, so a shipment whose only headers are
					// deleted yields an empty list.
					List<SimpleJobHeaderPoco> jobHeaders = database.Fetch<SimpleJobHeaderPoco>("WHERE ShipmentID = @0 AND IsDeleted = @1", shipmentId, false);
					// The ids come back in fetch order, and no rows produce a new empty list
					// rather than null.
					return jobHeaders == null
						       ? new List<System.Guid>()
						       : jobHeaders.Select(jobHeaderPoco => jobHeaderPoco.JobHeaderId).ToList();
				} // end using Database.Enlist
			} // end using datatabase
		}


		/// <summary>
		/// Needs a non-null jobTaskStatus, because its JobTaskStatusId is copied into the new link
		/// row when the row is built.
		/// </summary>
		private JobTaskStatusAgentInventoryPoco CreateNewJobTaskStatusAgentInventory(System.Guid agentInventoryId, JobTaskStatusPoco jobTaskStatus)
		{
			return new JobTaskStatusAgentInventoryPoco
			{
				JobTaskStatusAgentInventoryId = GuidComb.NewComb(),
				JobTaskStatusId = jobTaskStatus.JobTaskStatusId,
				AgentInventoryId = agentInventoryId
			};
		}

		private JobTaskStatusDeclarationPoco CreateNewJobTaskStatusDeclaration(System.Guid declarationId, JobTaskStatusPoco jobTaskStatus)
		{
			return new JobTaskStatusDeclarationPoco
			{
				JobTaskStatusDeclarationId = GuidComb.NewComb(),
				JobTaskStatusId = jobTaskStatus.JobTaskStatusId,
				DeclarationId = declarationId,
				IsDeleted = false
			};
		}

		/// <summary>
		/// currentJobTaskStatuses is read once, so a lazy sequence is not re-enumerated for Any and
		/// Max. CompletedBy and CompletedOn are filled even when isCompleted is false.
		/// </summary>
		private JobTaskStatusPoco CreateNewJobTaskStatus(System.Guid jobHeaderId, JobTaskPoco jobTask, System.Guid userId, IEnumerable<JobTaskStatusPoco> currentJobTaskStatuses, bool isCompleted)
		{
			JobTaskStatusPoco[] jobTaskStatusPocosArray = currentJobTaskStatuses.ToArray(); 
			// One local timestamp is taken, so the completed, created and modified times on the
			// new row are identical.
			System.DateTime date = System.DateTime.Now;
			return new JobTaskStatusPoco
			       	{
			       		JobTaskStatusId = GuidComb.NewComb(),
			       		JobHeaderId = jobHeaderId,
			       		JobTaskId = jobTask.JobTaskId,
						
						DisplayOrder = jobTaskStatusPocosArray.Any()
						? jobTaskStatusPocosArray.Max(x => x.DisplayOrder) + 50 : jobTask.DefaultDisplayLocation,
			       		IsCompleted = isCompleted,
			       		CompletedBy = userId,
			       		CompletedOn = date,
			       		CreatedBy = userId,
			       		CreatedOn = date,
			       		ModifiedBy = userId,
			       		ModifiedOn = date,
			       		IsDeleted = false,
			       		RowVersion = 0,
			       	};
		}

		/// <summary>
		/// Returns the first existing status that has no live declaration link, so statuses A and B
		/// with only A linked return B. If none are linked, the first status is returned. If all
		/// are linked, the result is null. An empty list makes First throw.
		/// </summary>
		private JobTaskStatusPoco GetJobTaskStatusToUpdate(IDatabase database, List<JobTaskStatusPoco> existingJobTaskStatuses)
		{
			System.Guid[] existingJobTaskStatusIds = existingJobTaskStatuses.Select(x => x.JobTaskStatusId).ToArray();
			// PetaPoco expands the id array passed as @1 into one parameter per element for the IN
			// list.
			List<JobTaskStatusDeclarationPoco> existingJobTaskStatusDeclarations =
				database.Fetch<JobTaskStatusDeclarationPoco>("WHERE IsDeleted = @0 AND JobTaskStatusID In (@1)", false, existingJobTaskStatusIds);

			if (existingJobTaskStatusDeclarations.Any())
			{
				return existingJobTaskStatuses.FirstOrDefault(
				       	existingJobTaskStatus =>
				       	existingJobTaskStatusDeclarations.All(x => x.JobTaskStatusId != existingJobTaskStatus.JobTaskStatusId));
			}

			return existingJobTaskStatuses.First();
		}

		/// <summary>
		/// Inserts a new, non-deleted link row between the declaration and the job header, with a
		/// comb GUID as its key.
		/// </summary>
		private void CreateNewJobDeclarationRecord(IDatabase database, System.Guid declarationId, System.Guid jobHeaderId)
		{
			var jobDeclaration = new JobDeclarationPoco
			{
				JobDeclarationId = GuidComb.NewComb(),
				DeclarationId = declarationId,
				JobHeaderId = jobHeaderId,
				IsDeleted = false
			};
			m_Logger.Trace(x => x.Message("Creating new JobDeclaration record with ID [{0}]", jobDeclaration.JobDeclarationId));
			database.Insert(jobDeclaration);
		}

		/// <summary>
		/// Unlike the declaration link, this row sets no IsDeleted value.
		/// </summary>
		private void CreateNewJobAgentInventoryRecord(IDatabase database, System.Guid agentInventoryId, System.Guid jobHeaderId)
		{
			var jobAgentInventory = new JobAgentInventoryPoco
			{
				JobAgentInventoryId = GuidComb.NewComb(),
				AgentInventoryId = agentInventoryId,
				JobHeaderId = jobHeaderId
			};
			m_Logger.Trace(x => x.Message("Creating new JobAgentInventory record with ID [{0}]", jobAgentInventory.JobAgentInventoryId));
			database.Insert(jobAgentInventory);
		}

		/// <summary>
		/// The job header must exist and have a non-null builder key, or the Trim calls throw.
		/// Matching is by suffix of the trimmed key, ignoring case, tried in the order air, ocean,
		/// road. For example, "ExportAir " with IsImport false selects
		/// ExportAirCustomsActionTaskKey. If no suffix matches, taskKey keeps its initial value.
		/// </summary>
		private JobTaskPoco GetJobTaskBasedOnJobHeader(IDatabase database, System.Guid jobHeaderId)
		{
			string taskKey = string.Empty;

			JobHeaderPoco jobHeaderPoco = GetJobHeaderPoco(database, jobHeaderId);

			if (jobHeaderPoco.JobTypeBuilderKey.Trim().EndsWith("air", System.StringComparison.CurrentCultureIgnoreCase))
			{
				taskKey = jobHeaderPoco.IsImport ? ImportAirCustomsActionTaskKey : ExportAirCustomsActionTaskKey;
			}
			else if (jobHeaderPoco.JobTypeBuilderKey.Trim().EndsWith("ocean", System.StringComparison.CurrentCultureIgnoreCase))
			{
				taskKey = jobHeaderPoco.IsImport ? ImportOceanCustomsActionTaskKey : ExportOceanCustomsActionTaskKey;
			}
			else if (jobHeaderPoco.JobTypeBuilderKey.Trim().EndsWith("road", System.StringComparison.CurrentCultureIgnoreCase))
			{
				taskKey = jobHeaderPoco.IsImport ? ImportRoadCustomsActionTaskKey : ExportRoadCustomsActionTaskKey;
			}

			m_Logger.Trace(x => x.Message("Looking for JobTask with TaskKey [{0}]", taskKey));

			// SingleOrDefault returns null when no task has this key and throws if several do.
			return database.SingleOrDefault<JobTaskPoco>("WHERE TaskKey = @0", taskKey);
		}

		private JobHeaderPoco GetJobHeaderPoco(IDatabase database, System.Guid jobHeaderId)
		{
			// The join adds the job type's BuilderKey, aliased as JobTypeBuilderKey, together with
			// IsImport and IsExport onto the header columns. This lets GetJobTaskBasedOnJobHeader
			// read the type fields from a single query.
			Sql jobHeaderPocoSql = Sql.Builder.Select("job.*, jobType.BuilderKey as JobTypeBuilderKey, jobType.IsImport, jobType.IsExport")
				.From("[Job].[JobHeader] job")
				.InnerJoin("[Job].[JobType] jobType").On("job.JobTypeID = jobType.JobTypeID")
				.Where("job.JobHeaderID = @0", jobHeaderId);
			return database.SingleOrDefault<JobHeaderPoco>(jobHeaderPocoSql);
		}

		private JobDeclarationPoco GetJobDeclarationLinkFromDeclarationId(IDatabase database, System.Guid declarationId)
		{
			// Only live links count, and more than one live link for a declaration makes
			// SingleOrDefault throw.
			return database.SingleOrDefault<JobDeclarationPoco>("WHERE IsDeleted = @0 AND DeclarationID = @1", false,
			                                                   declarationId);
		}

		private JobAgentInventoryPoco GetJobAgentInventoryLinkFromAgentInventoryId(IDatabase database, System.Guid agentInventoryId)
		{
			// This lookup has no IsDeleted filter, unlike the declaration lookups, so any matching
			// row is returned.
			return database.SingleOrDefault<JobAgentInventoryPoco>("WHERE AgentInventoryID = @0", agentInventoryId);
		}

		private JobAgentInventoryPoco GetJobAgentInventoryLinkFromJobHeaderId(IDatabase database, System.Guid jobHeaderId)
		{
			return database.SingleOrDefault<JobAgentInventoryPoco>("WHERE JobHeaderID = @0", jobHeaderId);
		}

		private AgentInventoryDeclarationPoco GetAgentInventoryDeclarationLinkFromAgentInventoryId(IDatabase database,
		                                                                                       	   System.Guid agentInventoryId)
		{
			// Only live links are matched, and more than one live link for the same agent
			// inventory makes SingleOrDefault throw.
			return database.SingleOrDefault<AgentInventoryDeclarationPoco>("WHERE AgentInventoryID = @0 AND IsDeleted = @1", agentInventoryId, false);
		}

		private AgentInventoryDeclarationPoco GetAgentInventoryDeclarationLinkFromDeclarationId(IDatabase database,
		                                                                                       System.Guid declarationId)
		{
			return database.SingleOrDefault<AgentInventoryDeclarationPoco>("WHERE DeclarationID = @0 AND IsDeleted = @1", declarationId, false);
		}

		/// <summary>
		/// The ocean document methods follow the same pattern: each builds a new OceanDocumentImpl
		/// over m_DatabaseProvider and forwards its arguments and return value.
		/// </summary>
		public void LinkOceanDocumentToShipment(System.Guid oceanDocumentId, System.Guid shipmentId)
		{
			OceanDocumentImpl csdImpl = new OceanDocumentImpl(this.m_DatabaseProvider);
			csdImpl.LinkOceanDocumentToShipment(oceanDocumentId, shipmentId);
		}

		public void LinkOceanDocumentToConsolidation(System.Guid oceanDocumentId, System.Guid consolidationId)
		{
			OceanDocumentImpl csdImpl = new OceanDocumentImpl(this.m_DatabaseProvider);
			csdImpl.LinkOceanDocumentToConsolidation(oceanDocumentId, consolidationId);
		}

		public void UnlinkOceanDocumentFromShipment(System.Guid oceanDocumentId)
		{
			OceanDocumentImpl csdImpl = new OceanDocumentImpl(this.m_DatabaseProvider);
			csdImpl.UnlinkOceanDocumentFromShipment(oceanDocumentId);
		}

		public void UnlinkOceanDocumentFromConsolidation(System.Guid oceanDocumentId)
		{
			OceanDocumentImpl csdImpl = new OceanDocumentImpl(this.m_DatabaseProvider);
			csdImpl.UnlinkOceanDocumentFromConsolidation(oceanDocumentId);
		}

		public System.Guid? GetOceanDocumentLinkedToShipment(System.Guid shipmentId)
		{
			OceanDocumentImpl csdImpl = new OceanDocumentImpl(this.m_DatabaseProvider);
			return csdImpl.GetOceanDocumentLinkedToShipment(shipmentId);
		}

		public System.Guid? GetOceanDocumentLinkedToConsolidation(System.Guid consolidationId)
		{
			OceanDocumentImpl csdImpl = new OceanDocumentImpl(this.m_DatabaseProvider);
			return csdImpl.GetOceanDocumentLinkedToConsolidation(consolidationId);
		}
	}
}
