/*
 * Displays a country as its name followed by its code in brackets, e.g. "France [FR]".
 */
namespace CYRETIX.Sequoia.Tariff.Client.ViewObjects
{
    public class CountryViewObject
    {
        public string CountryCode { get; set; }
        public string CountryName { get; set; }

        public string DisplayName => ToString();

        public override string ToString()
        {
            return string.Format("{0} [{1}]", CountryName, CountryCode);
        }
    }
}
