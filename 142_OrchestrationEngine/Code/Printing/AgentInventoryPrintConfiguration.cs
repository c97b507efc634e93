/*
 * Fills the print settings for an agent inventory: the consignment reference, the agent's code as
 * badge code, and the print client name and role of the user who last changed or created it. The
 * user is loaded through the inventory's own persistence manager. If no user is found, fixed
 * defaults are set; otherwise GetUserRole is applied with the import air role.
 */
using System;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Printing
{
    using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
	/// <summary>
	/// This class provides customization of the default parameters used for print export of the AgentInventory business object
	/// </summary>
	public class AgentInventoryPrintConfiguration : PrintConfigurationBase
	{
		#region Static fields
		[NonSerialized]
		private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
		#endregion

		#region Public methods

		/// <see cref="PrintConfigurationBase.GetPrintConfiguration(object)" /> 
		public override void GetPrintConfiguration(object businessObject)
		{
			var agentInventory = businessObject as AgentInventory;

			// This check runs before the try block, so a failure here is not logged by the catch
			// below.
			Guard.Check.ArgumentIsValidBusinessObject(agentInventory, "agentInventory");

			try
			{
				Reference = agentInventory.ConsignmentReference;

				var pm = agentInventory.PersistenceManager;

				BadgeCode = agentInventory.Agent.Code;

				// Prefers the last editor; the creator is used only when no modification is
				// recorded.
				var userId = agentInventory.ModifiedBy ?? agentInventory.CreatedBy;

				Logger.Debug("About to get user information");
			    var user = pm.GetEntity<User>(RdbLibrary.UserQueries.GetUserByUserId(userId));

				if (BusinessObjectFunctions.IsBusinessObjectNull(user))
			    {
			        Logger.Debug("Unable to identify user: Using defaults");
			        PrintClientName = ".";
			        UserRole = "Unknown Role";
			    }
			    else
			    {
			        GetUserRole<ImportAirRole>(user);
			    }
			}
			catch (Exception ex)
			{
				Logger.Error("Unexpected error occurred {0}", ex);
				throw;
			}
		}

		#endregion
	}
}
