/*
 * Lookup description for package kinds: it supplies a title, help text, Code and Description
 * filter columns, a grid builder from GridBuilderNames, a 292 by 470 size and a query template
 * built once.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Ics.Constants;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.LookupInfo
{
    public class IcsPackageLookupInformation : ILookupInformation
    {
        public string Title => "Package Kind";
        public string Description => "Search for a package kind by code or description";
        public ISequoiaQuery SequoiaQuery { get; }
        public string[] FilterColumns => new[] { "Code", "Description"};
        public string GridBuilderName => GridBuilderNames.IcsPackageLookupGridBuilderName;
        public int LookupWidth => 292;
        public int LookupHeight => 470;
        public string CustomLookupPresenterName => string.Empty;
        public string LookupInformationIdentifier => string.Empty;

        public IcsPackageLookupInformation()
        {
            // One parenthesised OR over Code and Description; a search text of 'BX' becomes
            // ([Code] Like '%BX%' or [Description] Like '%BX%').
            SequoiaQuery = new SequoiaQuery("([Code] Like '%{0}%' or [Description] Like '%{0}%')");
        }
    }
}
