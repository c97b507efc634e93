using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco
{
	public partial class JobAssociationDataProvider : IJobAssociationDataProvider
	{

		#region Private Methods

		private JobTaskStatusPoco CreateOrUpdateJobTaskStatusRecord(IDatabase database, Guid jobHeaderId, Guid userId, JobTaskPoco jobTask, bool isTaskCompleted)
		{
			var existingJobTaskStatus = database.SingleOrDefault<JobTaskStatusPoco>(Sql.Builder
																	.Append("SELECT *")
																	.From("[Job].[JobTaskStatus] [JTS]")
																	.Where("JobHeaderID = @0 AND JobTaskID = @1 AND IsDeleted = @2", jobHeaderId, jobTask.JobTaskId, false));

			if (existingJobTaskStatus != null)
			{
				// Existing job task status record
				m_Logger.Trace(x => x.Message("Updating existing JobTaskStatus record with ID [{0}]", existingJobTaskStatus.JobTaskStatusId));

				existingJobTaskStatus.IsCompleted = isTaskCompleted;
				
				if (isTaskCompleted)
				{
					existingJobTaskStatus.CompletedBy = userId;
					existingJobTaskStatus.CompletedOn = DateTime.Now;
				}

				existingJobTaskStatus.ModifiedBy = userId;
				existingJobTaskStatus.ModifiedOn = DateTime.Now;
				existingJobTaskStatus.RowVersion = (existingJobTaskStatus.RowVersion + 1);

				database.Update(existingJobTaskStatus);

				return existingJobTaskStatus;
			}

			var newJobTaskStatus = CreateNewJobTaskStatus(jobHeaderId, jobTask, userId, new List<JobTaskStatusPoco>().ToArray(), isTaskCompleted);
			
			m_Logger.Trace(x => x.Message("Creating new JobTaskStatus record with ID [{0}]", newJobTaskStatus.JobTaskStatusId));
			database.Insert(newJobTaskStatus);

			return newJobTaskStatus;
		}

		private JobTaskStatusCollectionNotePoco CreateNewJobTaskStatusCollectionNote(Guid collectionNoteId, Guid jobTaskStatusId)
		{
			return new JobTaskStatusCollectionNotePoco()
			{
				JobTaskStatusCollectionNoteId = GuidComb.NewComb(),
				JobTaskStatusId = jobTaskStatusId,
				CollectionNoteId = collectionNoteId
			};
		}

		private JobTaskStatusDeliveryNotePoco CreateNewJobTaskStatusDeliveryNote(Guid deliveryNoteId, Guid jobTaskStatusId)
		{
			return new JobTaskStatusDeliveryNotePoco()
			{
				JobTaskStatusDeliveryNoteId = GuidComb.NewComb(),
				JobTaskStatusId = jobTaskStatusId,
				DeliveryNoteId = deliveryNoteId
			};
		}

		private JobTaskStatusStockHeaderPoco CreateNewJobTaskStatusStockHeader(Guid stockHeaderId, JobTaskStatusPoco jobTaskStatus)
		{
			return new JobTaskStatusStockHeaderPoco()
			{
				JobTaskStatusStockHeaderId = GuidComb.NewComb(),
				JobTaskStatusId = jobTaskStatus.JobTaskStatusId,
				StockHeaderId = stockHeaderId
			};
		}

		private JobTaskStatusJobCostingPoco CreateNewJobTaskStatusJobCostingHeader(Guid jobCostingHeaderId, Guid jobTaskStatusId)
		{
			return new JobTaskStatusJobCostingPoco()
			{
				JobTaskStatusJobCostingId = GuidComb.NewComb(),
				JobTaskStatusId = jobTaskStatusId,
				JobCostingHeaderId = jobCostingHeaderId
			};
		}

		private JobTaskPoco GetJobTask(IDatabase database, string taskKey)
		{
			m_Logger.Trace(x => x.Message("Looking for JobTask with TaskKey [{0}]", taskKey));
			return database.SingleOrDefault<JobTaskPoco>("WHERE TaskKey = @0", taskKey);
		}

		#endregion

		#region Nested Types

		private class JobTaskStatusData : IJobTaskStatusData
		{
			public Guid JobTaskStatusId { get; set; }

			public Guid JobHeaderId { get; set; }

			public Guid JobTaskId { get; set; }

			public int DisplayOrder { get; set; }

			public bool IsCompleted { get; set; }

			public DateTime? CompletedOn { get; set; }

			public Guid? CompletedBy { get; set; }

			public DateTime CreatedOn { get; set; }

			public Guid CreatedBy { get; set; }

			public DateTime ModifiedOn { get; set; }

			public Guid ModifiedBy { get; set; }

			public bool IsDeleted { get; set; }
		}

		#endregion
	}
}
