/*
 * Sets up the grid lookup editor for package kind codes. Input is limited to exactly two
 * characters from A to Z or 0 to 9, and the lookup runs the package kind query, filterable by code
 * and description.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using CYRETIX.Sequoia.Client.Ncts.Properties;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders.Repository
{
    public class PackageKindRepositoryHandler : RepositoryHandlerBase
    {
        public PackageKindRepositoryHandler()
        {
            var entity = EntityPropertyDescriptors.PackageKind;
            HandleQuestionMark = true;
            // MaxLength 2 matches the mask pattern: for example, PK or A1 fits, while lowercase pk
            // does not match the pattern.
            MaxLength = 2;
            AutoTab = true;
            // A typed value is matched against the Code column of the lookup query.
            MatchColumn = entity.Code.Name;
            MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            EditMask = @"^[A-Z0-9]{2}$";
            ShowPlaceHolders = false;
            UseMaskAsDisplayFormat = true;
            Title = Resources.PackageKindLookupCaption;
            Description = Resources.PackageKindLookupDescription;
            Query = PackageKindQueries.PackageKindLookupQuery();
            FilterColumns = new string[]
                                {
                                    entity.Code.Name,
                                    entity.Description_.Name
                                };
        }
    }
}
