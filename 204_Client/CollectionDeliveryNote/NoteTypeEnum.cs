/*
 * Note kinds that a selection can open. Collection is 0, so it is the default value.
 */
namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    public enum NoteTypeEnum
    {
        Collection,
        Delivery,
        Unknown
    }
}
