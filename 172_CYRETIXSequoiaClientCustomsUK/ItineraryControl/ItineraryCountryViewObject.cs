/*
 * Wraps a Country for display and binding, showing its ChiefCode as text, or an empty string when
 * no country is wrapped.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.ItineraryControl
{
    public class ItineraryCountryViewObject
    {
        public Country WrappedCountry { get; private set; }

        public ItineraryCountryViewObject(Country wrappedCountry)
        {
            WrappedCountry = wrappedCountry;
        }

        public override string ToString()
        {
            return WrappedCountry == null ? string.Empty : WrappedCountry.ChiefCode;
        }
    }
}
