/*
 * Lookup description for customs offices: it gives a title, help text, the Reference Number and
 * Name filter columns, a grid builder name from GridBuilderNames, a 340 by 470 size, and a query
 * template built once.
 */
using System;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Ics.Constants;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.LookupInfo
{
    public class IcsCustomsOfficeFirstArrivalLookupCodeInformation : ILookupInformation
    {
        public string Title => "Customs Office";
        public string Description => "Search for a customs office by name or reference number.";
        public ISequoiaQuery SequoiaQuery { get; }
        public string[] FilterColumns => new[] { "Reference Number", "Name" };
        public string GridBuilderName => GridBuilderNames.IcsCustomsOfficeFirstEntryGridBuilderName;
        public int LookupWidth => 340;
        public int LookupHeight => 470;
        public string CustomLookupPresenterName => string.Empty;
        public string LookupInformationIdentifier => String.Empty;

        public IcsCustomsOfficeFirstArrivalLookupCodeInformation()
        {
            // The query tests the ReferenceNumber and Name columns; filling {0} with 'GB' gives
            // [ReferenceNumber] Like '%GB%' OR [Name] Like '%GB%'.
            SequoiaQuery = new SequoiaQuery("[ReferenceNumber] Like '%{0}%' OR [Name] Like '%{0}%'");
        }
    }
}
