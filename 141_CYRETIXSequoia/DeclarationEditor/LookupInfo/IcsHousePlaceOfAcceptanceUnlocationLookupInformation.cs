/*
 * Lookup description for a house-level place of acceptance location, giving the title, help text,
 * Code and Name filter columns, a grid builder from GridBuilderNames, a 292 by 470 size, a query
 * template and a named identifier.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Ics.Constants;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.LookupInfo
{
    public class IcsHousePlaceOfAcceptanceUnlocationLookupInformation : ILookupInformation
    {
        public string Title => "Location";
        public string Description => "Search for a location by code or name";
        public ISequoiaQuery SequoiaQuery { get; }
        public string[] FilterColumns => new[] { "Code", "Name"};
        public string GridBuilderName => GridBuilderNames.IcsHousePlaceOfAcceptanceUnlocationLookupGridBuilderName;
        public int LookupWidth => 292;
        public int LookupHeight => 470;
        public string CustomLookupPresenterName => string.Empty;
        /// <summary>
        /// This identifier comes from LookupInformationIdentifiers and is the value that sets this
        /// lookup apart from the others sharing the title Location and the same query.
        /// </summary>
        public string LookupInformationIdentifier => LookupInformationIdentifiers.IcsHousePlaceOfAcceptanceUnlocationLookupInformationName;

        public IcsHousePlaceOfAcceptanceUnlocationLookupInformation()
        {
            // With {0} filled as 'DE', the template reads [Code] Like '%DE%' OR [Name] Like
            // '%DE%', a substring match on either column.
            SequoiaQuery = new SequoiaQuery("[Code] Like '%{0}%' OR [Name] Like '%{0}%'");
        }
    }
}
