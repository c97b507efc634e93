#region Using Directives

using System;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.FileSystem;

using CYRETIX.Sequoia.EdiMessages.CodeLookup;

#endregion

#region Namespace Declaration

namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.DrabenixGateway
{
    using System.Diagnostics;

    /// <summary>
    /// Base class for a Drabenix code file reader
    /// </summary>
    public abstract class BaseDrabenixCodeFileStrategy
    {
        #region Static Fields and Constants

        /// <summary>
        /// Logger instance
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(BaseDrabenixCodeFileStrategy));

        #endregion

        #region Methods

        /// <summary>
        /// Gets the codes document.
        /// Locates and loads the Drabenix address book XML file.
        /// </summary>
        /// <returns></returns>
        protected static XElement GetCodesDocument()
        {
            string path =
                System.IO.Path.GetFullPath(System.IO.Path.Combine(System.IO.Path.Combine(Environment.CurrentDirectory, "..\\Common"), "DrabenixAddressBook.xml"));

            Logger.Debug(string.Format("Looking for the Drabenix address book in [{0}]", path));

            if (!new FileWrapper(path).Exists)
            {
                throw new InvalidOperationException(string.Format("Unable to locate DrabenixAddressbook.xml in '{0}'", path));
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
