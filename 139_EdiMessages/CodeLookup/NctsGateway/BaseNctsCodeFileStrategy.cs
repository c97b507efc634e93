#region Using Directives

using System;
using System.Reflection;

using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;

#endregion

#region Namespace Declaration

namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.NctsGateway
{
    using System.IO;
    using System.Xml.Linq;

    /// <summary>
    /// Base class for a NCTS file reader
    /// </summary>
    public abstract class BaseNctsCodeFileStrategy
    {
        #region Static Fields and Constants

        /// <summary>
        /// Logger instance
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(BaseNctsCodeFileStrategy));

        #endregion

        #region Methods

        /// <summary>
        /// Gets the document that holds the codes.
        /// </summary>
        /// <returns>
        /// The <see cref="XElement"/>.
        /// </returns>
        /// <exception cref="InvalidOperationException">The file NctsAddressBook.xml doesn't exist</exception>
        protected static XElement GetCodesDocument()
        {
            string path =
                System.IO.Path.GetFullPath(System.IO.Path.Combine(System.IO.Path.Combine(Environment.CurrentDirectory, "..\\Common"), "NctsAddressBook.xml"));

            Logger.Debug(string.Format("Looking for the NCTS address book in [{0}]", path));

            if (!new FileWrapper(path).Exists)
            {
                throw new InvalidOperationException(string.Format("Unable to locate NctsAddressbook.xml in '{0}'", path));
            }

            return XElement.Load(path);
        }

        /// <summary>
        /// The get executing directory.
        /// </summary>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        protected static string GetExecutingDirectory()
        {
            var directoryName = PathWrapper.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            Logger.DebugFormat("executingPath: {0}", directoryName);
            return directoryName;
        }

        #endregion
    }
}

#endregion
