/*
 * Adds a string helper that shows a hyphen where a CDS report value is missing.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.CdsDeclarationReport
{
    #region Using Directives


    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    #endregion

    public static class CdsDeclarationReportExtensionMethods
    {
        /// <summary>
        /// Null or empty gives "-"; any other string, whitespace included, comes back unchanged.
        /// </summary>
        public static string ReplaceBlankWithHyphen(this string value)
        {
            return !string.IsNullOrEmpty(value) ? value : "-";
        }
    }
}
