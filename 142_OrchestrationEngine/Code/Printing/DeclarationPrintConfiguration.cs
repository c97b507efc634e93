/*
 * Fills the inherited print settings for a Declaration by taking the last modifier or else the
 * creator as the acting user, loading that User through the declaration's persistence manager, and
 * setting badge code, role and reference. The badge comes from the SAD header when there is one,
 * otherwise from the offline entry. The role and reference come from the offline entry when one
 * exists, otherwise from the SAD header. When the user and both headers are all missing, fixed
 * placeholder values are used instead, and any exception is logged and rethrown.
 */
using System;

using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

using FensaFen.Persistence;

using PostSharp.Aspects;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Printing
{
	public class DeclarationPrintConfiguration : PrintConfigurationBase
	{
		[NonSerialized]
		private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		[TraceAspect]
		public override void GetPrintConfiguration(object businessObject)
		{
			var declaration = businessObject as Declaration;
			Guard.Check.ArgumentIsValidBusinessObject(declaration, "declaration");

			try
			{
				var manager = declaration.PersistenceManager;
				// A declaration that was never modified falls back to its creator as the current
				// user.
				var currentUserId = declaration.ModifiedBy.HasValue ? declaration.ModifiedBy.Value : declaration.CreatedBy;
				Logger.Debug("About to get user information");
				var user = manager.GetEntity<User>(UserQueries.GetUserByUserId(currentUserId));

				// Defaults apply only when all three are missing. With no user but a header
				// present, the badge is still set below before the early return, and UserRole is
				// left as it was.
				if (user.IsBusinessObjectNull() && declaration.SadHeader.IsBusinessObjectNull() && declaration.OfflineEntry.IsBusinessObjectNull())
				{
					Logger.Debug("Unable to identify user: Using defaults");
					PrintClientName = ".";
					UserRole = "Unknown Role";
					return;
				}

				Logger.Debug("About to get badge from declaration");
				GetBadgeFromDeclaration(declaration);

				if (user.IsBusinessObjectNull()) return;
					
				Logger.Debug("Setting configuration from offline entry");
				// An offline entry wins over the SAD header when both exist, even though the badge
				// was just taken from the SAD header.
				if(!declaration.OfflineEntry.IsBusinessObjectNull())
					SetConfigurationFromOffLineEntry(user, manager, declaration);
				else
					SetConfigurationFromSadHeader(user, manager, declaration);
			}
			catch (Exception ex)
			{
				// A plain throw keeps the original stack trace after logging.
				Logger.Error("Unexpected error occurred {0}", ex);
				throw;
			}
		}

		[TraceAspect]
		private void GetBadgeFromDeclaration(Declaration declaration)
		{
			PrintClientName = ".";
			BadgeCode = declaration.SadHeader.IsBusinessObjectNull() ? declaration.OfflineEntry.Badge.Role : declaration.SadHeader.Badge.Role;
		}

		[TraceAspect]
		private void SetConfigurationFromOffLineEntry(User user, PersistenceManager manager, Declaration declaration)
		{
			// Export or import combined with Air or Ocean picks the role type. Any other mode or
			// type leaves the role untouched and resets BadgeCode to this entry's badge role.
			if (declaration.DeclarationType.IsExport && declaration.OfflineEntry.Badge.BadgeMode == BadgeMode.Air(manager))
				GetUserRole<ExportAirRole>(user);
			else if (declaration.DeclarationType.IsImport && declaration.OfflineEntry.Badge.BadgeMode == BadgeMode.Air(manager))
				GetUserRole<ImportAirRole>(user);
			else if (declaration.DeclarationType.IsExport && declaration.OfflineEntry.Badge.BadgeMode == BadgeMode.Ocean(manager))
				GetUserRole<ExportOceanRole>(user);
			else if (declaration.DeclarationType.IsImport && declaration.OfflineEntry.Badge.BadgeMode == BadgeMode.Ocean(manager))
				GetUserRole<ImportOceanRole>(user);
			else
				BadgeCode = declaration.OfflineEntry.Badge.Role;

			// With ConsignmentReference "ABC" and PartNumber "2" this gives "ABC - 2", while a
			// null or empty part number leaves just "ABC".
			Reference = string.IsNullOrEmpty(declaration.OfflineEntry.PartNumber) ? declaration.OfflineEntry.ConsignmentReference : string.Format("{0} - {1}", declaration.OfflineEntry.ConsignmentReference, declaration.OfflineEntry.PartNumber);
		}

		[TraceAspect]
		private void SetConfigurationFromSadHeader(User user, PersistenceManager manager, Declaration declaration)
		{
			if (declaration.DeclarationType.IsExport && declaration.SadHeader.Badge.BadgeMode == BadgeMode.Air(manager))
				GetUserRole<ExportAirRole>(user);
			else if (declaration.DeclarationType.IsImport && declaration.SadHeader.Badge.BadgeMode == BadgeMode.Air(manager))
				GetUserRole<ImportAirRole>(user);
			else if (declaration.DeclarationType.IsExport && declaration.SadHeader.Badge.BadgeMode == BadgeMode.Ocean(manager))
				GetUserRole<ExportOceanRole>(user);
			else if (declaration.DeclarationType.IsImport && declaration.SadHeader.Badge.BadgeMode == BadgeMode.Ocean(manager))
				GetUserRole<ImportOceanRole>(user);
			else
				BadgeCode = declaration.SadHeader.Badge.Role;

			Reference = string.IsNullOrEmpty(declaration.SadHeader.DeclartionUcrPartNumber) ? declaration.SadHeader.DeclarationUcr : string.Format("{0} - {1}", declaration.SadHeader.DeclarationUcr, declaration.SadHeader.DeclartionUcrPartNumber);	
		}
	}
}
