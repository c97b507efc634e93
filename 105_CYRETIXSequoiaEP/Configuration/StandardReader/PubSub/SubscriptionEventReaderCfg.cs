/*
 * Custom reader configuration for a single event name, read from an eventName child element of a
 * subscriptionEventConfiguration root.
 */
using CYRETIX.Sequoia.EP.Common.Interface.Configuration;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.PubSub;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.EP.Common.Configuration.StandardReader.PubSub
{
    [XmlRoot("subscriptionEventConfiguration")]
    public class SubscriptionEventReaderCfg : ISubscriptionEventReaderCfg, IInputReaderCustomCfg
    {
        [XmlIgnore]
        public string Identifier { get { return "reader:\\\\subscriptionEvent"; } }

        /// <summary>
        /// Stays null when the eventName element is absent.
        /// </summary>
        [XmlElement("eventName")]
        public string EventName { get; set; }

    }
}
