namespace CYRETIX.Sequoia.Gateways.Helios
{
    public class Constants
    {
        internal const string GenerateFinalSupplementaryDeclarationUri =
            "process://generateFinalSupplementaryDeclaration";

        /// <summary>
        ///     Helios method to request movement using filter object
        ///     
        /// </summary>
        public static string GetNctsMovementFindPage = "GetNctsMovementFindPage";

        /// <summary>
        ///     Helios method to update status for specific movement
        ///     
        /// </summary>
        internal static string UpdateCtcMovementStatus = "UpdateCtcMovementStatus";

        /// <summary>
        ///     Helios method to get safety and security declarations using filter criteria
        ///     
        /// </summary>
        public static string GetFindSafetyAndSecurityPage = "GetFindSafetyAndSecurityPage";

        /// <summary>
        ///     Helios method for triggering the csp to generate the ct guarantee report
        /// </summary>
        public static string GenerateCtGuaranteeReport = "GenerateCtGuaranteeReport";

        /// <summary>
        ///     Helios method for triggering the csp to cancel an uplift job
        /// </summary>
        public static string CancelCtGuaranteeReport = "CancelCtGuaranteeReport";

        /// <summary>
        ///     Helios method for fetching csp ct guarantee report results
        /// </summary>
        public static string GetCtGuaranteeReportPage = "GetCtGuaranteeReportPage";

        internal const string GetNctsDeclarationTemplateFindPage = "GetNctsDeclarationTemplateFindPage";


        internal const string GetNctsArrivalTemplateFindPage = "GetNctsArrivalTemplateFindPage";


        /// <summary>
        ///     Helios method for getting csp cfsp declarations
        /// </summary>
        public const string GetCfspDeclarations = "GetCfspDeclarations";

        /// <summary>
        ///     Helios method for getting the cfsp period reporting dates
        /// </summary>
        public const string GetCfspReportingPeriodDates = "GetCfspReportingPeriodDates";

        /// <summary>
        ///  Create the movements for the ICS using the declarations ids
        /// </summary>
        public static string BuildIcsDeclaration = "BuildIcsDeclaration";

        /// <summary>
        /// Helios method to the ICS declaration from Helios
        /// </summary>
        public static string GetIcsDeclaration = "GetIcsDeclaration";

        /// <summary>
        /// Helios method for getting the ICS template find page
        /// </summary>
        internal const string GetIcsDeclarationTemplateFindPage = "GetIcsDeclarationTemplateFindPage";

        /// <summary>
        /// Helios method to Find ICS declarations based on criteria provided
        /// </summary>
        public static string FindIcsPage = "FindIcsPage";
    }
}
