/*
 * Validates an XML string against an XSD and returns the validation messages instead of throwing
 * for schema problems. It loads the named XSD's text from embedded resources, then recursively
 * loads each XSD named by its import elements. Every schema is keyed by its targetNamespace, so
 * each namespace is loaded once and import cycles stop. All of them go into one XmlSchemaSet,
 * which a validating reader uses as it reads the whole document. Resource names are tried first
 * directly under the Schemas namespace, then under each subfolder name found in the Schemas
 * directory on disk.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.IO;
using System.Reflection;

using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Api.Non_Generated.Services
{
    internal class XmlDocumentValidator : Api.Services.IXmlDocumentValidator
    {
        private readonly IFileSystemFactory m_FileSystemFactory;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

    	public XmlDocumentValidator(IFileSystemFactory fileSystemFactory)
    	{
            m_FileSystemFactory = fileSystemFactory;
    	}
        
        /// <summary>
        /// Returns errors and warnings together; an empty list means the document is valid.
        /// Malformed XML or a missing schema throws, and the exception is logged and rethrown.
        /// </summary>
        public List<string> ValidateXml(string xml, string xsdFileName)
        {
            try
            {
                List<string> xsdValidationErrors = new List<string>();
                var settings = new XmlReaderSettings();

                settings.ValidationType = ValidationType.Schema;
                // Schemas inline in the document are also applied, alongside the loaded ones.
                settings.ValidationFlags |= XmlSchemaValidationFlags.ProcessInlineSchema;
                settings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;

                // Because a handler is attached, validation problems are collected here instead of
                // being thrown as exceptions.
                settings.ValidationEventHandler += (o, e) =>
                                                       {
                                                           xsdValidationErrors.Add(e.Message);
                                                       };
                settings.Schemas = GetXmlSchemas(xsdFileName);
                // Validation happens only as nodes are read, so the empty loop reads to the end
                // purely to drive it.
                var reader = XmlReader.Create(new StringReader(xml), settings);
                while (reader.Read()) ;

                return xsdValidationErrors;
            }
            catch (Exception exception)
            {
                Logger.Error(_ => _.Message("Error while validating xml against schema:[{0}]", xsdFileName).Exception(exception));
                throw;
            }
        }

        private XmlSchemaSet GetXmlSchemas(string xsdFileName)
        {
            XmlSchemaSet schemas = new XmlSchemaSet();

            foreach (var xsdFile in GetAllXsdFiles(xsdFileName))
            {
                // The target namespace becomes the schema's namespace within the set.
                schemas.Add(xsdFile.Key, XmlReader.Create(new StringReader(xsdFile.Value)));
            }

            return schemas;
        }

        private Dictionary<String, String> GetAllXsdFiles(string xsdFileName)
        {
            string xsdParent = GetXsdFromEmbeddedResource(xsdFileName);
            Dictionary<String, String> xsdFiles = new Dictionary<string, string>();
            GetChildXsdFiles(xsdParent, xsdFiles);
            return xsdFiles;
        }

        private void GetChildXsdFiles(string xsdParent, Dictionary<string, string> xsdFiles)
        {
            // The root element is matched on local name only, so any prefix or namespace is
            // accepted. First throws if there is no schema root, and a missing targetNamespace
            // attribute makes the next line throw.
            XElement xRoot = XDocument.Parse(xsdParent).Elements().Where(schemaElement => schemaElement.Name.LocalName == "schema").First();
            string schemaNamespace = xRoot.Attribute("targetNamespace").Value;

            if (xsdFiles.ContainsKey(schemaNamespace))
            {
                // A namespace seen before ends this branch, so A importing B importing A
                // terminates. A second file with the same target namespace is ignored.
                return;
            }

            // The entry is added before the imports are visited, which is what lets cycles end at
            // the check above.
            xsdFiles.Add(schemaNamespace, xsdParent);
            // Only import elements are followed, and each must have a schemaLocation that names a
            // resource file.
            foreach (string schemaLocation in xRoot.Elements().Where(importElement => importElement.Name.LocalName == "import").Select(importElement => importElement.Attribute("schemaLocation").Value))
            {
                string currentXsdFile = GetXsdFromEmbeddedResource(schemaLocation);
                GetChildXsdFiles(currentXsdFile, xsdFiles);
            }
        }

        private string GetXsdFromEmbeddedResource(string xsdFileName)
        {
            // For example, "Order.xsd" is looked up as "CYRETIX.Sequoia.Api.Schemas.Order.xsd",
            // ignoring case.
            string xsdResourcePath = GetEmbeddedResourceName("CYRETIX.Sequoia.Api.Schemas." + xsdFileName);
            if (!String.IsNullOrEmpty(xsdResourcePath))
            {
                return GetXsdParentDocument(xsdResourcePath);
            }

            var currentDirectory = m_FileSystemFactory.GetDirectoryWrapper(AppDomain.CurrentDomain.BaseDirectory);
            Logger.Debug(_ => _.Message("Current directory is {0}", currentDirectory.FullName));
            var schemasDirectory = m_FileSystemFactory.GetDirectoryWrapper(PathWrapper.Combine(currentDirectory.FullName, "Schemas"));
            Logger.Debug(_ => _.Message("Schema directory is {0}", schemasDirectory.FullName));

            // Subfolders only supply names. A folder "V2" tries
            // "CYRETIX.Sequoia.Api.Schemas.V2.Order.xsd", the text still comes from the assembly,
            // and the first match wins.
            foreach (var subDir in schemasDirectory.GetDirectories("*", SearchOption.TopDirectoryOnly))
            {
                
                xsdResourcePath = GetEmbeddedResourceName(string.Format("CYRETIX.Sequoia.Api.Schemas.{0}.{1}", subDir.Name, xsdFileName));
                if (!String.IsNullOrEmpty(xsdResourcePath))
                {
                    break;
                }
            }
            return GetXsdParentDocument(xsdResourcePath);
        }

        private static string GetXsdParentDocument(string xsdResourcePath)
        {
            string xsdParent;
            using (StreamReader reader = new StreamReader(Assembly.GetCallingAssembly().GetManifestResourceStream(xsdResourcePath)))
            {
                xsdParent = reader.ReadToEnd();
            }
            return xsdParent;
        }

        private static string GetEmbeddedResourceName(string resourcenameToFind)
        {
            string resourced = string.Empty;
            var resources = Assembly.GetExecutingAssembly().GetManifestResourceNames();

            // Names are compared ignoring case; the first match is returned, or an empty string
            // when none matches.
            foreach (string resource in resources.Where(name => resourcenameToFind.Equals(name, StringComparison.InvariantCultureIgnoreCase)))
            {
                resourced = resource;
                break;
            }

            return resourced;
        }
    }
}
