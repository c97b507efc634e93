/*
 * Provides a port lookup as an ILookupInformation, searching and filtering on Code and Name. It
 * shares its title and help text with the UnLocode lookup but names a different grid builder and
 * returns an empty identifier. The query is assigned once in the constructor, and every other
 * member is a constant.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Core.Lookup.LookupInfo
{
    public class UnLocationLookupInformation : ILookupInformation
    {
        public string Title
        {
            get
            {
                return "Port";
            }
        }

        public string Description
        {
            get
            {
                return "Search for a Port by code or name";
            }
        }

        public ISequoiaQuery SequoiaQuery { get; private set; }

        public string[] FilterColumns
        {
            get
            {
                string[] columns = { "Code", "Name" };
                return columns;
            }
        }

        public string GridBuilderName
        {
            get
            {
                // This grid builder URI differs from the one used by the UnLocode lookup, even
                // though both lookups show the title Port.
                return "grid://cdsIataPortCodeUnLocationLookupGridBuilder";
            }
        }

        public int LookupWidth
        {
            get
            {
                return 292;
            }
        }

        public int LookupHeight
        {
            get
            {
                return 470;
            }
        }

        public string CustomLookupPresenterName
        {
            get
            {
                return string.Empty;
            }
        }

        public string LookupInformationIdentifier
        {
            get
            {
                return string.Empty;
            }
        }

        public UnLocationLookupInformation()
        {
            // {0} appears in both patterns, so a search value matches as a substring of Code or of
            // Name. The filter has no outer parentheses.
            SequoiaQuery = new SequoiaQuery("[Code] Like '%{0}%' OR [Name] Like '%{0}%'");
        }
    }
}
