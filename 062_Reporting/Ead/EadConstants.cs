/*
 * Defines one internal string constant holding a relative link path.
 */
#region


#endregion


namespace CYRETIX.Sequoia.Reporting.Reports.Ead
{
    internal class EadConstants
    {
        /// <summary>
        /// Verbatim string, so the backslashes are literal characters, not escapes.
        /// </summary>
        internal const string LinkUri = @"\declaration\ead";
    }
}
