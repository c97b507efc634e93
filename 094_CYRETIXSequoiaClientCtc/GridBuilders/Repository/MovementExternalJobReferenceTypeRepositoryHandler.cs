/*
 * Configures the lookup editor for external job reference type codes. Typing is limited to one to
 * five uppercase letters or digits. A search matches any IExternalJobReferenceTypeLookup whose
 * Code contains the text, so "AB" finds both "AB" and "XABC".
 */
using System;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders.Repository
{
    public class MovementExternalJobReferenceTypeRepositoryHandler : RepositoryHandlerBase
    {
        public MovementExternalJobReferenceTypeRepositoryHandler()
        {
            OverrideBoundLookup = true;
            HandleQuestionMark = true;
            AutoTab = false;
            // MaxLength 5 agrees with the {1,5} limit in EditMask below.
            MaxLength = 5;
            MatchColumn = "Code";
            ForceMatchOnUpper = false;
            MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            EditMask = "^[A-Z0-9]{1,5}$";
            ShowPlaceHolders = false;
            UseMaskAsDisplayFormat = false;
            EntityType = typeof(IExternalJobReferenceTypeLookup);

            // The {0} format slot takes the typed text, and the % wildcards on both sides make
            // this a substring match rather than a prefix match.
            Query = "([Code] Like '%{0}%')";
            FilterColumns = new[] { "Code" };
            Title = "External Reference Type";
            Description = "Search for an external reference type by Code";
        }
    }
}
