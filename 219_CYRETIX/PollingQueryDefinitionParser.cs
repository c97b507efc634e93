/*
 * Loads the polling configuration from PetaPocoDataManagerSettings.xml in the executing assembly's
 * folder and keeps it in a static field for later reads. The remaining classes define the XML
 * shape: a configuration root in the PollingQueriesConfiguration namespace, holding a
 * queryDefinitions list followed by a dataManagerSettings element. Each queryDefinition carries
 * table, interval, type, list name and filter text, matching the parameters of
 * QueryPollingManager's constructor.
 */
namespace CYRETIX.Sequoia.DataProviders.ListData.PetaPoco
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Xml.Serialization;

    public static class PollingQueryDefinitionParser
    {
        private static PollingQueryDefinitions m_Definitions;

        public static PollingQueryDefinitions Definitions
        {
            // The file is read on first access; if loading yields null the field stays null, so
            // the next read tries the file again.
            get { return m_Definitions ?? (m_Definitions = GetQueryDefinitions()); }
        }

        private static PollingQueryDefinitions GetQueryDefinitions()
        {
            string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                                       "PetaPocoDataManagerSettings.xml");
            PollingQueryDefinitions queryDefinitions;
            if (File.Exists(path))
            {
                using (StreamReader reader = new StreamReader(path))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(PollingQueryDefinitions));
                    queryDefinitions = serializer.Deserialize(reader) as PollingQueryDefinitions;
                }
            }
            else
            {
                // A missing file gives an empty definition list with DataManagerSettings left
                // null, so callers see no queries instead of an exception.
                queryDefinitions = new PollingQueryDefinitions { QueryDefinitions = new List<PollingQueryDefinition>() };
            }
            return queryDefinitions;
        }
    }

    [Serializable()]
    [XmlType(AnonymousType=true,Namespace = "PollingQueriesConfiguration")]
    [XmlRoot(Namespace="PollingQueriesConfiguration", IsNullable = false,ElementName="configuration")]
    public class PollingQueryDefinitions
    {
        /// <summary>
        /// The Order values fix the element sequence, so queryDefinitions must appear before
        /// dataManagerSettings in the file.
        /// </summary>
        [XmlArray(Order = 0,ElementName="queryDefinitions")]
        [XmlArrayItem(ElementName="queryDefinition")]
        public List<PollingQueryDefinition> QueryDefinitions { get; set; }

        [XmlElement(Order = 1, ElementName="dataManagerSettings")]
        public DataManagerSettings DataManagerSettings { get; set; }
    }

    [Serializable]
    public class PollingQueryDefinition
    {
        [XmlAttribute(AttributeName = "identifier")]
        public string Identifier { get; set; }

        [XmlElement(Order = 0,ElementName="qualifiedTableName")]
        public string QualifiedTableName { get; set; }

        [XmlElement(Order = 1, ElementName="pollIntervalSeconds")]
        public int PollIntervalSeconds { get; set; }

        [XmlElement(Order = 2, ElementName="listItemType")]
        public string ListItemType { get; set; }

        [XmlElement(Order = 3,ElementName="listName")]
        public string ListName { get; set; }

        /// <summary>
        /// QueryPollingManager appends the base and update filters verbatim after its SELECT ...
        /// with (NOLOCK) text, so each must be a complete clause such as a WHERE condition; an
        /// empty one selects the whole table.
        /// </summary>
        [XmlElement(Order = 4, ElementName = "baseQueryFilter")]
        public string BaseQueryFilter { get; set; }
        
        [XmlElement(Order = 5, ElementName="updateQueryFilter")]
        public string UpdateQueryFilter { get; set; }
        
        [XmlElement(Order = 6, ElementName = "expireCacheQueryFilter")]
        public string ExpireCacheQueryFilter { get; set; }
    }

    [Serializable]
    public class DataManagerSettings
    {
        [XmlElement(Order = 0, ElementName="petaPocoPollingPageSize")]
        public int PetaPocoPollingPageSize { get; set; }

        [XmlElement(Order = 1, ElementName = "responsePageSize")]
        public int ResponsePageSize { get; set; }
    }
}
