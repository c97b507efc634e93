/*
 * Describes the preference code lookup as an ILookupInformation. Every getter returns a fixed
 * value: the title, help text, dialog size, literal grid builder URI, Code and Description as
 * filter columns, and empty strings for the presenter and identifier. The constructor builds the
 * only stored value, a substring search query, and nothing reassigns it afterwards.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Core.Lookup.LookupInfo
{
    public class PreferenceLookupInformation : ILookupInformation
    {
        public string Title
        {
            get
            {
                return "Preference Code";
            }
        }

        public string Description
        {
            get
            {
                return "Search for a Preference by Code or Description";
            }
        }

        public ISequoiaQuery SequoiaQuery { get; private set; }

        public string[] FilterColumns
        {
            get
            {
                // The array is created again on each read, so callers can change their copy
                // without affecting later reads.
                string[] columns = { "Code", "Description" };
                return columns;
            }
        }

        public string GridBuilderName
        {
            get
            {
                return "grid://cdsPreferenceLookupGridBuilder";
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

        public PreferenceLookupInformation()
        {
            // {0} is repeated in both patterns with % on each side, so a value of 10 matches codes
            // such as 100 or 310 and any description containing 10.
            SequoiaQuery = new SequoiaQuery("[Code] Like '%{0}%' OR [Description] Like '%{0}%'");
        }
    }
}
