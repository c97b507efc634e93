/*
 * Links a job header to a shipment by reference and records that link against the job's shipment
 * task. LinkJobToShipment looks up the job and the shipment, stops quietly when either is missing
 * or the job already has a shipment, and otherwise writes the shipment id onto the job. It then
 * reuses or creates a shipment task status row for the job and attaches a new status-to-shipment
 * row to it. All database work for one call shares a single database object and runs inside its
 * Enlist scope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models;
using PetaPoco;
using CurrentMethodBase = System.Reflection.MethodBase;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco
{
	internal class JobToShipmentLinker
	{
		private const string ShipmentTaskKey = "jobTask://shipment";

		public JobToShipmentLinker(IDatabaseProvider databaseProvider)
		{
			m_DatabaseProvider = databaseProvider;
		}

		/// <summary>
		/// Returns without writing anything when the job or shipment is missing or the job already
		/// carries a shipment id. Any exception is logged with both references and rethrown
		/// unchanged.
		/// </summary>
		public void LinkJobToShipment(string jobReference, string shipmentReference, Guid userId)
		{
			try
			{
				m_Logger.Debug(x => x.Message("Linking Shipment [{0}] to Job [{1}]", new object[]
				{
					shipmentReference,
					jobReference
				}));
				using (IDatabase database = m_DatabaseProvider.GetDatabase())
				{
					// The header update and the task rows are written through the same database
					// inside this scope, so they are grouped under one enlistment.
					using (database.Enlist())
					{
						JobHeaderPoco jobHeaderPoco = GetJobHeaderPoco(database, jobReference);
						if (jobHeaderPoco == null)
						{
							return;
						}
						ShipmentPoco shipmentPoco = GetShipmentPoco(database, shipmentReference);
						if (shipmentPoco == null)
						{
							return;
						}
						if (!CanLinkJobToShipment(jobHeaderPoco, shipmentPoco))
						{
							return;
						}
						jobHeaderPoco.ShipmentId = new Guid?(shipmentPoco.ShipmentId);
						// Only the ShipmentID column is written, so other header fields loaded by
						// the join query are left as they are.
						database.Update(jobHeaderPoco, new List<string>
						{
							"ShipmentID"
						});
						UpsertJobTask(userId, database, jobHeaderPoco, shipmentPoco);
					}
				}
			}
			catch (Exception ex)
			{
				m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to link Shipment record with Shipment [{0}] to JobHeader  [{1}]", new object[]
				{
					shipmentReference,
					jobReference
				}).Exception(ex));
				throw;
			}
		}

		/// <summary>
		/// Picks a status row via GetShipmentJobTaskToUpdate and updates it, or inserts a fresh one
		/// when none is free. Every call then inserts one new link row from that status to the
		/// shipment.
		/// </summary>
		private void UpsertJobTask(Guid userId, IDatabase database, JobHeaderPoco jobHeaderPoco, ShipmentPoco shipmentPoco)
		{
			// PetaPoco Single throws unless exactly one task row has this key, and that exception
			// reaches the catch in LinkJobToShipment.
			JobTaskPoco jobTaskPoco = database.Single<JobTaskPoco>("WHERE TaskKey = @0", new object[]
			{
				"jobTask://shipment"
			});
			List<JobTaskStatusPoco> list = database.Fetch<JobTaskStatusPoco>("WHERE JobHeaderID = @0 AND JobTaskID = @1 AND IsCompleted = @2 AND IsDeleted = @3", new object[]
			{
				jobHeaderPoco.JobHeaderId,
				jobTaskPoco.JobTaskId,
				false,
				false
			});
			JobTaskStatusPoco jobTaskStatusPoco = GetShipmentJobTaskToUpdate(database, list);
			if (jobTaskStatusPoco == null)
			{
				jobTaskStatusPoco = new JobTaskStatusPoco
				{
					JobTaskStatusId = GuidComb.NewComb(),
					JobTaskId = jobTaskPoco.JobTaskId,
					JobHeaderId = jobHeaderPoco.JobHeaderId,
					CompletedBy = new Guid?(userId),
					CompletedOn = new DateTime?(DateTime.Now),
					CreatedBy = userId,
					CreatedOn = DateTime.Now,
					ModifiedBy = userId,
					ModifiedOn = DateTime.Now,
					IsCompleted = false,
					DisplayOrder = 10,
					RowVersion = 0
				};
				m_Logger.Trace(x => x.Message("Updating existing JobTaskStatus record with ID [{0}] to 'Complete'", new object[]
				{
					jobTaskStatusPoco.JobTaskStatusId
				}));
				database.Insert(jobTaskStatusPoco);
			}
			else
			{
				jobTaskStatusPoco.JobTaskId = jobTaskPoco.JobTaskId;
				jobTaskStatusPoco.JobHeaderId = jobHeaderPoco.JobHeaderId;
				jobTaskStatusPoco.CompletedBy = new Guid?(userId);
				jobTaskStatusPoco.CompletedOn = new DateTime?(DateTime.Now);
				jobTaskStatusPoco.ModifiedBy = userId;
				jobTaskStatusPoco.ModifiedOn = DateTime.Now;
				// RowVersion is bumped by hand before saving the existing row.
				jobTaskStatusPoco.RowVersion++;
				database.Update(jobTaskStatusPoco);
			}
			JobTaskStatusShipmentPoco jobTaskStatusShipmentPoco = new JobTaskStatusShipmentPoco();
			jobTaskStatusShipmentPoco.JobTaskStatusShipmentId = GuidComb.NewComb();
			jobTaskStatusShipmentPoco.JobTaskStatusId = jobTaskStatusPoco.JobTaskStatusId;
			jobTaskStatusShipmentPoco.ShipmentId = shipmentPoco.ShipmentId;
			m_Logger.Trace(x => x.Message("Creating new JobTaskShipment record with ID [{0}]", new object[]
			{
				jobTaskStatusShipmentPoco.JobTaskStatusShipmentId
			}));
			database.Insert(jobTaskStatusShipmentPoco);
		}

		/// <summary>
		/// Linking goes ahead only when the job has no shipment id yet. For example, job null and
		/// shipment B gives true; job A and shipment B logs a warning and gives false; job A and
		/// shipment A logs at debug level and gives false.
		/// </summary>
		private bool CanLinkJobToShipment(JobHeaderPoco jobHeaderPoco, ShipmentPoco shipmentPoco)
		{
			Guid? shipmentId = jobHeaderPoco.ShipmentId;
			Guid shipmentId2 = shipmentPoco.ShipmentId;
			if (shipmentId != null && shipmentId != null && (shipmentId == null || shipmentId.GetValueOrDefault() != shipmentId2))
			{
				m_Logger.Warn(x => x.Message("JobHeader [{0}] already linked to different shipment [{1}] when trying to link to Shipment [{2}]", new object[]
				{
					jobHeaderPoco.JobReference,
					jobHeaderPoco.ShipmentId,
					shipmentPoco.ShipmentId
				}));
				return false;
			}
			Guid? shipmentId3 = jobHeaderPoco.ShipmentId;
			Guid shipmentId4 = shipmentPoco.ShipmentId;
			if (shipmentId3 != null && shipmentId3 != null && (shipmentId3 == null || shipmentId3.GetValueOrDefault() == shipmentId4))
			{
				m_Logger.Debug(x => x.Message("JobHeader [{0}] already linked to shipment [{1}]", new object[]
				{
					jobHeaderPoco.JobReference,
					shipmentPoco.ShipmentReference
				}));
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns null for a null or empty list. If no link rows point at any of the given
		/// statuses, the first status is returned. Otherwise the first status with no link row is
		/// returned. Example: with statuses S1 and S2 and a link on S1, S2 is chosen; if both are
		/// linked the result is null, and the caller inserts a new status.
		/// </summary>
		private JobTaskStatusPoco GetShipmentJobTaskToUpdate(IDatabase database, List<JobTaskStatusPoco> existingJobTaskStatuses)
		{
			if (existingJobTaskStatuses == null || !existingJobTaskStatuses.Any<JobTaskStatusPoco>())
			{
				return null;
			}
			Guid[] jobTaskStatusIds = (from x in existingJobTaskStatuses
			select x.JobTaskStatusId).ToArray<Guid>();
			// PetaPoco expands the id array into the IN list for the @1 placeholder.
			List<JobTaskStatusShipmentPoco> existingJobTaskStatusShipments = database.Fetch<JobTaskStatusShipmentPoco>("WHERE JobTaskStatusID In (@1)", new object[]
			{
				false,
				jobTaskStatusIds
			});
			JobTaskStatusPoco result;
			if (!existingJobTaskStatusShipments.Any<JobTaskStatusShipmentPoco>())
			{
				result = existingJobTaskStatuses.First<JobTaskStatusPoco>();
			}
			else
			{
				result = existingJobTaskStatuses.FirstOrDefault((JobTaskStatusPoco existingJobTaskStatus) => existingJobTaskStatusShipments.All((JobTaskStatusShipmentPoco x) => x.JobTaskStatusId != existingJobTaskStatus.JobTaskStatusId));
			}
			return result;
		}

		private JobHeaderPoco GetJobHeaderPoco(IDatabase database, string jobReference)
		{
			// The inner join fills JobTypeBuilderKey, IsImport and IsExport from the job type. A
			// job with no matching type row yields no result and is treated as missing.
			Sql args = Sql.Builder.Select(new object[]
			{
				"job.*, jobType.BuilderKey as JobTypeBuilderKey, jobType.IsImport, jobType.IsExport"
			}).From(new object[]
			{
				"[Job].[JobHeader] job"
			}).InnerJoin("[Job].[JobType] jobType").On("job.JobTypeID = jobType.JobTypeID", new object[0]).Where("job.JobReference = @0", new object[]
			{
				jobReference
			});
			JobHeaderPoco jobHeaderPoco = database.SingleOrDefault<JobHeaderPoco>(args);
			// An empty JobHeaderId is treated the same as no row, and the caller stops.
			if (jobHeaderPoco == null || jobHeaderPoco.JobHeaderId == Guid.Empty)
			{
				m_Logger.Warn(x => x.Message("JobHeader with Reference: [{0}] doesn't exist when trying to link to shipment", new object[]
				{
					jobReference
				}));
				return null;
			}
			return jobHeaderPoco;
		}

		private ShipmentPoco GetShipmentPoco(IDatabase database, string shipmentReference)
		{
			ShipmentPoco shipmentPoco = database.SingleOrDefault<ShipmentPoco>("WHERE [Shipment].[ShipmentReference] = @0", new object[]
			{
				shipmentReference
			});
			// An empty ShipmentId counts as not found, so the link is skipped.
			if (shipmentPoco == null || shipmentPoco.ShipmentId == Guid.Empty)
			{
				m_Logger.Warn(x => x.Message("Shipment with Reference: [{0}] doesn't exist when trying to link to shipment", new object[]
				{
					shipmentReference
				}));
				return null;
			}
			return shipmentPoco;
		}

		/// <summary>
		/// Evaluated during construction, so the declaring type is JobToShipmentLinker and log
		/// entries are tagged with this class.
		/// </summary>
		private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(CurrentMethodBase.GetCurrentMethod().DeclaringType);

		private readonly IDatabaseProvider m_DatabaseProvider;
	}
}
