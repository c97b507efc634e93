/*
 * Declares an empty class with no event names or other members.
 */
namespace CYRETIX.Sequoia.Mpe.Ics.Constants
{
    public class PublisherServiceEventNames
    {
    }
}
