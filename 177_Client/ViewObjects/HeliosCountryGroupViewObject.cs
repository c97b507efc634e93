/*
 * Wraps a country group lookup for display, exposing CodeGroup as Code and a combined label. For
 * example, abbreviation "EU" with description "Europe" shows as "EU - Europe".
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Infrastructure.ViewObjects
{
    public class HeliosCountryGroupViewObject
    {
        public readonly IHeliosCountryGroupLookup WrappedEntity;

        public string Code
        {
            get { return WrappedEntity.CodeGroup; }
        }

        public string Description
        {
            get { return string.Format("{0} - {1}", WrappedEntity.Abbreviation, WrappedEntity.Description); }
        }

        public HeliosCountryGroupViewObject(IHeliosCountryGroupLookup heliosCountryGroupLookup)
        {
            WrappedEntity = heliosCountryGroupLookup;
        }
    }
}
