/*
 * Supplies the supply chain actor role lookup for ILookupInformation. The title, help text, a
 * slightly wider dialog, a literal grid builder URI and Code and Description as filter columns are
 * returned as constants. The one assigned value is a substring query built in the constructor,
 * held behind a private setter so it stays fixed for the instance.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Core.Lookup.LookupInfo
{
    public class SupplyChainActorRoleLookupInformation : ILookupInformation
    {
        public string Title
        {
            get
            {
                return "Supply Chain Actor Role";
            }
        }

        public string Description
        {
            get
            {
                return "Search for a Supply Chain Actor Role by Code or Description";
            }
        }

        public ISequoiaQuery SequoiaQuery { get; private set; }

        public string[] FilterColumns
        {
            get
            {
                // The array is recreated on each read, so a caller can change its copy without
                // affecting later calls.
                string[] columns = { "Code", "Description" };
                return columns;
            }
        }

        public string GridBuilderName
        {
            get
            {
                return "grid://supplyChainActorRoleLookupGridBuilder";
            }
        }

        public int LookupWidth
        {
            get
            {
                return 315;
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

        public SupplyChainActorRoleLookupInformation()
        {
            // {0} fills both patterns, so a value such as CN matches any row whose Code or
            // Description contains CN; the parentheses group the two OR terms.
            SequoiaQuery = new SequoiaQuery("([Code] Like '%{0}%' or [Description] Like '%{0}%')");
        }
    }
}
