/*
 * Reads trigger settings from a Triggers.xml file in the executing assembly's directory the first
 * time Triggers is read. It reaches the file through a file-system wrapper and keeps the parsed
 * list for later reads. A missing file is logged and raised as FileNotFoundException.
 */
namespace CYRETIX.Sequoia.ReferenceDataDeploy.Import
{
    using System.Linq;
    using System.Xml.Linq;

    public class TriggerListReader
    {
        private System.Collections.Generic.List<Trigger> m_Triggers;

        private CYRETIX.Common.FileSystem.IFileSystemFactory m_FileSystemFactory;

        private static readonly CYRETIX.Common.Logging.ILoggingService m_Logger =
            new CYRETIX.Common.Logging.LoggerFactory().GetLoggingService(
                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public System.Collections.Generic.List<Trigger> Triggers
        {
            get
            {
                // Null means not yet loaded; a failed load leaves it null, so the next read tries
                // again.
                if (null == this.m_Triggers)
                {
                    this.ReadTriggersSettings();
                }

                return this.m_Triggers;
            }
        }

        public TriggerListReader()
        {
            this.m_FileSystemFactory = new CYRETIX.Common.FileSystem.FileSystemFactory();
        }

        private void ReadTriggersSettings()
        {
            var executingAssemblyLocation = new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            var settingsFile = new System.IO.FileInfo(System.IO.Path.Combine(executingAssemblyLocation.Directory.FullName, "Triggers.xml"))
;
            var settingsFileWrapper =
                this.m_FileSystemFactory.GetFileWrapper(settingsFile.FullName);

            if (!settingsFileWrapper.Exists)
            {
                m_Logger.ErrorFormat("Could not find triggers file: [{0}]", settingsFile);
                throw new System.IO.FileNotFoundException(
                    "Could not find the specified triggers file", settingsFile.FullName);
            }

             this.Load(settingsFileWrapper);
        }

        private void Load(CYRETIX.Common.FileSystem.IFileWrapper xmlFile)
        {
            // Each trigger element under any triggers element becomes one Trigger; a missing name
            // or disbaleDuringImport attribute throws NullReferenceException, and bool.Parse
            // accepts only true or false in any case.
            var document = System.Xml.Linq.XDocument.Parse(xmlFile.ReadAllText());
            this.m_Triggers =
                document.Descendants("triggers").Descendants("trigger").Select(
                    trigger =>
                    new Trigger
                        {
                            Name = trigger.Attribute("name").Value,
                            DisableDuringImport = bool.Parse(trigger.Attribute("disbaleDuringImport").Value)
                        }).ToList();
        }
    }
}
