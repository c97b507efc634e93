/*
 * Configures the warehouse premises lookup through ILookupInformation, searching and filtering on
 * Code and Name. It uses the larger dialog size, a literal grid builder URI and the identifier
 * Warehouse. Every getter returns a constant, and the substring query is built once in the
 * constructor and not reassigned.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Core.Lookup.LookupInfo
{
    public class WarehouseLookupInformation : ILookupInformation
    {
        public string Title
        {
            get
            {
                return "Warehouse Premises";
            }
        }

        public string Description
        {
            get
            {
                return "Search for a warehouse premises by identity or name.";
            }
        }

        public ISequoiaQuery SequoiaQuery { get; private set; }

        public string[] FilterColumns
        {
            get
            {
                // A new array is returned on every read, so changes made by a caller are not seen
                // by later reads.
                string[] columns = { "Code", "Name" };
                return columns;
            }
        }

        public string GridBuilderName
        {
            get
            {
                return "grid://WarehouseLookupSequoiaEntityLookupGrid";
            }
        }

        public int LookupWidth
        {
            get
            {
                return 400;
            }
        }

        public int LookupHeight
        {
            get
            {
                return 600;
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
                return "Warehouse";
            }
        }

        public WarehouseLookupInformation()
        {
            // {0} fills both LIKE patterns, so a search value matches when it appears anywhere in
            // Code or in Name. The terms have no outer parentheses.
            SequoiaQuery = new SequoiaQuery("[Code] Like '%{0}%' or [Name] Like '%{0}%'");
        }
    }
}
