#region Using Directives

using System;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

using CYRETIX.Common;
using CYRETIX.Common.Logging;

using CYRETIX.Sequoia.EdiMessages.CodeLookup;

#endregion

#region Namespace Declaration

namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.McpGateway
{
    using System.Diagnostics;

    /// <summary>
    /// Base class for a Mcp code file reader
    /// </summary>
    public abstract class BaseMcpCodeFileStrategy
    {
        #region Static Fields and Constants

        /// <summary>
        /// Logger instance
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(BaseMcpCodeFileStrategy));

        #endregion

        #region Methods

        /// <summary>
        /// The get codes document.
        /// </summary>
        /// <returns>
        /// The <see cref="XElement"/>.
        /// </returns>
        /// <exception cref="InvalidOperationException">
        ///  The file McpAddressBook.xml doesn't exist
        /// </exception>
        protected static XElement GetCodesDocument()
        {
            string path =
                Path.GetFullPath(Path.Combine(Path.Combine(Environment.CurrentDirectory, "..\\Common"), "McpAddressBook.xml"));

            Logger.Debug(string.Format("Looking for the MCP address book in [{0}]", path));

            if (!File.Exists(path))
            {
                throw new InvalidOperationException(string.Format("Unable to locate McpAddressbook.xml in '{0}'", path));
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
            var directoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            Logger.DebugFormat("executingPath: {0}", directoryName);
            return directoryName;
        }

        #endregion
    }
}

#endregion
