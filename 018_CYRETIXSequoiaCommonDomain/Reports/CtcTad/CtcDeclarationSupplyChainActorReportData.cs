/*
 * Holds one additional supply chain actor, with its role and identification number, used at both
 * declaration and item level.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Reports.CtcTad
{
    [Serializable]
    public class CtcDeclarationSupplyChainActorReportData
    {
        public int? SequenceNumber { get; set; }
        public string Role { get; set; }
        public string IdentificationNumber { get; set; }
    }
}
