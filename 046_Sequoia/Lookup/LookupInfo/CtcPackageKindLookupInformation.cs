/*
 * Configures a package kind lookup for the ILookupInformation contract: a fixed title, a help
 * line, a dialog size, a grid builder name from GridBuilderNames, and Code and Description as
 * filter columns. The only value set at run time is SequoiaQuery, which is assigned once in the
 * constructor and cannot be replaced from outside because its setter is private.
 */
using CYRETIX.Sequoia.Client.Core.Constants;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Core.Lookup.LookupInfo
{
    public class CtcPackageKindLookupInformation : ILookupInformation
    {
        public string Title
        {
            get
            {
                return "Package Kind";
            }
        }

        public string Description
        {
            get
            {
                return "Search for a package kind by code or description";
            }
        }

        public ISequoiaQuery SequoiaQuery { get; private set; }

        /// <summary>
        /// Builds a new array on every read, so edits a caller makes to the result do not carry
        /// over to the next call.
        /// </summary>
        public string[] FilterColumns
        {
            get
            {
                string[] columns = { "Code", "Description" };
                return columns;
            }
        }

        public string GridBuilderName
        {
            get
            {
                return GridBuilderNames.CtcPackageKindLookupGridBuilderName;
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

        public CtcPackageKindLookupInformation()
        {
            // Both patterns reuse {0} wrapped in %, so a value of AB matches any row whose Code or
            // Description contains AB anywhere. A match in either column is enough because the
            // terms are joined by OR.
            SequoiaQuery = new SequoiaQuery("[Code] Like '%{0}%' OR [Description] Like '%{0}%'");
        }
    }
}
