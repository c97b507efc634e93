/*
 * Lookup description for container size and type codes: the ILookupInformation consumer reads a
 * title, help text, Code and Description filter columns, a grid builder name from
 * GridBuilderNames, a 340 by 470 dialog size and a query template built once.
 */
using System;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Ics.Constants;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.LookupInfo
{
    public class IcsContainerSizeAndTypeIdentificationLookupInformation : ILookupInformation
    {
        public string Title => "Container Size And Type Identification";
        public string Description => "Search for a container size and type by code or description";
        public ISequoiaQuery SequoiaQuery { get; }
        public string[] FilterColumns => new[] { "Code", "Description"};
        public string GridBuilderName => GridBuilderNames.IcsContainerSizeAndTypeIdentificationGridBuilderName;
        public int LookupWidth => 340;
        public int LookupHeight => 470;
        public string CustomLookupPresenterName => string.Empty;
        public string LookupInformationIdentifier => String.Empty;

        public IcsContainerSizeAndTypeIdentificationLookupInformation()
        {
            // The same {0} feeds both tests, so a search text of '22' yields [Code] Like '%22%' OR
            // [Description] Like '%22%', an OR of two substring matches.
            SequoiaQuery = new SequoiaQuery("[Code] Like '%{0}%' OR [Description] Like '%{0}%'");
        }
    }
}
