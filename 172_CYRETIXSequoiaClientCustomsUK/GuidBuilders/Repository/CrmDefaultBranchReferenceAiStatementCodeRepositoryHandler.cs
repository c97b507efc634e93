/*
 * Sets up a lookup editor for AI statement codes that are both import and header-level. Codes are
 * matched on Code with upper-casing and a fixed five-character mask. Both the search query and the
 * single-record filter are limited to records flagged IsImport and IsHeaderLevel.
 */
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository
{
    public class CrmDefaultBranchReferenceAiStatementCodeRepositoryHandler : RepositoryHandlerBase
    {
        public CrmDefaultBranchReferenceAiStatementCodeRepositoryHandler()
        {
            HandleQuestionMark = true;
            AutoTab = true;
            MaxLength = 5;
            MatchColumn = "Code";
            ForceMatchOnUpper = true;
            MaskType = MaskType.RegEx;
            EditMask = "^[A-Z0-9]{5}$";
            ShowPlaceHolders = false;
            UseMaskAsDisplayFormat = true;
            EntityType = typeof(IAiStatementCodeLookup);
            // string.Format is called with no arguments, so it only turns the doubled braces into
            // single ones. Query therefore holds the literal placeholder {0}, as in "(([Code] Like
            // '%{0}%' OR ...".
            Query = string.Format("(([Code] Like '%{{0}}%' OR [Name] LIKE '%{{0}}%') AND [IsImport] = true AND [IsHeaderLevel] = true)");
            SingleRecordQueryFilter = "[IsImport] = true AND [IsHeaderLevel] = true";
            FilterColumns = new[] { "Code", "Name" };
            Title = Resources.AiStatementCodeImportItemLookupCaption;
            Description = Resources.BranchReferenceAiStatementCodeLookupDescription;
        }
    }
}
