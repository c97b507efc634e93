/*
 * Sets the inherited lookup settings for an import valuation method column: a single-character
 * code matched on Code, searching IValuationMethodLookup entities that are allowed on import.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository
{
    /// <summary>
    /// Repository Handler for Valuation Methods
    /// </summary>
    public class ImportValuationMethodCodeRepositoryHandler : RepositoryHandlerBase
    {
        /// <summary>
        /// Default constructor of the ImportValuationMethodCodeRepositoryHandler class.
        /// </summary>
        public ImportValuationMethodCodeRepositoryHandler()
        {
            HandleQuestionMark = true;
            AutoTab = true;
            // No MaskType or EditMask is set in this handler, so the one-character MaxLength is
            // the only limit on input, not a pattern.
            MaxLength = 1;
            MatchColumn = "Code";
            ForceMatchOnUpper = true;
           
            EntityType = typeof(IValuationMethodLookup);
            // The inner parentheses group the two Like tests so AllowedOnImport applies to both;
            // without them, and would bind tighter than or, and a Code match alone could pass
            // regardless of the import flag.
            Query = "(([Code] Like '%{0}%' or [Name] Like '%{0}%') and [AllowedOnImport] = true)";
            FilterColumns = new[] { "Code", "Name" };
            Title = Properties.Resources.ValuationMethodLookupTitle;
            Description = Properties.Resources.ValuationMethodLookupDescription;
        }
    }
}
