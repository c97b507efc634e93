/*
 * Loads per-table record matching rules from an Xml file or stream into a dictionary keyed by
 * table name, ignoring case. Each match field that names a natural key is expanded into the
 * flattened column names used for that key. The natural key definitions come in through the
 * constructor and are only read during loading.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.ReferenceDataDeploy.Import
{
    /// <summary>
    /// Reads the record matching rules: &lt;recordMatchingRules&gt;&lt;table name="dbo.Country" standingData="true"&gt;&lt;matchField name="Code" /&gt;...
    /// A match field naming a natural key (naturalKey="...") stands for the natural key columns the export gives that column.
    /// Rules are keyed by table name, whatever its case.
    /// </summary>
    internal class RecordMatchingRulesReader
    {
        private static readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly Dictionary<string, NaturalKey> m_NaturalKeys;

        public RecordMatchingRulesReader(Dictionary<string, NaturalKey> naturalKeys)
        {
            m_NaturalKeys = naturalKeys;
        }

        public IDictionary<string, RecordMatchingRule> Load(string filename)
        {
            // A missing file is logged and reported as FileNotFoundException before any stream is
            // opened.
            if (!new FileWrapper(filename).Exists)
            {
                m_Logger.ErrorFormat("Could not find record matching rules file: [{0}]", filename);
                throw new FileNotFoundException("Could not find the specified record matching rules file", filename);
            }

            using (var stream = new FileStreamFactory().CreateReadableFileStream(filename))
            {
                // Load(Stream) builds the whole dictionary before it returns, so the stream can be
                // disposed right afterwards.
                return Load(stream);
            }
        }

        public IDictionary<string, RecordMatchingRule> Load(Stream stream)
        {
            // DTD processing is prohibited, so a document carrying a DTD fails to load.
            // Descendants finds table elements at any depth under recordMatchingRules.
            var rules = from table in XDocument.Load(new System.Xml.XmlTextReader(stream) { DtdProcessing = System.Xml.DtdProcessing.Prohibit }).Descendants("recordMatchingRules").Descendants("table")
                        select new RecordMatchingRule
                                   {
                                       // A table without a name attribute throws
                                       // NullReferenceException. A missing standingData attribute
                                       // means false; a value that is not an Xml boolean throws
                                       // FormatException.
                                       TableName = table.Attribute("name").Value,
                                       StandingData = (bool?)table.Attribute("standingData") ?? false,
                                       MatchFields = table.Descendants("matchField").SelectMany(GetMatchFields).ToList()
                                   };

            var returnValue = new Dictionary<string, RecordMatchingRule>(StringComparer.OrdinalIgnoreCase);
            // Add throws ArgumentException for a second rule on the same table, even when the two
            // names differ only in case.
            rules.ToList().ForEach(rule => returnValue.Add(rule.TableName, rule));
            return returnValue;
        }

        private IEnumerable<string> GetMatchFields(XElement matchField)
        {
            var name = matchField.Attribute("name").Value;
            var naturalKeyName = (string)matchField.Attribute("naturalKey");
            // A match field without a naturalKey attribute stands for a single column of the same
            // name.
            if (naturalKeyName == null)
            {
                return new[] { name };
            }

            NaturalKey naturalKey;
            if (!m_NaturalKeys.TryGetValue(naturalKeyName, out naturalKey))
            {
                // An unknown natural key stops the whole load.
                throw new ArgumentException(string.Format("Match field:[{0}] names an unknown natural key:[{1}]", name, naturalKeyName));
            }

            // Take name "CountryID" and key table "dbo.Country" with the column "Code": this
            // yields "CountryID_dbo_Country_Code". A key with two columns yields two match fields,
            // in the key's column order.
            return naturalKey.NaturalKeyColumns.Select(column => string.Format("{0}_{1}_{2}", name, naturalKey.TableName.Replace('.', '_'), column));
        }
    }
}
