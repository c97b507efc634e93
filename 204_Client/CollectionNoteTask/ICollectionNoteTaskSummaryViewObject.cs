/*
 * Summary fields for a collection note task; the collection date is kept as plain text.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Devforce;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionNoteTask
{
    public interface ICollectionNoteTaskSummaryViewObject
    {
        string Name { get; set; }
        string Reference { get; set; }
        string CollectionDate { get; set; }
    }
}
