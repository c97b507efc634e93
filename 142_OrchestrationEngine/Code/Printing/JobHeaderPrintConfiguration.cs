/*
 * Sets print settings for a JobHeader by using its job reference, loading the last modifier or
 * else the creator as the user, and letting the job type choose which role type GetUserRole
 * receives. A missing user yields placeholder client name and role, and any error is logged and
 * rethrown.
 */
using System;

using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

using PostSharp.Aspects;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Printing
{
	public class JobHeaderPrintConfiguration : PrintConfigurationBase
	{
		[NonSerialized]
		private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		[TraceAspect]
		public override void GetPrintConfiguration(object businessObject)
		{
			var jobHeader = businessObject as JobHeader;
			Guard.Check.ArgumentIsValidBusinessObject(jobHeader, "jobHeader");

			try
			{
				Reference = jobHeader.JobReference;

				var manager = jobHeader.PersistenceManager;
				// Guid.Empty means the job was never modified, so the creator is used.
				var currentUserId = jobHeader.ModifiedBy != Guid.Empty ? jobHeader.ModifiedBy : jobHeader.CreatedBy;
				Logger.Debug("About to get user information");
				var user = manager.GetEntity<User>(UserQueries.GetUserByUserId(currentUserId));

				if (user.IsBusinessObjectNull())
				{
					Logger.Debug("Unable to identify user: Using defaults");
					PrintClientName = ".";
					UserRole = "Unknown Role";
					return;
				}

				// Only AirExport, AirImport and OceanExport are tested, so every other job type,
				// not only ocean import, falls through to ImportOceanRole.
				if(jobHeader.JobType == JobType.AirExport(manager))
					GetUserRole<ExportAirRole>(user);
				else if(jobHeader.JobType == JobType.AirImport(manager))
					GetUserRole<ImportAirRole>(user);
				else if (jobHeader.JobType == JobType.OceanExport(manager))
					GetUserRole<ExportOceanRole>(user);
				else
					GetUserRole<ImportOceanRole>(user);
			}
			catch (Exception ex)
			{
				Logger.Error("Unexpected error occurred {0}", ex);
				throw;
			}
		}
	}
}
