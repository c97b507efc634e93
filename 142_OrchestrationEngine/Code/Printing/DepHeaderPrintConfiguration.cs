/*
 * Sets print settings for a DepHeader by taking the badge code from its badge role, then loading
 * the user who last modified it, or else its creator, and passing that user to GetUserRole with
 * DepRole. When no user is found, placeholder client name and role are set instead, and any error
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
	public class DepHeaderPrintConfiguration : PrintConfigurationBase
	{
		[NonSerialized]
		private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		[TraceAspect]
		public override void GetPrintConfiguration(object businessObject)
		{
			var depHeader = businessObject as DepHeader;
			Guard.Check.ArgumentIsValidBusinessObject(depHeader, "depHeader");

			try
			{
				var manager = depHeader.PersistenceManager;

				// This is set before the user lookup, so the badge code is kept even on the
				// default-value path.
				BadgeCode = depHeader.Badge.Role;

				// ModifiedBy is a plain Guid here, so Guid.Empty marks an unmodified record and
				// selects CreatedBy.
				var currentUserId = depHeader.ModifiedBy != Guid.Empty ? depHeader.ModifiedBy : depHeader.CreatedBy;
				Logger.Debug("About to get user information");
				var user = manager.GetEntity<User>(UserQueries.GetUserByUserId(currentUserId));

				if (user.IsBusinessObjectNull())
				{
					Logger.Debug("Unable to identify user: Using defaults");
					PrintClientName = ".";
					UserRole = "Unknown Role";
					return;
				}

				GetUserRole<DepRole>(user);
			}
			catch (Exception ex)
			{
				Logger.Error("Unexpected error occurred {0}", ex);
				throw;
			}
		}
	}
}
