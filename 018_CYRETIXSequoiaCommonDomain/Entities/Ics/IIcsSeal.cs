/*
 * Wraps one seal identifier so equipment can list several.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Events;

    public interface IIcsSeal : ISequoiaEntity
    {
        string Identifier { get; set; }
    }
}
