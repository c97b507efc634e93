/*
 * Resolves page settings for a named report in the same way as PageSettingsFactory. It reads the
 * reportEngine section, picks the pageSettings entry whose key matches the report name, and
 * substitutes built-in defaults when that fails. Only the defaults differ: plain numeric strings
 * with no unit, and EMF output. XtraReportRenderer uses this factory to choose its image format.
 */
using System;
using System.Configuration;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;

namespace CYRETIX.Sequoia.Reporting.Common.Configuration
{
    internal class XtraPageSettingsFactory
    {
        #region Constants

        //Constants to store A4 Settings values
        private const string DefaultA4PageWidth = "2101";
        private const string DefaultA4PageHeight = "2969";
        private const string DefaultA4MarginTop = "64";
        private const string DefaultA4MarginLeft = "76";
        private const string DefaultA4MarginRight = "89";
        private const string DefaultA4MarginBottom = "79";
        /// <summary>
        /// EMF is also the renderer's own fallback format, so a report with no configured settings
        /// renders as EMF by either route.
        /// </summary>
        private const string DefaultA4OutputType = "EMF";

        #endregion

        internal IPageSettings GetPageSettings(string reportName)
        {
            // REMINDER: Why would we open a default configuration? Seems to have no purpose.
            ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            PageSettingsConfigurationElement pageSettings = null;
            try
            {
                var section = (ReportEngineConfigurationSection)ConfigurationManager.GetSection("reportEngine");
                if (section != null)
                {
                    // The indexer yields null for an unknown report name, and that null falls
                    // through to the defaults below.
                    pageSettings = section.ReportPageSizes[reportName];
                }
            }
            catch (Exception exception)
            {
                // The handled exception is not rethrown here; logging it and returning the
                // defaults is the only outcome visible to the caller.
                Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(exception, "Page Settings Policy");
                Log.WriteErrorEntry("Could not open application configuration, returning default page size", Priority.Medium);
            }

            if (pageSettings == null)
            {
                pageSettings = GetDefaultPageSize();
            }
            return pageSettings;
        }

        private static PageSettingsConfigurationElement GetDefaultPageSize()
        {
            return new PageSettingsConfigurationElement { PageWidth = DefaultA4PageWidth, PageHeight = DefaultA4PageHeight, MarginTop = DefaultA4MarginTop, MarginLeft = DefaultA4MarginLeft, MarginRight = DefaultA4MarginRight, MarginBottom = DefaultA4MarginBottom, OutputType = DefaultA4OutputType };
        }
    }
}
