/*
 * A report row for one piece of transport equipment: an optional sequence number, a container
 * number, and lists of seals and goods references, which no constructor creates.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Reports.CtcTad
{
    [Serializable]
    public class CtcTransportEquipmentReportData
    {
        public int? SequenceNumber { get; set; }
        public string ContainerIdentificationNumber { get; set; }
        public List<CtcDeclarationSealReportData> Seals { get; set; }
        public List<CtcGoodsReferenceReportData> GoodsReferences { get; set; }
    }
}
