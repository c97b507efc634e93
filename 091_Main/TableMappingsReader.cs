/*
 * Loads table mappings from XML into a dictionary keyed by table name, which the query builder
 * searches case-insensitively for the table being exported. The file overload throws
 * FileNotFoundException for a missing file, otherwise parses it through the stream overload and
 * then disposes the stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.ReferenceDataDeploy
{
    internal class TableMappingsReader
    {
        private static readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public Dictionary<string, TableMapping> Load(string filename)
        {
            if (!new FileWrapper(filename).Exists)
            {
                m_Logger.ErrorFormat("Could not find table mappings file: [{0}]", filename);
                throw new FileNotFoundException("Could not find the specified table mappings file", filename);
            }

            using (var stream = new FileStreamFactory().CreateReadableFileStream(filename))
            {
                return this.Load(stream);
            }
        }

        public Dictionary<string, TableMapping> Load(Stream stream)
        {
            // DTD processing is prohibited. Each table element below tableResultMappings needs a
            // name attribute, and each column needs name and mapsTo, or .Value on the missing
            // attribute throws NullReferenceException.
            var tableMappings = from tableMapping in XDocument.Load(new System.Xml.XmlTextReader(stream) { DtdProcessing = System.Xml.DtdProcessing.Prohibit }).Descendants("tableResultMappings").Descendants("table")
                                select new TableMapping
                                {
                                    TableName = tableMapping.Attribute("name").Value,
                                    Columns = tableMapping.Descendants("column").Select(column => new TableMappingColumn
                                    {
                                        Name = column.Attribute("name").Value,
                                        MapsTo = column.Attribute("mapsTo").Value
                                    }).ToList()
                                };

            var returnValue = new Dictionary<string, TableMapping>();
            // Two table elements with the same name make Add throw ArgumentException.
            tableMappings.ToList().ForEach(result => returnValue.Add(result.TableName, result));
            return returnValue;
        }
    }
}
