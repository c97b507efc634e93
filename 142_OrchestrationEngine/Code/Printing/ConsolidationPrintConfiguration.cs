/*
 * Fills the print settings for a consolidation: its reference, then the print client name and role
 * of the user who last changed or created it, read through the consolidation's persistence
 * manager. The consolidation type decides which role type is passed to GetUserRole. If no user is
 * found, fixed defaults are set instead. Errors inside the try block are logged and rethrown
 * unchanged.
 */
using System;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Printing
{
    using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
	public class ConsolidationPrintConfiguration : PrintConfigurationBase
	{
		#region Static Fields
		[NonSerialized]
		private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
		#endregion

		/// <see cref="PrintConfigurationBase.GetPrintConfiguration(object)" />
		public override void GetPrintConfiguration(object businessObject)
		{
			var consol = businessObject as Consolidation;

			Guard.Check.ArgumentIsValidBusinessObject(consol, "consolidation");

			try
			{
				Reference = consol.ConsolidationReference;

				//Get the appropriate role out of the user since we only know the user at print time
				var pm = consol.PersistenceManager;
				var userId = consol.ModifiedBy ?? consol.CreatedBy;
				Logger.Debug("About to get  user information");
				var user = pm.GetEntity<User>(RdbLibrary.UserQueries.GetUserByUserId(userId));

				if (BusinessObjectFunctions.IsBusinessObjectNull(user))
				{
					Logger.Debug("Unable to identify user: Using defaults");
					PrintClientName = ".";
					UserRole = "Unknown Role";
					// Returning here skips choosing a role for a user who could not be found.
					return;
				}
                
				if (consol.ConsolidationType == ConsolidationTypeDataRow.AirExport(pm))
				{
					GetUserRole<ExportAirRole>(user);
				}
				else if (consol.ConsolidationType == ConsolidationTypeDataRow.OceanExport(pm))
				{
					GetUserRole<ExportOceanRole>(user);
				}
				else
				{
					// Any consolidation type other than air export or ocean export falls through
					// to the import ocean role.
					GetUserRole<ImportOceanRole>(user);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("Unexpected error occurred {0}", ex);
				throw;
			}
		}
	}

}
