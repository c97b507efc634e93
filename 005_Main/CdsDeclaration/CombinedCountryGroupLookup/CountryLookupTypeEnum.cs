/*
 * Two-valued enum choosing whether a lookup searches single countries or country groups.
 */
namespace CYRETIX.Sequoia.Client.Interface.CdsDeclaration.CombinedCountryGroupLookup
{
    internal enum CountryLookupTypeEnum
    {
        CountryLookup,
        CountryGroupLookup,
    }
}
