/*
 * Holds one report name constant, whose value equals its member name.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public static class CtcReportNames
    {
        public const string CtGuaranteeReport = "CtGuaranteeReport";
    }
}
