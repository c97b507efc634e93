/*
 * Adapts an NctsItinerary for editing by exposing its country as an untyped Country property. The
 * setter keeps the private RoutingCountryViewObject and the itinerary's Country in step.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.RoutingControl
{
    public class RoutingViewObject
    {
        private RoutingCountryViewObject m_Country;

        public object Country
        {
            get
            {
                return m_Country;
            }
            set
            {
                // Accepts either a Country, which gets wrapped, or a ready
                // RoutingCountryViewObject; any other non-null value leaves both fields unchanged.
                if (value != null)
                {
                    var country = value as Country;
                    if (country != null)
                    {
                        m_Country = new RoutingCountryViewObject(country);
                        WrappedRouting.Country = country;
                    }

                    var routingCountryViewObject = value as RoutingCountryViewObject;
                    if (routingCountryViewObject != null)
                    {
                        m_Country = routingCountryViewObject;
                        WrappedRouting.Country = routingCountryViewObject.WrappedCountry;
                    }
                }
                else
                {
                    // Clearing stores the persistence manager's null Country entity on the
                    // itinerary rather than null.
                    m_Country = null;
                    WrappedRouting.Country = WrappedRouting.PersistenceManager.GetNullEntity<Country>();
                }
            }
        }

        public NctsItinerary WrappedRouting { get; private set; }

        public RoutingViewObject(NctsItinerary itinerary)
        {
            // This must come before the Country assignment, because the Country setter writes to
            // WrappedRouting.
            WrappedRouting = itinerary;
            Country = itinerary.Country;
        }
    }
}
