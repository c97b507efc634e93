/*
 * Lets the user point the SMTP output writers of installed Event Processing (EP) processes at a
 * chosen SMTP server configuration. SetupPresenter reads the install folder from the registry and
 * scans each EP process folder's main config XML. It collects one SmtpProcessorArgs per SMTP
 * writer it finds, shows the processors to the view, and opens the form.
 * UpdateSmptConfigurationFiles then takes the view objects the view passes back and rewrites the
 * configurationName inside each matching writer's CDATA block. SetupPresenter must run first,
 * because the update relies on the stored args list and the stored configuration name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Common.RegistryWrapper;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.EpProcessesView
{
   
    internal class EpProcessesPresenter : IEpProcessesPresenter
    {
        #region Fields
        /// <summary>
        /// One logger per class, named after the declaring type that reflection finds.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IEpProcessesView m_View;      
        private readonly IFileSystemFactory m_FileSystemFactory;
        /// <summary>
        /// Filled only by a SetupPresenter call that finds at least one SMTP writer, with one entry
        /// per writer. If a processor has several SMTP writers, its name appears more than once.
        /// </summary>
        private IList<SmtpProcessorArgs> m_SmptEpProcessorsArgs;
        /// <summary>
        /// Holds the configuration name that every updated writer will be set to.
        /// </summary>
        private string m_SmtpConfigurationServerName;
        private const string EpConfiurationXmlFileName = "CYRETIX.Sequoia.EP.Processor.Config.xml";
        
        #region RegistryConstants

        private const string KeyName = @"SOFTWARE\CYRETIX\Sequoia\";
        private const string KeyValueName = "ServerParentInstallDir";
        #endregion

        #endregion

        #region Constructor
        /// <summary>
        /// The file system factory comes from the shared Unity container rather than from a
        /// parameter. The view is handed this presenter so it can call back into it.
        /// </summary>
        public EpProcessesPresenter(IEpProcessesView view)
        {
            m_View = view;
        
            var container = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");
            m_FileSystemFactory = container.Resolve<IFileSystemFactory>();
           
            m_View.SetPresenter(this);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Runs in a fixed order: locate the directories, gather the SMTP writers, map them to view
        /// objects, then show the form. The form is only shown if every stage finds something.
        /// </summary>
        public void SetupPresenter(string smtpServerConfigurationName)
        {
            m_SmtpConfigurationServerName = smtpServerConfigurationName;
            IList<IDirectoryWrapper> allEpProcessDirectories = GetAllEventProcessorDirectories();
            // GetAllEventProcessorDirectories already shows its own message box where one is
            // needed, so this path returns silently.
            if (!allEpProcessDirectories.Any())
            {
                return;
            }

            IList<SmtpProcessorArgs> epProcessorDirectoriesContainingSmtpConfiguration = GatherEpServiceDirectoriesContainingSmtpConfiguration(allEpProcessDirectories);

            if (!epProcessorDirectoriesContainingSmtpConfiguration.Any())
            {
                m_View.ShowMessageBox(@"There are no EP processes installed which use email.", @"No Processes Found");
                return;
            }

            m_SmptEpProcessorsArgs = epProcessorDirectoriesContainingSmtpConfiguration;
            

            // Each view object is flagged when its writer already uses the chosen configuration.
            // The objects are sorted by processor name so the list is shown in a stable order.
            IList<EpProcessorViewObject> viewObjects = MapSmtpProcessors(smtpServerConfigurationName).OrderBy(x => x.EpProcessorSmtpWriterConfigurationName).ToList();
            m_View.ShowAllSmptEpProcesses(viewObjects);

            m_View.ShowFrom();

        }

        /// <summary>
        /// Writes the stored configuration name into the processors named by the given view
        /// objects. Each view object is matched to the first stored arg with the same processor
        /// name, so only the file holding that arg is edited. The file is loaded and saved again
        /// for each view object, which means duplicate names rewrite the same file more than once.
        /// Every SMTP writer under every processor with that name in the file is updated, not just
        /// the one recorded in the arg.
        /// </summary>
        public void UpdateSmptConfigurationFiles(IList<EpProcessorViewObject> viewObjects)
        {
            foreach (var epProcessorViewObject in viewObjects)
            {
                Logger.Debug(x=> x.Message(@"Updating {0}", (epProcessorViewObject.EpProcessorSmtpWriterConfigurationName)));
                var smtpProcessorArg =  m_SmptEpProcessorsArgs.FirstOrDefault(x => x.EpProcessorName == epProcessorViewObject.EpProcessorSmtpWriterConfigurationName);
                if (smtpProcessorArg != null)
                {
                    var fileWrapper = m_FileSystemFactory.GetFileWrapper(smtpProcessorArg.NameOfFileContainingSmtpWriter);
                    // The file is loaded by full path, then written back to the same path after
                    // all edits in this pass.
                    var document = XDocument.Load(fileWrapper.FullName);
                    foreach (var elementNode in document.Descendants(@"processor").ToList())
                    {
                        var outputWriter = elementNode.Attributes().First(x => x.Name == @"name").Value;
                        if (smtpProcessorArg.EpProcessorName == outputWriter)
                        {
                            var smtpOutputWriters = GetSmtpOutputWriters(elementNode);
                            foreach (var outputWriterElement in smtpOutputWriters)
                            {
                                // The writer's settings are stored as an XML string inside
                                // customWriterConfiguration. It is parsed into its own document so
                                // it can be edited as XML.
                                var customWriterConfigurationElement = outputWriterElement.Descendants("customWriterConfiguration").First();
                                var cdataDoc = XDocument.Parse(customWriterConfigurationElement.Value);
                                var element = cdataDoc.Descendants(@"smtpWriterConfiguration").First();
                                var configNameAttribute = element.Attributes().FirstOrDefault(x => x.Name == @"configurationName");
                                // If the attribute already exists it is overwritten; otherwise it
                                // is added. Either way the parsed document replaces the old
                                // content as fresh CDATA.
                                UpdateCustomWriterConfigurationElementNode(configNameAttribute, element, customWriterConfigurationElement, cdataDoc);
                            }
                        }
                    }
                    document.Save(fileWrapper.FullName);
                }
            }
            // Runs even when no view object matched a stored arg, so the user sees this message
            // every time.
            m_View.ShowMessageBox(@"You will need to restart the Event Processing Service before these changes will take effect", @"Apply Changes");
            m_View.CloseDialog();

        }

        /// <summary>
        /// Replaces every child node of customWriterConfiguration with one CDATA node holding the
        /// serialised edited document. Without this step, edits to cdataDoc would never reach the
        /// outer document that gets saved.
        /// </summary>
        private void UpdateCustomWriterConfigurationElementNode(XAttribute configNameAttribute, XElement element, XElement customWriterConfigurationElement, XDocument cdataDoc)
        {
            if (configNameAttribute != null)
            {
                configNameAttribute.Value = m_SmtpConfigurationServerName;
            }
            else
            {
                element.SetAttributeValue("configurationName", m_SmtpConfigurationServerName);
            }

            customWriterConfigurationElement.ReplaceNodes(new XCData(cdataDoc.ToString()));
        }

        
        /// <summary>
        /// A directory without the main config file adds nothing. The result is a flat list of
        /// writers across all directories, in directory order.
        /// </summary>
        private IList<SmtpProcessorArgs> GatherEpServiceDirectoriesContainingSmtpConfiguration(IList<IDirectoryWrapper> allEpProcessDirectories)
        {
            List<SmtpProcessorArgs> smtpProcessorArgs = new List<SmtpProcessorArgs>();
            foreach (IDirectoryWrapper directoryWrapper in allEpProcessDirectories)
            {
                var epConfigXmlFile = GetEpProcessorConfigXmlFile(directoryWrapper);
                if (epConfigXmlFile != null)
                {
                    var result = ProcessEpConfigFileData(epConfigXmlFile);
                    smtpProcessorArgs.AddRange(result);
                }
            }

            return smtpProcessorArgs;
        }

        /// <summary>
        /// Every processor element in the file is checked. Processors with no SMTP writers are
        /// skipped after a debug log, so the result only holds processors that send mail.
        /// </summary>
        private IList<SmtpProcessorArgs> ProcessEpConfigFileData(IFileWrapper epConfigurationXmlFile)
        {
            Logger.Debug(x=> x.Message(@"About to process file {0}", epConfigurationXmlFile.FullName));
            List<SmtpProcessorArgs> arguments = new List<SmtpProcessorArgs>();

            var document = XDocument.Load(epConfigurationXmlFile.FullName);

            var descendants = document.Descendants("processor").ToList();
            
            foreach (var processor in descendants)
            {
                var outputWriters = GetSmtpOutputWriters(processor);
                if (!outputWriters.Any())
                {
                    Logger.Debug(x=> x.Message(@"No SMTP output writers found"));
                    continue;
                }
                Logger.Debug(x=> x.Message("Found {0} SMTP output writers associated to Processor {1}", outputWriters.Count, processor.Attributes().FirstOrDefault(y => y.Name == "name").Value));
                var smtpWriters = ProcessSmtpOutputWriters(outputWriters, processor, epConfigurationXmlFile.FullName);
                arguments.AddRange(smtpWriters);
            }

            return arguments;
        }

        /// <summary>
        /// Each SMTP writer whose embedded XML has a smtpWriterConfiguration element becomes one
        /// arg. That arg records the processor name, the file path and the current
        /// configurationName, which is null if the attribute is missing.
        /// </summary>
        private IList<SmtpProcessorArgs> ProcessSmtpOutputWriters(List<XElement> outputWriters, XElement processor, string fullFilename)
        {
            Logger.Debug(x=> x.Message(@"Processing SMTP writers"));
            IList<SmtpProcessorArgs> args = new List<SmtpProcessorArgs>();
            foreach (var outputWriter in outputWriters)
            {
                var elementNode = GetSmtpWriterConfigurationDataFromXdocument(outputWriter);
                if (elementNode != null)
                {
                    // A missing configurationName gives null, so MapSmtpProcessors leaves that
                    // writer unflagged for any non-null server name.
                    var configName =
                        elementNode.Attributes().FirstOrDefault(x => x.Name == @"configurationName")?.Value;
                    var outputWriterName = processor.Attributes().First(x => x.Name == @"name").Value;
                    SmtpProcessorArgs arg = new SmtpProcessorArgs {SmtpWriterConfigurationName =  configName, EpProcessorName = outputWriterName , NameOfFileContainingSmtpWriter=fullFilename};
                    args.Add(arg);
                }
            }

            return args;
        }

        /// <summary>
        /// Reads the text of the first customWriterConfiguration under the writer and parses it as
        /// a standalone XML document. It returns that document's first smtpWriterConfiguration, or
        /// null if there is none.
        /// </summary>
        private static XElement GetSmtpWriterConfigurationDataFromXdocument(XElement outputWriter)
        {
            Logger.Debug(x => x.Message(@"Getting SMTP output writer configuration"));
            var customWritersElement = outputWriter.Descendants("customWriterConfiguration").First().Value;
            var cdata = XDocument.Parse(customWritersElement);
            var elementNode = cdata.Descendants("smtpWriterConfiguration").FirstOrDefault();
            return elementNode;
        }

        /// <summary>
        /// Picks the outputWriter descendants of a processor whose attributes match the single or
        /// multiple SMTP writer identifier strings. It is used both when scanning and when
        /// updating, so both steps pick out the same writers.
        /// </summary>
        private List<XElement> GetSmtpOutputWriters(XElement processor)
        {
             var smtpOutputWritersResult = processor.Descendants("outputWriter").Where(x => x.Attributes().Any(y => y.Name == "identifier" && y.Value == "writer:\\\\smtpWriter" || y.Value =="writer:\\\\smtpWriter\\multiple")).ToList();
            return smtpOutputWritersResult;
        }

        private IFileWrapper GetEpProcessorConfigXmlFile(IDirectoryWrapper directoryToProcess)
        {
            Logger.Debug(x=> x.Message(@"Getting EP Procesor configuration XML file from {0}", directoryToProcess.FullName));
            //Although there may be multilpe XML files in the config directory, we only need to process the main configuration file
            var epConfigurationXmlFile = directoryToProcess.GetFiles(EpConfiurationXmlFileName, SearchOption.TopDirectoryOnly).FirstOrDefault();
            // GetFiles may return an entry that no longer exists, so Exists is checked as well.
            if (epConfigurationXmlFile != null && epConfigurationXmlFile.Exists)
            {
                return epConfigurationXmlFile;
            }

          Logger.Debug(x=> x.Message(@"No EP Procesor configuration XML file from {0}", directoryToProcess.FullName));
            return null;
        }

        /// <summary>
        /// Builds the path as registry value + "Sequoia Server" + "EventProcessingService" and
        /// returns that folder's direct subfolders. For example, a registry value C:\Apps gives
        /// C:\Apps\Sequoia Server\EventProcessingService\&lt;each process&gt;. Every failure
        /// returns an empty list instead of null. Only the missing registry value is logged without
        /// telling the user.
        /// </summary>
        public IList<IDirectoryWrapper> GetAllEventProcessorDirectories()
        {
            Logger.Debug(x=> x.Message(@"Getting all Event Processing directories"));
            var serverDirectoryLocation = GetServerParantDirectoryLocationFromRegistry();
            if (string.IsNullOrEmpty(serverDirectoryLocation))
            {
                Logger.Warn(x => x.Message(@"Unable to locate registry key matching: {0}", KeyName));
                return new List<IDirectoryWrapper>();
            }

            var sequoiaServerDirectory = m_FileSystemFactory.GetDirectoryWrapper(Path.Combine(serverDirectoryLocation, @"Sequoia Server"));
            // DirectoryExists shows its own message box naming the missing path, so the user is
            // told which level is absent.
            if (!DirectoryExists(sequoiaServerDirectory))
            {
                Logger.Debug(x => x.Message(@"Unable to locate the Sequoia Server directory"));
                return new List<IDirectoryWrapper>();
            }

            var eventProcessingDirectory = m_FileSystemFactory.GetDirectoryWrapper(Path.Combine(sequoiaServerDirectory.FullName, @"EventProcessingService"));
            if (!DirectoryExists(eventProcessingDirectory))
            {
                Logger.Debug(x => x.Message(@"Unable to locate the Event Processor directory"));
                return new List<IDirectoryWrapper>();
            }
            
            // Only the top level is read: each direct subfolder counts as one EP process.
            var allEpProcessDirectories = eventProcessingDirectory.GetDirectories(@"*", SearchOption.TopDirectoryOnly);
            if (allEpProcessDirectories == null || !allEpProcessDirectories.Any())
            {
                Logger.Debug(x=> x.Message(@"No Event Processor directories found"));
                m_View.ShowMessageBox(@"There are no EP processes installed which use email.", @"No Processes Found");
                return new List<IDirectoryWrapper>();
            }


            Logger.Debug(x=> x.Message(@"Found {0} in {1}", allEpProcessDirectories.Count, eventProcessingDirectory.FullName));

            return allEpProcessDirectories;
        }

      
        /// <summary>
        /// For example, with the name "Main", an arg whose SmtpWriterConfigurationName is "Main"
        /// gives a checked view object, while "Backup" or null gives an unchecked one. Each stored
        /// arg yields exactly one view object, in list order.
        /// </summary>
        private IList<EpProcessorViewObject> MapSmtpProcessors(string smtpWriterConfigurationName)
        {
            IList<EpProcessorViewObject> viewObjects = new List<EpProcessorViewObject>();
           

            foreach (var smtpProcessorArg in m_SmptEpProcessorsArgs)
            {
                bool configNameCheck = smtpProcessorArg.SmtpWriterConfigurationName == smtpWriterConfigurationName;
                EpProcessorViewObject viewObject = new EpProcessorViewObject(smtpProcessorArg.EpProcessorName, configNameCheck);
                viewObjects.Add(viewObject);

            }

            return viewObjects;
        }


        /// <summary>
        /// Beyond its check, this has a side effect: a false result always shows a message box
        /// naming the path.
        /// </summary>
        private bool DirectoryExists(IDirectoryWrapper directoryToCheck)
        {
            if (directoryToCheck.Exists)
            {
                return true;
            }

            m_View.ShowMessageBox(string.Format(@"Unable to locate the {0} directory.", directoryToCheck.FullName), @"Directory not found");
            return false;
        }

        /// <summary>
        /// Reads ServerParentInstallDir under HKLM\SOFTWARE\CYRETIX\Sequoia. A missing key or value
        /// gives an empty string, and callers treat that the same as an empty value.
        /// </summary>
        private static string GetServerParantDirectoryLocationFromRegistry()
        {
            var key = RegistryWrapper.LocalMachine.OpenSubKey(KeyName)?.GetValue(KeyValueName, null);
            if (key == null)
            {
                return string.Empty;
            }
            return (string)key;
        }

        #endregion
        

        /// <summary>
        /// Describes one SMTP writer found during the scan: the processor that owns it, its current
        /// configurationName and the file it lives in.
        /// </summary>
        private class SmtpProcessorArgs
        {
            public string SmtpWriterConfigurationName { get; set; }
            public string EpProcessorName { get; set; }
            public XDocument CdataDocument { get; set; }
            public string NameOfFileContainingSmtpWriter { get; set; }
        }
    }
}
