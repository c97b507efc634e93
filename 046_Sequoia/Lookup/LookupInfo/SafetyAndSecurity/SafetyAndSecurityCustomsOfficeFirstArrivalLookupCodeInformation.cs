/*
 * Supplies the customs office of first arrival lookup for safety and security through
 * ILookupInformation. It takes its grid builder name from GridBuilderNames, uses a slightly wider
 * dialog, and lists three filter columns while its text query searches only two of them. As in the
 * other lookups, all members return constants except the query built in the constructor.
 */
using CYRETIX.Sequoia.Client.Core.Constants;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Core.Lookup.LookupInfo.SafetyAndSecurity
{
    public class SafetyAndSecurityCustomsOfficeFirstArrivalLookupCodeInformation : ILookupInformation
    {
        public string Title
        {
            get
            {
                return "UK Customs Office";
            }
        }

        public string Description
        {
            get
            {
                return "Search for a customs office by code or port name.";
            }
        }

        public ISequoiaQuery SequoiaQuery { get; private set; }

        public string[] FilterColumns
        {
            get
            {
                // Traffic Type contains a space and appears only in this list; the constructor's
                // query does not search it. A new array is created on each read.
                var columns = new[] { "Code", "Port", "Traffic Type" };
                return columns;
            }
        }

        public string GridBuilderName
        {
            get
            {
                return GridBuilderNames.SafetyAndSecurityCustomsOfficeFirstArrivalGridBuilderName;
            }
        }

        public int LookupWidth
        {
            get
            {
                return 340;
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

        public SafetyAndSecurityCustomsOfficeFirstArrivalLookupCodeInformation()
        {
			// {0} fills both patterns, so a search value matches any office whose Code or Port
			// contains it. The terms have no outer parentheses.
			SequoiaQuery = new SequoiaQuery("[Code] Like '%{0}%' OR [Port] Like '%{0}%'");
        }
    }
}
