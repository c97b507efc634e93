/*
 * Configuration collection of publication subscription entries, each keyed by its EventName, with
 * an index setter that replaces the entry at a given position.
 */
using System.Configuration;

namespace CYRETIX.Sequoia.Api.Publication
{
    public class PublicationSubscriptions : ConfigurationElementCollection
    {
        public PublicationSubscriptionsConfiguration this[int index]
        {
            get { return (PublicationSubscriptionsConfiguration)BaseGet(index); }
            // The setter removes any entry at the index and then adds the new one at the same
            // index; an empty slot is simply filled.
            set
            {
                if (BaseGet(index) != null)
                {
                    BaseRemoveAt(index);
                }

                BaseAdd(index, value);
            }
        }

        protected override ConfigurationElement CreateNewElement() { return new PublicationSubscriptionsConfiguration(); }

        protected override object GetElementKey(ConfigurationElement element) { return ((PublicationSubscriptionsConfiguration)element).EventName; }

        public void Add(PublicationSubscriptionsConfiguration publicationSubscriptionsConfiguration) { BaseAdd(publicationSubscriptionsConfiguration); }
    }
}
