/*
 * Sets the inherited lookup settings for a currency column: a three-letter uppercase code matched
 * on Code, with searches over ICurrencyLookup entities by code or name.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository
{
    /// <summary>
    /// Repository Handler for Currencies.
    /// </summary>
    public class CurrencyCodeRepositoryHandler : RepositoryHandlerBase
    {
        /// <summary>
        /// Default constructor of the CurrencyCodeRepositoryHandler class.
        /// </summary>
        public CurrencyCodeRepositoryHandler()
        {
            HandleQuestionMark = true;
            AutoTab = true;
            // Three characters, the same count as the mask's {3}, so "EUR" is complete and
            // accepted while "EU" or "eur" does not match the mask.
            MaxLength = 3;
            MatchColumn = "Code";
            ForceMatchOnUpper = true;
            MaskType = MaskType.RegEx;
            EditMask = "^[A-Z]{3}$";
            ShowPlaceHolders = false;
            UseMaskAsDisplayFormat = true;

            EntityType = typeof(ICurrencyLookup);
            // One value replaces both {0} placeholders, so "ur" finds every row whose Code or Name
            // contains "ur" anywhere.
            Query = "([Code] Like '%{0}%' or [Name] Like '%{0}%')";
            FilterColumns = new[] { "Code", "Name" };
            Title = Properties.Resources.CurrencyLookupTitle;
            Description = Properties.Resources.CurrencyLookupDescription;
        }
    }
}
