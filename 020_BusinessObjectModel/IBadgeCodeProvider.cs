/*
 * Sender and recipient badge codes, as read-only strings supplied by the implementer.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public interface IBadgeCodeProvider
    {
        string SenderBadgeCode { get; }
        string RecipientBadgeCode { get; }
    }
}
