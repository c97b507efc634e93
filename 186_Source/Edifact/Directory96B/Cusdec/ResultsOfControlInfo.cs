/*
 * Carries the four string values that Cusdec044Populator builds for each control-result free-text
 * entry.
 */
namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec
{
    internal class ResultsOfControlInfo
    {
        public string Qualifier { get; set; }
        public string Indicator { get; set; }
        public string Pointer { get; set; }
        public string CorrectedValue { get; set; }
    }
}
