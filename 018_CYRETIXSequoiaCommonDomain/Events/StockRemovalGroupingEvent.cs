/*
 * Describes a stock header in XML as a reference attribute plus groups. Each group has an owner, a
 * removal date and removals identified by reference and item reference. Every list is created
 * empty by its constructor, so missing groups or removals elements deserialize to empty lists
 * rather than null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    [XmlRoot("stockHeader")]
    [Serializable]
    public class StockRemovalGroupingEvent
    {
        [XmlAttribute("reference")]
        public string Reference { get; set; }

        [XmlArray(ElementName = "groups")]
        [XmlArrayItem(ElementName = "group")]
        public List<StockRemovalGroupingGroup> Groups { get; set; }

        public StockRemovalGroupingEvent()
        {
            Groups = new List<StockRemovalGroupingGroup>();
        }
    }

    [Serializable]
    public class StockRemovalGroupingGroup
    {
        [XmlAttribute("owner")]
        public string Owner { get; set; }

        /// <summary>
        /// XmlSerializer writes and reads this DateTime attribute in the xs:dateTime text format.
        /// </summary>
        [XmlAttribute("removalDate")]
        public DateTime RemovalDate { get; set; }

        [XmlArray(ElementName = "removals")]
        [XmlArrayItem(ElementName = "removal")]
        public List<StockRemovalGroupingRemoval> Removals { get; set; }

        public StockRemovalGroupingGroup()
        {
            Removals = new List<StockRemovalGroupingRemoval>();
        }
    }

    [Serializable]
    public class StockRemovalGroupingRemoval
    {
        [XmlAttribute("reference")]
        public string Reference { get; set; }

        [XmlAttribute("itemReference")]
        public string ItemReference { get; set; }
    }
}
