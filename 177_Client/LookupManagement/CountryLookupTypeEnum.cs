/*
 * Tells a lookup of single countries apart from a lookup of country groups.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.LookupManagement
{
    internal enum CountryLookupTypeEnum
    {
        CountryLookup,
        CountryGroupLookup
    }
}
