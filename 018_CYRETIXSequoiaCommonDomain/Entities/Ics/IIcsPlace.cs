/*
 * A place given as free-text location, UN/LOCODE and country.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Events;

    public interface IIcsPlace : ISequoiaEntity
    {
        string Location { get; set; }

        string UnLocode { get; set; }

        string Country { get; set; }
    }
}
