using CYRETIX.Sequoia.Client.Interface.Constants;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Constants
{
    public class PrivilegeActionCommandNames : CommandNames
    {
        /// <summary>
        /// Opens a crm account
        /// </summary>
        public const string OpenCrmAccountActionUri = "action://crm/crmModule/openAccount";

        /// <summary>
        /// Opens a UK Declaration.
        /// </summary>
        public const string DeclarationOpen = "action://declaration/uk/openDeclaration";

        /// <summary>
        /// Deletes a UK Declaration.
        /// </summary>
        public const string UkDeclarationDelete = "action://declaration/uk/delete";

		/// <summary>
        /// Deletes a UK C21 Declaration.
        /// </summary>
        public const string UkC21DeclarationDelete = "action://declaration/uk/c21/delete";

        public const string OpenExportAirJobCommandUri = "action://export/exportModule/openExportAirJob";

		public const string OpenExportOceanJobCommandUri = "action://export/exportModule/openExportOceanJob";

        /// <summary>
        /// Takes user to transhipment removal workflow screen. 
        /// </summary>
        public const string CreateTranshipmentRemovalActionUri = "action://imports/transhipmentEditor/createTsr";

		/// <summary>
		/// Takens user to inter airport removal workflow screen.
		/// </summary>
		public const string CreateInterAirportRemovalActionUri = "action://imports/interAirportRemovalEditor/createIar";

        /// <summary>
        /// Indicates that a UK declaration should be set to manual clearance status.
        /// </summary>
        public const string UkDeclarationSetManualClearanceActionUri = "actions://declaration/uk/setManualClearance";

        /// <summary>
        /// Creates a new accounts record.
        /// </summary>
        public const string NewAccountActionUri = "action://crm/accountEditor/createAmendRecord";

        /// <summary>
        /// Add a dep task to an air job.
        /// </summary>
        public const string AddDepTaskToAirJobCommandUri = "action://dep/exportJob/addDepTaskToAirJob";

        /// <summary>
        /// Opens the view for viewing tariff.
        /// </summary>
        public const string ViewTariffBrowser = "action://declaration/uk/viewTariff";
    }
}
