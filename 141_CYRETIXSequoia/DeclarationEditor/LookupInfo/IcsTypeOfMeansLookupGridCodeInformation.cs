/*
 * Lookup description for transport types, giving a title, help text, Code and Description filter
 * columns, a grid builder from GridBuilderNames, a 340 by 470 size, a query template and a named
 * identifier.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Ics.Constants;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.LookupInfo
{
    public class IcsTypeOfMeansOfTransportLookupGridCodeInformation : ILookupInformation
    {
        public string Title => "Transport Type";
        public string Description => "Search for a transport type by code or description";
        public ISequoiaQuery SequoiaQuery { get; }
        public string[] FilterColumns => new[] { "Code", "Description" };
        public string GridBuilderName => GridBuilderNames.IcsTypeOfMeansOfTransportBuilderName;
        public int LookupWidth => 340;
        public int LookupHeight => 470;
        public string CustomLookupPresenterName => string.Empty;
        /// <summary>
        /// IcsTypeOfMeansOfTransportLookupCodeInformation shares this grid builder, title and
        /// query, so this identifier is the one member that differs between them.
        /// </summary>
        public string LookupInformationIdentifier => LookupInformationIdentifiers.IcsTypeOfMeansOfTransportLookupInformationName;

        public IcsTypeOfMeansOfTransportLookupGridCodeInformation()
        {
            // Filling {0} with '30' gives [Code] Like '%30%' OR [Description] Like '%30%'.
            SequoiaQuery = new SequoiaQuery("[Code] Like '%{0}%' OR [Description] Like '%{0}%'");
        }
    }
}
