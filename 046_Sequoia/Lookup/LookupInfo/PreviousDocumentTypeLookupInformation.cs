/*
 * Configures the previous document type lookup for ILookupInformation. Unlike most lookups here,
 * it filters and searches on the Type and DocumentName columns instead of Code and Description.
 * The display settings and grid builder URI are constants, and the query is built once in the
 * constructor and kept for the life of the instance.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Core.Lookup.LookupInfo
{
    public class PreviousDocumentTypeLookupInformation : ILookupInformation
    {
        public string Title
        {
            get
            {
                return "Previous Document Type";
            }
        }

        public string Description
        {
            get
            {
                return "Search for a Previous Document by Type or Description";
            }
        }

        public ISequoiaQuery SequoiaQuery { get; private set; }

        public string[] FilterColumns
        {
            get
            {
                // These names match the columns the constructor's query searches, so the filter
                // list and the text search refer to the same fields.
                string[] columns = { "Type", "DocumentName" };
                return columns;
            }
        }

        public string GridBuilderName
        {
            get
            {
                return "grid://previousDocumentTypeLookupGridBuilder";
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

        public PreviousDocumentTypeLookupInformation()
        {
            // One {0} fills both patterns, so a value such as 74 matches any Type or DocumentName
            // that contains 74; one matching column is enough.
            SequoiaQuery = new SequoiaQuery("([Type] Like '%{0}%' or [DocumentName] Like '%{0}%')");
        }
    }
}
