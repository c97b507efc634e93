/*
 * Lookup description for document types, supplying a title, help text, Type and Description filter
 * columns, a grid builder from GridBuilderNames, a 292 by 470 size and a query template created
 * once per instance.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Ics.Constants;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.LookupInfo
{
    public class IcsDocumentTypeLookupInformation : ILookupInformation
    {
        public string Title => "Document Type";
        public string Description => "Search for a document by type or description";
        public ISequoiaQuery SequoiaQuery { get; }
        public string[] FilterColumns => new[] { "Type", "Description"};
        public string GridBuilderName => GridBuilderNames.IcsDocumentTypeCommonLookupGridBuilderName;
        public int LookupWidth => 292;
        public int LookupHeight => 470;
        public string CustomLookupPresenterName => string.Empty;
        public string LookupInformationIdentifier => string.Empty;

        public IcsDocumentTypeLookupInformation()
        {
            // The template tests Code and Description inside one parenthesised OR; with {0} as
            // 'N7' it reads ([Code] Like '%N7%' or [Description] Like '%N7%').
            SequoiaQuery = new SequoiaQuery("([Code] Like '%{0}%' or [Description] Like '%{0}%')");
        }
    }
}
