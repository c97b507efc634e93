/*
 * Configuration section exposing the Events element, whose child entries use the element name add
 * and are read into PublicationSubscriptions.
 */
using System.Configuration;

namespace CYRETIX.Sequoia.Api.Publication
{
    public class PublicationSubscriptionsConfigurationSection : ConfigurationSection
    {
        [ConfigurationProperty("Events", IsDefaultCollection = false)]
        [ConfigurationCollection(typeof(PublicationSubscriptions), AddItemName = "add")]
        public PublicationSubscriptions Events => (PublicationSubscriptions)base["Events"];
    }
}
