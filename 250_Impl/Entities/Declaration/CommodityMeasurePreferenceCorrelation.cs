/*
 * Pairs one commodity measure with one measure preference correlation, under its own Id and
 * Parent. Both references are plain settable properties, so either can be null, and nothing checks
 * that they relate to each other.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    public class CommodityMeasurePreferenceCorrelation : ICommodityMeasurePreferenceCorrelation
    {
        public ICommodityMeasure CommodityMeasure { get; set; }        
        public IMeasurePreferenceCorrelation MeasurePreferenceCorrelation { get; set; }
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
    }
}
