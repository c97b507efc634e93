using System.Diagnostics.CodeAnalysis;

namespace CYRETIX.Sequoia.Reporting.Common.Renderers
{
    /// <summary>
    /// Contains tag names used by the text template processor
    /// </summary>
    internal static class TagNames
    {
        /// <summary>
        /// The section tag name.
        /// </summary>
        internal const string Section = "<section>";

        /// <summary>
        /// The header body name.
        /// </summary>
        internal const string Header = "header";

        /// <summary>
        /// The footer body name.
        /// </summary>
        internal const string Footer = "footer";

        /// <summary>
        /// The report body name.
        /// </summary>
        internal const string Body = "body";

        /// <summary>
        /// The row tag name.
        /// </summary>
        internal const string RowTagName = "row";
        /// <summary>
        /// The page Reference tag name.
        /// </summary>
        internal const string PageReference = "pageref";
        /// <summary>
        /// The page total tag name.
        /// </summary>
        internal const string PageTotal = "pagetot";
        /// <summary>
        /// the end of report tag name.
        /// </summary>
        internal const string EndOfReport = "endofreport";
        /// <summary>
        /// Report title
        /// </summary>
        internal const string ReportTitle = "reporttitle";
    }

    /// <summary>
    /// Contains text justification types
    /// </summary>
    internal static class TextJustification
    {
        /// <summary>
        /// Left justification
        /// </summary>
        internal const char Left = 'L';

        /// <summary>
        /// Centre justification
        /// </summary>
        internal const char Centre = 'C';

        /// <summary>
        /// Right justification
        /// </summary>
        internal const char Right = 'R';

        /// <summary>
        /// Any justification
        /// </summary>
        internal const string Any = "LCR";
    }

    /// <summary>
    /// Contains constants used in the text template, used to perform substitutions on a template.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "Text", Justification = "Naming is consistent with the rest of Sequoia")]
    internal static class TextTemplateConstants
    {
        /// <summary>
        /// Holds the tag expression. This is a tag name, followed by optionally any formatting.
        /// </summary>
        internal const string DataTagExpression = @"\<\w+ *(\|.+?)?\>";

        /// <summary>
        /// Holds the row tag expression, which is a tag followed by zero or more modifiers (formatting and expandability) - this tag 
        /// is terminated with terminator, closing the tag (plus tag modifiers of expandability or formatting) and a new line.
        /// If the expandability feature is included in the tag then the tag is initially repeated after its closing tag.
        /// </summary>
        internal const string RowTagExpression = @"\<(row(\|\w*)+)\>(.*?)\<\/\1\>(\r\n)?";

        /// <summary>
        /// Holds the section expression using a dynamic tag name. The source tag will contain (up to) three dynamic tag
        /// names (header, footer, body), but there this section is only concerned with one.
        /// </summary>
        internal const string SectionTagExpression = @"<{0}\>(?:\r\n)(.*?)(?:\r\n)<\/{0}\>";

        /// <summary>
        /// Used in a wild-guess method to indicate an empty value and thus the need to use the all the space
        /// between text values
        /// </summary>
        internal const char EmptyValueIndicator = '\u001F';
        /// <summary>
        /// Holds the expression to substitute currently inserted empty value indicators, and replace them with a space (can only 
        /// do in data rows as it would create a problem in informational rows).
        /// </summary>
        internal const string EmptyValueIndicatorReplaceExpression = "(?![\u001F ])";
        /// <summary>
        /// New line character used to split the report.
        /// </summary>
        internal const string NewLine = "\r\n";

        /// <summary>
        /// Tag arguments delimiter
        /// </summary>
        internal const char TagArgsDelimiter = '|';

        /// <summary>
        /// Tag start.
        /// </summary>
        internal const char TagStart = '<';

        /// <summary>
        /// Tag terminator.
        /// </summary>
        internal const char TagTerminator = '>';

        /// <summary>
        /// The tab character as a string.
        /// </summary>
        internal const string TabCharacter = "\t";
    }
}
