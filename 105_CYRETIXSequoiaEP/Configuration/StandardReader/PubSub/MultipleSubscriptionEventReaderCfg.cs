/*
 * Custom reader configuration listing several event names, read as eventName items inside an
 * eventNames element of a multipleSubscriptionEventConfiguration root.
 */
using CYRETIX.Sequoia.EP.Common.Interface.Configuration;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.PubSub;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.EP.Common.Configuration.StandardReader.PubSub
{
    [XmlRoot("multipleSubscriptionEventConfiguration")]
    public class MultipleSubscriptionEventReaderCfg : IMultipleSubscriptionEventReaderCfg, IInputReaderCustomCfg
    {
        [XmlIgnore]
        public string Identifier { get { return "reader:\\\\multipleSubscriptionEvent"; } }

        /// <summary>
        /// Each eventName element becomes one string entry; duplicates are kept as separate
        /// entries.
        /// </summary>
        [XmlArray("eventNames")]
        [XmlArrayItem("eventName")]
        public List<string> EventNames { get; set; }

        /// <summary>
        /// The list starts empty, so a configuration without eventNames yields no names rather than
        /// null.
        /// </summary>
        public MultipleSubscriptionEventReaderCfg()
        {
            EventNames = new List<string>();
        }

    }
}
