/*
 * Exposes the publication service's localized strings from the embedded Resources set of this
 * assembly. The ResourceManager is built on first access and kept; Culture, null until set, makes
 * lookups use the current UI culture.
 */
namespace CYRETIX.Sequoia.PublicationService.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The service's strings (Resources.resx): the class generated from it is not in the first commit.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager s_ResourceManager;

        internal static ResourceManager ResourceManager
        {
            get { return s_ResourceManager ?? (s_ResourceManager = new ResourceManager("CYRETIX.Sequoia.PublicationService.Properties.Resources", typeof(Resources).Assembly)); }
        }

        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// GetString returns null when the resource set has no such key.
        /// </summary>
        internal static string ServiceDescription
        {
            get { return ResourceManager.GetString("ServiceDescription", Culture); }
        }

        internal static string ServiceDisplayName
        {
            get { return ResourceManager.GetString("ServiceDisplayName", Culture); }
        }
    }
}
