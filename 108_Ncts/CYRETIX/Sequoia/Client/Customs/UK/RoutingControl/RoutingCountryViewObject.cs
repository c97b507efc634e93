/*
 * Wraps a Country for display: ToString yields its ISO code, or an empty string when no country is
 * wrapped.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.RoutingControl
{
    public class RoutingCountryViewObject
    {
        public Country WrappedCountry { get; private set; }

        public RoutingCountryViewObject(Country wrappedCountry)
        {
            WrappedCountry = wrappedCountry;
        }

        public override string ToString()
        {
            return WrappedCountry != null ? WrappedCountry.IsoCode : string.Empty;
        }
    }
}
