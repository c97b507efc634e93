/*
 * A badge record that combines role, location and gateway strings with a badge kind from the enum.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.User
{
    public interface IBadge : ISequoiaEntity, IUniqueIdentifier
    {
        string Role { get; set; }
        string Location { get; set; }
        BadgeType BadgeType { get; set; }
        string BadgeGateway { get; set; }
    }
}
