/*
 * One contact entry for a party: an identifier and its type.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Events;

    public interface IIcsPartyCommunication : ISequoiaEntity
    {
        string Identifier { get; set; }

        string Type { get; set; }
    }
}
