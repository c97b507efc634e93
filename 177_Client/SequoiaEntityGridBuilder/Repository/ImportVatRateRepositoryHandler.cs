/*
 * Sets the inherited lookup settings for the VAT rate column of import pro forma entries: one
 * uppercase letter or digit matched on Code, searching IVatRateLookup entities flagged for import.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository
{
    /// <summary>
    /// Repository handler for import pro forma entries VAT rates
    /// </summary>
    public class ImportVatRateRepositoryHandler : RepositoryHandlerBase
    {
        /// <summary>
        /// Default constructor of the ImportVatRateRepositoryHandler class.
        /// </summary>
        public ImportVatRateRepositoryHandler()
        {
            HandleQuestionMark = true;
            AutoTab = true;
            MaxLength = 1;
            MatchColumn = "Code";
            ForceMatchOnUpper = true;
            MaskType = MaskType.RegEx;
            // Exactly one character from A-Z or 0-9, so "S" or "0" matches but "s" does not; this
            // agrees with MaxLength 1.
            EditMask = "^[A-Z0-9]{1}$";
            ShowPlaceHolders = false;         
            UseMaskAsDisplayFormat = true;

            EntityType = typeof(IVatRateLookup);
            // The parenthesised or keeps the IsImport condition applied to both Code and
            // Description matches, so a description hit on a non-import rate is still excluded.
            Query = "(([Code] Like '%{0}%' or [Description] Like '%{0}%') and IsImport = true)";
            FilterColumns = new[] { "Code", "Description" };
            Title = Properties.Resources.VatRateLookupTitle;
            Description = Properties.Resources.VatRateLookupDescription;
        }
    }
}
