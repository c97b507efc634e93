/*
 * Sets the inherited lookup settings for a tax payment method column: one to three uppercase
 * letters matched on Code, searching ITaxPaymentMethodLookup entities by code or description.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository
{
    /// <summary>
    /// Repository Handler for Tax Payment methods.
    /// </summary>
    public class TaxMethodOfPaymentRepositoryHandler : RepositoryHandlerBase
    {
        /// <summary>
        /// Default constructor of the TaxMethodOfPaymentRepositoryHandler class.
        /// </summary>
        public TaxMethodOfPaymentRepositoryHandler()
        {
            HandleQuestionMark = true;
            AutoTab = true;
            MaxLength = 3;
            MatchColumn = "Code";
            ForceMatchOnUpper = true;
            MaskType = MaskType.RegEx;
            // The {1,3} range lets codes shorter than MaxLength through, so "A", "AB" and "ABC"
            // all match, while "ABCD" exceeds both the pattern and the three-character MaxLength.
            EditMask = "^[A-Z]{1,3}$";
            ShowPlaceHolders = false;
            UseMaskAsDisplayFormat = true;
            
            EntityType = typeof(ITaxPaymentMethodLookup);
            Query = "([Code] Like '%{0}%' or [Description] Like '%{0}%')";
            FilterColumns = new[] { "Code", "Description" };
            // Title and Description are literal English strings here, whereas the other handlers
            // read theirs from Properties.Resources.
            Title = "Method of Payment";
            Description = "Search method of payment by Code or Description.";
        }
    }
}
