/*
 * Sets the inherited lookup settings for an import CPC column: a seven-character alphanumeric code
 * matched on Code, searching ICpcCodeLookup entities restricted to import codes.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository
{
    /// <summary>
    /// Repository Handler for Import CPCs
    /// </summary>
    public class ImportCpcRepositoryHandler : RepositoryHandlerBase
    {
        /// <summary>
        /// Default constructor of the ImportCpcRepositoryHandler class.
        /// </summary>
        public ImportCpcRepositoryHandler()
        {
            HandleQuestionMark = true;
            AutoTab = true;
            MaxLength = 7;
            MatchColumn = "Code";
            ForceMatchOnUpper = true;
            MaskType =MaskType.RegEx;
            // The character class admits lower case letters and digits, unlike the uppercase-only
            // masks of the other handlers; exactly seven characters are required, equal to
            // MaxLength.
            EditMask = "^[A-Za-z0-9]{7}$";
            ShowPlaceHolders = false;        
            UseMaskAsDisplayFormat = true;
            
            EntityType = typeof(ICpcCodeLookup);
            // The search text is tested only against Code, and the and-clause drops every row
            // whose IsImport is false; FilterColumns still lists Series as a second column.
            Query = "([Code] Like '%{0}%' and [IsImport] = true)";
            FilterColumns = new[] { "Code", "Series" };
            Title = Properties.Resources.CpcLookupTitle;
            Description = Properties.Resources.CpcLookupDescription;
        }
    }
}
