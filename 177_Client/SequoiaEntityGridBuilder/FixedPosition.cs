/*
 * Says which side a grid column is pinned to: left, right or neither.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    public enum FixedPosition
    {
        Left,
        Right,
        None
    }
}
