/*
 * Configures a code lookup for external job reference types. Input is limited to one to five
 * capital letters or digits, which agrees with MaxLength 5, and typed text is matched against the
 * Code column of IExternalJobReferenceTypeLookup entities.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Client.Job.Properties;
using DevExpress.XtraEditors.Mask;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository;

namespace CYRETIX.Sequoia.Client.Job.GridBuilders.Repository
{
    public class ExternalJobReferenceTypeRepositoryHandler : RepositoryHandlerBase
    {
        public ExternalJobReferenceTypeRepositoryHandler()
        {
            HandleQuestionMark = true;
            AutoTab = true;
            MaxLength = 5;
            MatchColumn = "Code";
            ForceMatchOnUpper = true;
            MaskType = MaskType.RegEx;
            EditMask = "^[A-Z0-9]{1,5}$";
            ShowPlaceHolders = false;
            UseMaskAsDisplayFormat = true;
            EntityType = typeof(IExternalJobReferenceTypeLookup);
            // The search text goes into the {0} placeholder for a substring match; with AB the
            // query reads ([Code] Like '%AB%').
            Query = "([Code] Like '%{0}%')";
            FilterColumns = new[] { "Code" };
            Title = Resources.ExternalJobReferenceLookupTitle;
            Description = Resources.ExternalJobReferenceLookupDescription;
        }
    }
}
