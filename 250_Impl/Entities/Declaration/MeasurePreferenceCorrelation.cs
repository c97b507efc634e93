/*
 * Ties a CPC measure group, a measure type, a tax rate and a preference code, all held as lookup
 * objects, to an IsTariffMeasure flag. The class carries the Auditable attribute and has no logic
 * of its own.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Audit;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    [Auditable]
    public class MeasurePreferenceCorrelation : IMeasurePreferenceCorrelation
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public ICpcMeasureGroupLookup CpcMeasureGroup { get; set; }
        public ICpcMeasureTypeLookup CpcMeasureType { get; set; }
        public ITaxRateLookup TaxRate { get; set; }
        public IPreferenceCodeLookup PreferenceCode { get; set; }
        public bool IsTariffMeasure { get; set; }
    }
}
