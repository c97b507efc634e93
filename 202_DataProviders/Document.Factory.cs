// Written for 202: the creation of a document that SadHeader.AddNewDocument and Item.AddNewDocument call, linked to its
// header or item the way the header and item documents (SadHeaderDocument, ItemDocument) hold it.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    public sealed partial class Document
    {
        /// <summary>A new document linked to a SAD header.</summary>
        internal static Document Create(SadHeader sadHeader)
        {
            var document = Create<Document>(sadHeader.PersistenceManager);
            var link = Create<SadHeaderDocument>(sadHeader.PersistenceManager);
            link.SadHeaderID = sadHeader.SadHeaderID;
            link.DocumentID = document.DocumentID;
            return document;
        }

        /// <summary>A new document linked to a declaration item.</summary>
        internal static Document Create(Item item)
        {
            var document = Create<Document>(item.PersistenceManager);
            var link = Create<ItemDocument>(item.PersistenceManager);
            link.ItemID = item.ItemID;
            link.DocumentID = document.DocumentID;
            return document;
        }
    }
}
