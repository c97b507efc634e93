/*
 * Wraps a single UN number so an item can list several.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Events;

    public interface IIcsDangerousGoods : ISequoiaEntity
    {
        string UnNumber { get; set; }
    }
}
