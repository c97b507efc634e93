/*
 * Configures the document and certificate code lookup for safety and security through
 * ILookupInformation. The title, help text, size, literal grid builder URI and Code and
 * Description as filter columns are fixed values. The only value set at construction is the
 * substring query, which nothing reassigns afterwards.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Core.Lookup.LookupInfo.SafetyAndSecurity
{
    public class SafetyAndSecurityDocumentCertificatesCodeInformation : ILookupInformation
    {
        public string Title
        {
            get
            {
                return "Document Type";
            }
        }

        public string Description
        {
            get
            {
                return "Search for a Document Type by Code or Description";
            }
        }

        public ISequoiaQuery SequoiaQuery { get; private set; }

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
                return "grid://safetyAndSecurityDocumentCodeLookupGridBuilder";
            }
        }

        public int LookupWidth
        {
            get
            {
                return 300;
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

        public SafetyAndSecurityDocumentCertificatesCodeInformation()
        {
			// The same {0} placeholder is used in both LIKE patterns, so one search value matches
			// as a substring of Code or of Description.
			SequoiaQuery = new SequoiaQuery("[Code] Like '%{0}%' OR [Description] Like '%{0}%'");
        }
    }
}
