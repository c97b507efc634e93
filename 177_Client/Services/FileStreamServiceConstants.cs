using System;
using System.Linq;

namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
    class FileStreamServiceConstants
    {
        /// <summary>
        /// Defines the constant string that represents the section within the
        /// configuration file to look to determine whether any locations have been set
        /// </summary>
        public const string ConfigurationSectionName = "fileStreamService";
        
        /// <summary>
        /// Contains a collection of key value pairs mapping URIs to file locations
        /// </summary>
        public const string ConfigurationCollectionName = "fileStreams";

        /// <summary>
        /// Attribute from which to retrieve the URI for a given stream
        /// </summary>
        public const string ConfigurationUriAttributeName = "uri";

        /// <summary>
        /// Attribute from which to retrieve the filename for a given stream
        /// </summary>
        public const string ConfigurationFilenameAttributeName = "filename";

        /// <summary>
        /// Attribute from which to retrieve the path for a given stream
        /// </summary>
        public const string ConfigurationPathAttributeName = "path";

        internal const string WriteAccessDeniedMessage = "Write access is not allowed for folder ";
    }
}
