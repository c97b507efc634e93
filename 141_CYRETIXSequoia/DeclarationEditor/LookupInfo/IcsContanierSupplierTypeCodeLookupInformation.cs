/*
 * Lookup description for container supplier type codes, supplying a title, help text, Code and
 * Description filter columns, a grid builder from GridBuilderNames, a 340 by 470 size and a query
 * template set once in the constructor.
 */
using System;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Ics.Constants;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.LookupInfo
{
    public class IcsContainerSupplierTypeCodeLookupInformation : ILookupInformation
    {
        public string Title => "Supplier Type Code";
        public string Description => "Search for a suppler type code by code or description";
        public ISequoiaQuery SequoiaQuery { get; }
        public string[] FilterColumns => new[] { "Code", "Description"};
        public string GridBuilderName => GridBuilderNames.IcsContainerSupplierTypeCodeGridBuilderName;
        public int LookupWidth => 340;
        public int LookupHeight => 470;
        public string CustomLookupPresenterName => string.Empty;
        public string LookupInformationIdentifier => String.Empty;

        public IcsContainerSupplierTypeCodeLookupInformation()
        {
            // Filling {0} with 'S' gives [Code] Like '%S%' OR [Description] Like '%S%', so any row
            // containing that text in either column matches.
            SequoiaQuery = new SequoiaQuery("[Code] Like '%{0}%' OR [Description] Like '%{0}%'");
        }
    }
}
