/*
 * Configures the base entity text box for preference codes. A regex mask allows exactly three
 * digits and MaxLength is 3, with auto-tab once the field is full. '?' opens the shared lookup
 * dialog. Typed text is upper-cased before being matched against the Code column of
 * IPreferenceCodeLookup.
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
    public class PreferenceCodeRepositoryHandler : RepositoryHandlerBase
    {
        public PreferenceCodeRepositoryHandler()
        {
            HandleQuestionMark = true;
            AutoTab = true;
            MaxLength = 3;
            MatchColumn = "Code";
            ForceMatchOnUpper = true;
            MaskType = MaskType.RegEx;
            EditMask = @"^[0-9]{3}$";
            ShowPlaceHolders = false;
            UseMaskAsDisplayFormat = true;
            EntityType = typeof(IPreferenceCodeLookup);
            // Passed to the text box and, wrapped in a SequoiaQuery, to the lookup dialog; its {0}
            // slots appear in both the Code and the Description conditions.
            Query = "([Code] Like '%{0}%' or [Description] Like '%{0}%')";
            FilterColumns = new[] { "Code", "Description" };
            Title = Resources.PreferenceCodeLookupTitle;
            Description = Resources.PreferenceCodeLookupDescription;
        }
    }
}
