/*
 * Describes one measure on a declaration. It holds group, type, tax rate, preference code and
 * measure process code lookups, a free-text description, and a flag that marks a tariff measure.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    public  class MeasureDocument: IMeasureDocument
    {                   
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }

        public ICpcMeasureGroupLookup CpcMeasureGroup { get; set; }
        public ICpcMeasureTypeLookup CpcMeasureType { get; set; }
        public ITaxRateLookup TaxRate { get; set; }
        public IPreferenceCodeLookup PreferenceCode { get; set; }
        public IMeasureProcessCodeLookup MeasureProcessCode { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// A plain bool, so a new instance reads false until a caller sets it.
        /// </summary>
        public bool IsTariffMeasure { get; set; }
    }
}
