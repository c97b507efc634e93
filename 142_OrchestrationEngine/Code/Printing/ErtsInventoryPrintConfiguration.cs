/*
 * Sets print settings for an ErtsInventory by taking the reference and badge code straight from
 * the record, then loading the last modifier or else the creator and handing that user to
 * GetUserRole with ErtsRole. A missing user yields placeholder client name and role, and any error
 * is logged and rethrown.
 */
using System;

using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

using PostSharp.Aspects;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Printing
{
	public class ErtsInventoryPrintConfiguration : PrintConfigurationBase
	{
		[NonSerialized]
		private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		[TraceAspect]
		public override void GetPrintConfiguration(object businessObject)
		{
			var ertsInventory = businessObject as ErtsInventory;
			Guard.Check.ArgumentIsValidBusinessObject(ertsInventory, "ertsInventory");

			try
			{
				Reference = ertsInventory.ConsignmentReference;

				var manager = ertsInventory.PersistenceManager;
				var currentUserId = ertsInventory.ModifiedBy.HasValue ? ertsInventory.ModifiedBy.Value : ertsInventory.CreatedBy;

				// Port code and role are joined with no separator, so "LHR" and "AB" give "LHRAB",
				// and string.Concat treats a null part as empty.
				BadgeCode = string.Concat(ertsInventory.Badge.UnLocation.IataPortCode, ertsInventory.Badge.Role);
				
				Logger.Debug("About to get user information");
				var user = manager.GetEntity<User>(UserQueries.GetUserByUserId(currentUserId));

				if (user.IsBusinessObjectNull())
				{
					Logger.Debug("Unable to identify user: Using defaults");
					PrintClientName = ".";
					UserRole = "Unknown Role";
					return;
				}

				Logger.Debug("About to get user role");
				GetUserRole<ErtsRole>(user);
			}
			catch (Exception ex)
			{
				Logger.Error("Unexpected error occurred {0}", ex);
				throw;
			}
		}
	}
}
