/*
 * Internal lookup description for supply chain actor roles: it supplies the dialog title and help
 * text, Code and Description filter columns, a grid builder name from GridBuilderNames, a 292 by
 * 470 size, and a query template created once per instance.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Ics.Constants;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.LookupInfo
{
    internal class IcsAdditionalSupplyChainActorsRoleLookupInformation : ILookupInformation
    {
        public string Title => "Supply Chain Actor";
        public string Description => "Search for an actor by role or description";
        public ISequoiaQuery SequoiaQuery { get; }
        public string[] FilterColumns => new[] { "Code", "Description"};
        public string GridBuilderName => GridBuilderNames.IcsAdditionalSupplyChainActorsRoleLookupGridBuilderName;
        public int LookupWidth => 292;
        public int LookupHeight => 470;        
        public string CustomLookupPresenterName => string.Empty;
        public string LookupInformationIdentifier => string.Empty;

        public IcsAdditionalSupplyChainActorsRoleLookupInformation()
        {
            // Both {0} slots take the same text, so filling it with 'CN' matches rows whose Code
            // or Description contains CN, grouped inside one pair of parentheses.
            SequoiaQuery = new SequoiaQuery("([Code] Like '%{0}%' or [Description] Like '%{0}%')");
        }
    }
}
