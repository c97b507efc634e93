/*
 * Data holder for ICtcDataElementConditionLookup linking an Xpath string to a
 * CtcDataElementCondition value over a validity period.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
    using System;    
    using Domain.Entities;
    using Domain.Entities.Lookup;
    using Domain.Enum;

    public class CtcDataElementConditionLookup : ICtcDataElementConditionLookup
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string Xpath { get; set; }

        public CtcDataElementCondition Condition { get; set; }

        public DateTime ValidFrom { get; set; }

        /// <summary>
        /// Nullable end of the period, so it may be left open; ValidFrom has no such option.
        /// </summary>
        public DateTime? ValidTo { get; set; }
    }
}
