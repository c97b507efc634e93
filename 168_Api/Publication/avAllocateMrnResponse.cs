/*
 * Configuration entry for one subscription, keyed by its required eventName attribute;
 * PublicationSubscriptions.CreateNewElement builds entries through the parameterless constructor.
 */
using System.Configuration;

namespace CYRETIX.Sequoia.Api.Publication
{
    public class PublicationSubscriptionsConfiguration : ConfigurationSection
    {
        [ConfigurationProperty("eventName", IsRequired = true, IsKey = true)]
        public string EventName { get { return (string)this["eventName"]; } set { this["eventName"] = value; } }

        public PublicationSubscriptionsConfiguration()
        {

        }

        public PublicationSubscriptionsConfiguration(string eventName)
        {
            EventName = eventName;
        }
    }
}
