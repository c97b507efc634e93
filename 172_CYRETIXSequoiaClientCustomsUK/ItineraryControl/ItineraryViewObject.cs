/*
 * Wraps an Itinerary for the grid and keeps its Country property in step with the itinerary's own
 * country.
 */
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.ItineraryControl
{
    public class ItineraryViewObject
    {
        public Itinerary WrappedItinerary { get; private set; }

        private ItineraryCountryViewObject m_Country;
        /// <summary>
        /// Typed as object so that the grid can assign either a Country entity or an
        /// ItineraryCountryViewObject from the country editor. Null stores the persistence
        /// manager's null Country entity on the itinerary, and any other type is ignored.
        /// </summary>
        public object Country
        {
            get { return m_Country; }
            set
            {
                if (value == null)
                {
                    m_Country = null;
                    WrappedItinerary.Country = ((FensaFen.Persistence.Entity)WrappedItinerary).PersistenceManager.GetNullEntity<Country>();
                    return;
                }
                var country = value as Country;
                if (country != null)
                {
                    m_Country = new ItineraryCountryViewObject(country);
                    WrappedItinerary.Country = country;
                }
                var itineraryCountryViewObject = value as ItineraryCountryViewObject;
                if (itineraryCountryViewObject != null)
                {
                    m_Country = itineraryCountryViewObject;
                    WrappedItinerary.Country = itineraryCountryViewObject.WrappedCountry;
                }
            }
        }

        public ItineraryViewObject(Itinerary itinerary)
        {
            WrappedItinerary = itinerary;
            // Goes through the setter, so the country is wrapped for display, and a null country
            // on the itinerary is replaced by the null entity.
            Country = itinerary.Country;
        }

    }
}
