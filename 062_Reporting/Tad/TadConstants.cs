/*
 * Holds two backslash-separated link paths under nctsdeclaration, ending in tad and tsad.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.Tad
{

    internal class TadConstants
    {
        internal const string LinkUri = @"\nctsdeclaration\tad";
        internal const string TsadLinkUri = @"\nctsdeclaration\tsad";
    }
}
