/*
 * Entity contract for an additional information result holding a code, an item number and a
 * description.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsMessageNotificationAdditionalInformationResult : ISequoiaEntity, IUniqueIdentifier
    {
        string Code { get; set; }
        int Item { get; set; }
        string Description { get; set; }
        /// <summary>
        /// Result refers to the same type, so results form a chain; the type sets no end or depth,
        /// and code that walks it needs its own stop condition.
        /// </summary>
        ICdsMessageNotificationAdditionalInformationResult Result { get; set; }
    }
}
