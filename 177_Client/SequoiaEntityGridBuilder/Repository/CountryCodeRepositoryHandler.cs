/*
 * Sets the inherited lookup settings for a country code column: input is a two-letter uppercase
 * code matched on IsoCode, and searches run over ICountryLookup entities by ISO code, chief code
 * or country name.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository
{
    /// <summary>
    /// Repository Handler for CountryCodes.
    /// </summary>
    public class CountryCodeRepositoryHandler : RepositoryHandlerBase
    {
        /// <summary>
        /// Default constructor of the CountryCodeRepositoryHandler class.
        /// </summary>
        public CountryCodeRepositoryHandler()
        {
            HandleQuestionMark = true;
            AutoTab = true;
            // MaxLength 2 agrees with the two-letter mask below, so a value such as "GB" fills the
            // field exactly, while "G" or "g1" does not satisfy the mask.
            MaxLength = 2;
            MatchColumn = "IsoCode";
            ForceMatchOnUpper = true;
            MaskType = MaskType.RegEx;
            EditMask = "^[A-Z]{2}$";
            ShowPlaceHolders = false;
            UseMaskAsDisplayFormat = true;

            EntityType = typeof(ICountryLookup);
            // The {0} placeholder appears three times, so one format value fills every Like
            // pattern; with '%' on both sides, "an" matches a row if any of the three columns
            // contains it anywhere.
            Query = "([IsoCode] Like '%{0}%' or [ChiefCode] Like '%{0}%' or [CountryName] Like '%{0}%')";
            FilterColumns = new[] { "IsoCode", "ChiefCode", "CountryName" };
            Title = Properties.Resources.CountryLookupTitle;
            Description = Properties.Resources.CountryLookupDescription;
        }    
    }
}
