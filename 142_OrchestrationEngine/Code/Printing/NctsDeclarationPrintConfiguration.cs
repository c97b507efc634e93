/*
 * Sets print settings for an NctsDeclaration by using its movement reference, looking up the
 * acting user, and running GetUserRole with NctsRole. A missing user yields placeholder client
 * name and role, and any error is logged and rethrown.
 */
using System;

using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

using PostSharp.Aspects;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Printing
{
	public class NctsDeclarationPrintConfiguration : PrintConfigurationBase
	{
		[NonSerialized]
		private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		[TraceAspect]
		public override void GetPrintConfiguration(object businessObject)
		{
			var nctsDeclaration = businessObject as NctsDeclaration;
			Guard.Check.ArgumentIsValidBusinessObject(nctsDeclaration, "nctsDeclaration");

			try
			{
				// This is set before the user lookup, so the reference survives the default-value
				// path.
				Reference = nctsDeclaration.MovementReference;

				var manager = nctsDeclaration.PersistenceManager;
				// ModifiedBy must both have a value and be non-empty to count, so a null or
				// Guid.Empty value falls back to CreatedBy.
				var currentUserId = nctsDeclaration.ModifiedBy.HasValue && nctsDeclaration.ModifiedBy != Guid.Empty
				                    	? nctsDeclaration.ModifiedBy.Value
				                    	: nctsDeclaration.CreatedBy;
				Logger.Debug("About to get user information");
				var user = manager.GetEntity<User>(UserQueries.GetUserByUserId(currentUserId));

				if (user.IsBusinessObjectNull())
				{
					Logger.Debug("Unable to identify user: Using defaults");
					PrintClientName = ".";
					UserRole = "Unknown Role";
					return;
				}

				GetUserRole<NctsRole>(user);
			}
			catch (Exception ex)
			{
				Logger.Error("Unexpected error occurred {0}", ex);
				throw;
			}
		}
	}
}
