/*
 * Loads natural key definitions from XML into a dictionary keyed by each mapping's name, which the
 * query builder indexes with a table mapping's mapsTo value. The file overload checks that the
 * file exists, opens a stream, and disposes it after the stream overload has parsed it.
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
    public class NaturalKeysReader
    {
        private static readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public Dictionary<string, NaturalKey> Load(string filename)
        {
            if (!new FileWrapper(filename).Exists)
            {
                m_Logger.ErrorFormat("Could not find natural keys file: [{0}]", filename);
                throw new FileNotFoundException("Could not find the specified natural keys file", filename);
            }

            using (var stream = new FileStreamFactory().CreateReadableFileStream(filename))
            {
                return Load(stream);
            }
        }

        public Dictionary<string, NaturalKey> Load(Stream stream)
        {
            // DTD processing is prohibited, so a document containing a DTD is rejected; each
            // mapping element needs table, name and keyColumn attributes, and a missing one throws
            // NullReferenceException on .Value.
            var naturalKeys = from naturalKey in XDocument.Load(new System.Xml.XmlTextReader(stream) { DtdProcessing = System.Xml.DtdProcessing.Prohibit }).Descendants("naturalKeys").Descendants("mapping")
                              select new NaturalKey
                              {
                                  TableName = naturalKey.Attribute("table").Value,
                                  Name = naturalKey.Attribute("name").Value,
                                  KeyColumnName = naturalKey.Attribute("keyColumn").Value,
                                  NaturalKeyColumns = naturalKey.Descendants("naturalKeyColumn").Select(keyColumn => keyColumn.Attribute("name").Value).ToList()
                              };

            var returnValue = new Dictionary<string, NaturalKey>();
            // Add throws ArgumentException on a repeated name, and lookups in the returned
            // dictionary are case-sensitive.
            naturalKeys.ToList().ForEach(result => returnValue.Add(result.Name, result));
            return returnValue;
        }
    }
}
