// The resources of CYRETIX.Sequoia.Common.Configuration: the .resx and its icon files are not in the source. The texts
// are written from the names and the callers' format arguments; the button and tree icons are drawn as a glyph.
namespace CYRETIX.Sequoia.Common.Configuration.Properties
{
    using System.Drawing;

    /// <summary>
    /// Serves the configuration pages' texts as fixed string literals and their icons as small
    /// bitmaps drawn at run time. Strings containing {0} or {1} are format patterns: callers pass
    /// them to string.Format with matching arguments, and a pattern with more placeholders than
    /// arguments makes string.Format throw a FormatException.
    /// </summary>
    internal class Resources
    {
        internal static string AddBadgeConfigurationTooltip { get { return "Add a badge"; } }
        internal static string AddDefaultPrinterToBadgeTooltip { get { return "Add a default printer to the badge"; } }
        internal static string AddDefaultPrinterToRoleTooltip { get { return "Add a default printer to the role"; } }
        internal static string AddReportSpecificConfigurationToBadgeTooltip { get { return "Add a report specific printer to the badge"; } }
        internal static string AddReportSpecificConfigurationToRoleTooltip { get { return "Add a report specific printer to the role"; } }
        internal static string AddRoleConfigurationTooltip { get { return "Add a role"; } }
        internal static string AddSpecificReportTooltip { get { return "Add a report specific printer"; } }
        internal static string BadgePageTooltip { get { return "Printers used for the users of a badge"; } }
        internal static string BadgeViewPresenterDisplayName { get { return "Badges"; } }
        internal static string CollapseText { get { return "Collapse"; } }
        internal static string ExpandText { get { return "Expand"; } }
        internal static string PrintServiceConfigurationViewDefaultPrinterNodeName { get { return "Default printer"; } }
        /// <summary>
        /// Takes two arguments: {0} is placed before the parentheses and {1} before the word
        /// copies.
        /// </summary>
        internal static string PrintServiceConfigurationViewPrinterDescription { get { return "{0} ({1} copies)"; } }
        internal static string PrintServiceConfigurationViewReportsNodeName { get { return "Reports"; } }
        internal static string RemoveBadgeConfigurationTooltip { get { return "Remove the badge"; } }
        internal static string RemoveBadgeDefaultPrinterCaption { get { return "Remove badge default printer"; } }
        /// <summary>
        /// {0} is filled with the badge the prompt asks about.
        /// </summary>
        internal static string RemoveBadgeDefaultPrinterPrompt { get { return "Remove the default printer of badge {0}?"; } }
        internal static string RemoveBadgePrinterCaption { get { return "Remove badge"; } }
        internal static string RemoveBadgePrinterPrompt { get { return "Remove badge {0} and all its printer settings?"; } }
        internal static string RemoveDefaultPrinterFromBadgeTooltip { get { return "Remove the default printer from the badge"; } }
        internal static string RemoveDefaultPrinterFromRoleTooltip { get { return "Remove the default printer from the role"; } }
        /// <summary>
        /// RemoveRoleDefaultPrinter fills {0} with the role name.
        /// </summary>
        internal static string RemoveDefaultPrinterSettingsForRolePrompt { get { return "Remove the default printer of role {0}?"; } }
        internal static string RemoveDefaultRolePrinterCaption { get { return "Remove role default printer"; } }
        /// <summary>
        /// RemoveRole fills {0} with the role name before asking to delete the role and its
        /// settings.
        /// </summary>
        internal static string RemovePrinterSettingsForRolePrompt { get { return "Remove role {0} and all its printer settings?"; } }
        internal static string RemoveReportSpecificBadgePrinterPrompt { get { return "Remove printer {0} from badge {1}?"; } }
        internal static string RemoveReportSpecificConfigurationFromBadgeTooltip { get { return "Remove the report specific printer from the badge"; } }
        internal static string RemoveReportSpecificConfigurationFromRoleTooltip { get { return "Remove the report specific printer from the role"; } }
        internal static string RemoveReportSpecificPrinterCaption { get { return "Remove report specific printer"; } }
        /// <summary>
        /// RemoveReportSpecificPrinterFromRole passes the printer name as {0} and the role name as
        /// {1}.
        /// </summary>
        internal static string RemoveReportSpecificPrinterPrompt { get { return "Remove printer {0} from role {1}?"; } }
        internal static string RemoveRoleConfigurationTooltip { get { return "Remove the role"; } }
        internal static string RemoveRolePrinterCaption { get { return "Remove role"; } }
        internal static string RemoveSpecificReportTooltip { get { return "Remove the report specific printer"; } }
        internal static string ReportPageTooltip { get { return "Printers used for single reports"; } }
        internal static string ReportViewPresenterDisplayName { get { return "Reports"; } }
        internal static string RolePageTooltip { get { return "Printers used for the users of a role"; } }
        internal static string RoleViewPresenterDisplayName { get { return "Roles"; } }
        internal static string SetDefaultPrinterNumberOfCopesTooltip { get { return "Number of copies the Sequoia default printer prints"; } }
        internal static string SetDefaultPrinterTooltip { get { return "Printer used when no role, badge or report printer applies"; } }

        /// <summary>
        /// Each icon property calls Glyph on every read, so each access returns a new Bitmap that
        /// the caller owns and should dispose; a plus or minus after the letter gives the add and
        /// remove variants.
        /// </summary>
        internal static Bitmap group { get { return Glyph("R"); } }
        internal static Bitmap imgCustomsBadge { get { return Glyph("B"); } }
        internal static Bitmap report { get { return Glyph("D"); } }
        internal static Bitmap printer { get { return Glyph("P"); } }
        internal static Bitmap group_add { get { return Glyph("R+"); } }
        internal static Bitmap group_delete { get { return Glyph("R-"); } }
        internal static Bitmap printer_add { get { return Glyph("P+"); } }
        internal static Bitmap printer_delete { get { return Glyph("P-"); } }
        internal static Bitmap report_add { get { return Glyph("D+"); } }
        internal static Bitmap report_delete { get { return Glyph("D-"); } }
        internal static Bitmap transmit_add { get { return Glyph("B+"); } }
        internal static Bitmap transmit_delete { get { return Glyph("B-"); } }

        /// <summary>
        /// Draws the text in black bold 6.5 point generic sans serif onto a new 16 by 16 bitmap,
        /// starting 3 pixels down from the top edge; pixels outside the drawn text keep the
        /// bitmap's initial contents.
        /// </summary>
        private static Bitmap Glyph(string text)
        {
            var bitmap = new Bitmap(16, 16);
            // The Graphics and Font are disposed when drawing ends, while the bitmap itself is
            // returned to the caller.
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 6.5f, FontStyle.Bold))
            {
                graphics.DrawString(text, font, Brushes.Black, 0, 3);
            }
            return bitmap;
        }
    }
}
