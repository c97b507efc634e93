/*
 * Declares a listed volume file with a description, a category and an integer sort order.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff
{
    public interface IVolumeListEntry : ISequoiaEntity
    {
        string FileName { get; set;  }

        string Description { get; set; }

        int SortOrder { get; set; }

        string Category { get; set; }
    }
}
