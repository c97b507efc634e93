/*
 * Points the file-based log outputs of a server installation at a new directory.
 * SetLoggingDirectory first has GetLocalConfigFiles search the server directory tree through
 * GetConfigFileNames. It parses each candidate as XML and keeps those that
 * ContainsFileLoggingConfiguration accepts. It then rewrites the matching path attributes through
 * the three SetDirectoryTo methods and saves each document back to the path it came from.
 * Detection and rewriting look at the same element paths, with one difference: for a log4net
 * section inside a .config, detection matches on the appender name alone.
 */
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.FileLocationSetupTask
{
    internal class LogFileConfigurationManager
    {
        /// <summary>
        /// Provides the directory wrapper that lists candidate files and the file wrappers that
        /// split existing log paths.
        /// </summary>
        private readonly IFileSystemFactory m_FileSystemFactory;
        /// <summary>
        /// Shared by all instances. In a static initializer the current method is the type
        /// initializer, so DeclaringType is this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public LogFileConfigurationManager(IFileSystemFactory fileSystemFactory)
        {
            m_FileSystemFactory = fileSystemFactory;
        }

        /// <summary>
        /// Every file is loaded and filtered before any is changed, and then each is saved in turn.
        /// An exception from Save stops the loop, so files saved earlier stay rewritten and later
        /// ones stay untouched.
        /// </summary>
        public void SetLoggingDirectory(string serverDirectory, string loggingDirectory)
        {
            var fileConfigurationFiles = GetLocalConfigFiles(serverDirectory);

            Logger.InfoFormat(@"new logging directory set to: {0}", loggingDirectory);

            foreach (var configFile in fileConfigurationFiles)
            {
                Logger.InfoFormat(@"Beginning to update {0}", configFile.Key);
                // XDocument.Element matches only the root element, so at most one of the three
                // branches finds anything in a given file. The other helpers receive null and do
                // nothing.
                var log4NetElement = configFile.Value.Element("log4net");
                SetDirectoryToLog4Net(log4NetElement, loggingDirectory);

                var diagnosticsElement = configFile.Value.Element("system.diagnostics");
                SetDirectoryToDiagnostics(diagnosticsElement, loggingDirectory);

                var configurationElement = configFile.Value.Element("configuration");
                SetDirectoryToConfiguration(configurationElement, loggingDirectory);

                Logger.InfoFormat(@"Saving updates to {0}", configFile.Key);
                // The key is the full path the document was loaded from, so the file is
                // overwritten in place.
                configFile.Value.Save(configFile.Key);
                Logger.InfoFormat(@"Done saving updates to {0}", configFile.Key);

            }
        }

        private void SetDirectoryToLog4Net(XElement log4NetElement, string loggingDirectory)
        {
            if (log4NetElement != null)
            {
                // Appender file elements that have no value attribute are left as they are.
                foreach (var fileElement in log4NetElement.Elements("appender").Elements("file"))
                {
                    if (fileElement.Attribute("value") != null)
                        SetDirectoryFromFileName(fileElement.Attribute("value"), loggingDirectory);
                }
            }
        }

        private void SetDirectoryToDiagnostics(XElement diagnosticsElement, string loggingDirectory)
        {
            if (diagnosticsElement != null)
            {
                foreach (var addElement in diagnosticsElement.Elements("sharedListeners").Elements("add"))
                {
                    if (addElement.Attribute("initializeData") != null)
                        SetDirectoryFromFileName(addElement.Attribute("initializeData"), loggingDirectory);
                }
            }
        }

        private void SetDirectoryToConfiguration(XElement configurationElement, string loggingDirectory)
        {
            if (configurationElement != null)
            {
                foreach (var addElement in configurationElement.Elements("loggingConfiguration").Elements("listeners").Elements("add"))
                {
                    if (addElement.Attribute("fileName") != null)
                        SetDirectoryFromFileName(addElement.Attribute("fileName"), loggingDirectory);
                }

                // Inside a configuration root, only appenders named RollingLogFileAppender are
                // rewritten, through the value attribute of their file element.
                foreach (var log4NetAppender in configurationElement.Elements("log4net").Elements("appender").Where(x => x.Attribute("name").Value == "RollingLogFileAppender"))
                {
                    var fileElement = log4NetAppender.Element("file");
                    if (fileElement != null)
                    {
                        SetDirectoryFromFileName(fileElement.Attribute("value"), loggingDirectory);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps only the wrapper's FileName from the current path and places it under
        /// loggingDirectory, and the old directory is dropped whatever it was. For example, a
        /// FileName of server.log with loggingDirectory D:\Logs gives D:\Logs\server.log.
        /// </summary>
        private void SetDirectoryFromFileName(XAttribute filePathAttribute, string loggingDirectory)
        {
            var fileWrapper = m_FileSystemFactory.GetFileWrapper(filePathAttribute.Value);
            var newFilePath = PathWrapper.Combine(loggingDirectory, fileWrapper.FileName);
            filePathAttribute.SetValue(newFilePath);
        }

        /// <summary>
        /// Maps each kept file's full path to its parsed document. SetLoggingDirectory then edits
        /// and saves the same trees that were checked here.
        /// </summary>
        private Dictionary<string, XDocument> GetLocalConfigFiles(string serverDirectory)
        {
            Logger.Debug("Looking for files containing logging configuration");
            var configFiles = GetConfigFileNames(serverDirectory);

            var validLoggingConfigFiles = new Dictionary<string, XDocument>();

            foreach (var configFile in configFiles)
            {
                try
                {
                    Logger.Debug(x => x.Message("Looking in file [{0}] for logging configuration", configFile));
                    var xDoc = XDocument.Load(configFile);
                    if (ContainsFileLoggingConfiguration(xDoc))
                    {
                        Logger.Debug("Found logging configuration, adding to list of files to maintain");
                        validLoggingConfigFiles.Add(configFile, xDoc);
                    }
                    else
                    {
                        Logger.Debug("Did not fine logging configuration.");
                    }
                }
                catch (Exception)
                {
                    // Any exception while loading or checking a file, such as malformed XML, skips
                    // that file and leaves it unmodified instead of ending the search.
                    Logger.InfoFormat("Unable to load file {0} as an XDocument", configFile);
                    continue;
                }
            }

            return validLoggingConfigFiles;
        }

        /// <summary>
        /// Returns true at the first rewritable target it finds. A document whose root matches none
        /// of the three names returns false.
        /// </summary>
        private bool ContainsFileLoggingConfiguration(XDocument xDoc)
        {
            var log4NetElement = xDoc.Element("log4net");
            if (log4NetElement != null)
            {
                if (log4NetElement.Elements("appender").Elements("file").Any(log4NetFileElement => log4NetFileElement.Attribute("value") != null))
                {
                    return true;
                }
            }

            var diagnosticsElement = xDoc.Element("system.diagnostics");
            if (diagnosticsElement != null)
            {
                if (diagnosticsElement.Elements("sharedListeners").Elements("add").Any(diagnosticsSharedListenerAddElement => diagnosticsSharedListenerAddElement.Attribute("initializeData") != null))
                {
                    return true;
                }
            }

            var configurationElement = xDoc.Element("configuration");
            if (configurationElement != null)
            {
                if (configurationElement.Elements("loggingConfiguration").Elements("listeners").Elements("add").Any(loggingListenersAddElement => loggingListenersAddElement.Attribute("fileName") != null))
                {
                    return true;
                }

                // Unlike the rewrite pass, this check guards the name attribute against null and
                // does not require a file element.
                if (configurationElement.Elements("log4net").Elements("appender").Any(appenderElement => appenderElement.Attribute("name") != null && appenderElement.Attribute("name").Value == "RollingLogFileAppender"))
                {
                    return true;
                }
                
            }
            
            return false;
        }

        /// <summary>
        /// Searches subdirectories too, and returns the matches in the order dll, exe, log4net,
        /// diagnostics.
        /// </summary>
        private string[] GetConfigFileNames(string serverDirectory)
        {
            var directoryWrapper = m_FileSystemFactory.GetDirectoryWrapper(serverDirectory);

            var dllConfigFiles = directoryWrapper.GetFiles("*.dll.config", SearchOption.AllDirectories);
            var exeConfigFiles = directoryWrapper.GetFiles("*.exe.config", SearchOption.AllDirectories);
            var log4NetFiles = directoryWrapper.GetFiles("*.log4net.cfg", SearchOption.AllDirectories);
            var diagnosticFiles = directoryWrapper.GetFiles("*.diagnostics.cfg", SearchOption.AllDirectories);
            var allConfigFiles = dllConfigFiles.Select(x => x.FullName).Concat(exeConfigFiles.Select(x => x.FullName).Concat(log4NetFiles.Select(x => x.FullName)).Concat(diagnosticFiles.Select(x => x.FullName)));

            // Drops paths whose upper-cased form starts with the upper-cased server directory
            // followed by a backslash and 1. With C:\Srv, both C:\Srv\1\a.exe.config and
            // C:\Srv\10x.dll.config are excluded, while C:\Srv\a\1.exe.config is kept. If
            // serverDirectory ends with a backslash, the prefix holds two backslashes and matches
            // no path.
            var filtered = allConfigFiles.Where(x => !x.ToUpper().StartsWith(string.Format(@"{0}\1", serverDirectory.ToUpper()))).ToArray();

            return filtered;
        }

    }
}
