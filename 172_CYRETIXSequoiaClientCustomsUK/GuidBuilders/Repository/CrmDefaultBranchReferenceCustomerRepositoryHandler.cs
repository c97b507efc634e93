/*
 * Sets up a lookup editor for customer accounts identified by short code: 1 to 20 upper-case
 * letters, digits or underscores. Matching is on ShortCode with upper-casing, searching uses a
 * contains-style query on ShortCode, and results are shown through the named account short-code
 * grid builder.
 */
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository
{
    public class CrmDefaultBranchReferenceCustomerRepositoryHandler : RepositoryHandlerBase
    {
        public CrmDefaultBranchReferenceCustomerRepositoryHandler()
        {
            HandleQuestionMark = true;
            AutoTab = true;
            MaxLength = 20;
            MatchColumn = "ShortCode";
            ForceMatchOnUpper = true;
            MaskType = MaskType.RegEx;
            EditMask = "^[A-Z0-9_]{1,20}$";
            ShowPlaceHolders = false;
            UseMaskAsDisplayFormat = true;
            EntityType = typeof(IAccountLookup);
            GridBuilderName = Resources.AccountShortCodeLookupGridBuilderName;
            // {0} is the placeholder for the search text inside the LIKE pattern, and the
            // surrounding % signs make it a contains match.
            Query = "([ShortCode] Like '%{0}%')";
            FilterColumns = new[] { "Code" };
            Title = Resources.AccountShortCodeLookupCaption_;
            Description = Resources.AccountShortCodeLookupDescription;
        }
    }
}
