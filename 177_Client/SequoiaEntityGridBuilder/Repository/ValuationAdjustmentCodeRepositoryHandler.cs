/*
 * Configures the base entity text box for valuation adjustment codes. A regex mask allows a single
 * upper-case letter or digit, and MaxLength is 1, so auto-tab fires after one key. '?' opens the
 * shared lookup dialog. The text is upper-cased before an exact match on the Code column of
 * IValuationAdjustmentCodeLookup.
 */
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.Properties;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository
{
    public class ValuationAdjustmentCodeRepositoryHandler : RepositoryHandlerBase
    {
        public ValuationAdjustmentCodeRepositoryHandler()
        {
            HandleQuestionMark = true;
            AutoTab = true;
            // With a length of 1, SequoiaEntityTextBox tabs away as soon as one character is typed
            // with the caret at the end.
            MaxLength = 1;
            MatchColumn = "Code";
            ForceMatchOnUpper = true;
            MaskType = MaskType.RegEx;
            EditMask = @"^[A-Z0-9]{1}$";
            ShowPlaceHolders = false;
            UseMaskAsDisplayFormat = true;
            EntityType = typeof(IValuationAdjustmentCodeLookup);
            Query = "([Code] Like '%{0}%' or [Description] Like '%{0}%')";
            FilterColumns = new[] { "Code", "Description" };
            Title = Resources.ValuationAdjustmentLookupTitle;
            Description = Resources.ValuationAdjustmentLookupDescription;
        }
    }
}
