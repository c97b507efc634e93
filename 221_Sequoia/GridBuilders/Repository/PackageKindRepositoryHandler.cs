/*
 * Sets up the grid lookup of package kinds: input is held to exactly two upper-case letters or
 * digits. The search matches code or description and leaves out one record by its Id.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Client.Job.GridBuilders.Repository
{
    public class PackageKindRepositoryHandler : RepositoryHandlerBase
    {
        public PackageKindRepositoryHandler()
        {
            HandleQuestionMark = true;
            MaxLength = 2;
            AutoTab = true;
            MatchColumn = "Code";
            MaskType = MaskType.RegEx;
            EditMask = "^[A-Z0-9]{2}$";
            ShowPlaceHolders = false;
            UseMaskAsDisplayFormat = true;
            EntityType = typeof(IPackageKindLookup);
            // {0} is the search text, matched anywhere in Code or Description.
            Query = "(([Code] Like '%{0}%' OR [Description] Like '%{0}%') AND [Id] <> '1A87174B-99BE-4B03-B5AB-9E1EC435FD78')";
            FilterColumns = new[] { "Code", "Description" };
            Title = "Package Kind";
            Description = "Search for a Package Kind by Code or Description";
        }
    }
}
