/*
 * Describes a lookup dialog: its title and description, the query that supplies its records and
 * the columns it filters on. It also gives the grid builder name, width and height, a custom
 * presenter name and an identifier.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.Lookup
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;

    public interface ILookupInformation
    {
        string Title { get; }

        string Description { get; }
        
        ISequoiaQuery SequoiaQuery { get; }

        string[] FilterColumns { get; }

        string GridBuilderName { get; }

        int LookupWidth { get; }

        int LookupHeight { get; }

        string CustomLookupPresenterName { get; }

        string LookupInformationIdentifier { get; }
    }
}
